/*
 * A modal dialog for entering one setting value for a device channel. The value is shown either as
 * minutes and seconds or as a decimal whose number of decimal places comes from a range object
 * obtained from TaskMgr. The caller sets the write-only properties, and the Load handler reads
 * them, fetches the range and unit text, and fills the boxes and labels. Typed keys and on-screen
 * keypad buttons both rebuild the active box's text from a caret snapshot taken by TextIchi, and
 * _nIndex picks which of the three boxes in _lstTexts is edited. Validating rejects bad entries
 * with a message box, and Validated turns the accepted text into the integer _sSettingValue. On
 * OK, the value is sent through the task's communication object or written into the task's data
 * dictionaries, and then the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DORBETEC
{
    /// <summary>
    /// The controls are created in InitializeComponent, but most text box and keypad handlers are
    /// attached in the Load handler, so they only take effect once the form has loaded.
    /// </summary>
    public class formSettingDisp : System.Windows.Forms.Form
    {
        //=========================================================
        //classと構造体宣言

        //Task
        private TaskMgr _task;

        //=========================================================
        public enum EDispMode : int
        {
            /// <summary>
            /// TIME shows separate minute and second boxes and stores total seconds. VALUE shows
            /// one box whose decimal text is scaled by the range's digit count.
            /// </summary>
            TIME = 0,       //時間
            VALUE = 1,      //数値
        }

        //=========================================================
        //プロパティ
        public int EqNo
        {
            // These setters must run before the form is shown, because the Load handler reads the
            // stored fields to fetch the range and unit and to fill the boxes.
            set { _nEqNo = value; }     //機器番号
        }
        public ushort DvNo
        {
            // Besides the range and key lookups, _nDeviceNo indexes the task's per-device status
            // array in the OK handler.
            set { _nDeviceNo = value; }//ユニット番号(Indexに変更)
        }
        public ushort CHNo
        {
            // The channel is passed one-based to the range and key lookups, and reduced by one for
            // ParaCheck.
            set { _nCHNo = value; }     //チャネル番号
        }
        public ushort nCom
        {
            // When the line number is 8, the OK handler writes the value even if it was not
            // changed.
            set { _sznCom = value; }     //通信線Ｎｏ
        }
        public ushort hundredsDigit
        {
            set { _szhundredsDigit = value; }     //下２桁 
        }
        public EDispMode DispMode
        {
            // If this is never set, the field keeps its default of 0, which is TIME.
            set { _dispMpde = value; }  //設定表示モード
        }
        public short CurrentValue
        {
            // In TIME mode a negative value means "not set" and is shown as "--". In VALUE mode it
            // is a scaled integer: for example 1234 with two decimal digits is shown as 12.34.
            set { _sCurrentValue = value; }  //設定値
        }

        //=========================================================

        //==========================================================
        //変数宣言

        private ushort _nDeviceNo;

        private ushort _nCHNo;      //CH番号 (1-4)

        private ushort _sznCom;   //通信線Ｎｏ

        private ushort _szhundredsDigit; //下２桁

        private short _sCurrentValue;   //設定値
        /// <summary>
        /// Starts equal to _sCurrentValue and is overwritten by Text_Validated, so comparing the
        /// two in the OK handler tells whether the user changed anything.
        /// </summary>
        private short _sSettingValue;   //save用

        private EDispMode _dispMpde;      //設定表示モード

        /// <summary>
        /// Filled in Load from TaskMgr.MakeRange. Lower and Upper are scaled integers, and Digit is
        /// the number of decimal places used by every conversion in this form.
        /// </summary>
        private RANGE _range;         // 設定レンジ範囲
        /// <summary>
        /// Set true only when the minutes box is entered. Cmd_Click passes it as the forward flag
        /// of SelectNextControl.
        /// </summary>
        private bool _bInMs;    //もっとも下の桁テキストボックスに入っているかどうか

        /// <summary>
        /// Index into _lstTexts of the box being edited: 0 minutes, 1 seconds, 2 value. It is set
        /// by the LostFocus and KeyPress handlers and read by every edit and error path.
        /// </summary>
        private int _nIndex;
        /// <summary>
        /// _nStart, _nSel, _nTextLen and _szTextSet are the caret start, selection length, text
        /// length and text captured by TextIchi. All of them are zero or empty when the box held
        /// non-numeric text.
        /// </summary>
        private int _nStart;
        private int _nSel;
        private int _nTextLen;
        private string _szTextSet;

        /// <summary>
        /// Built in Load, in the order 0, 1, 2 that _nIndex uses.
        /// </summary>
        private List<System.Windows.Forms.TextBox> _lstTexts = null;

        private int _nEqNo;     //機器番号（頭Ｎo）
        //=========================================================

        #region 境界物の初期化

        //フォームのオートサイズ変更用
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// 言語設定処理
        /// </summary>
        private void InitLang_formSettingDisp()
        {
            // These resource captions replace the text applied by InitializeComponent, so this
            // must run after it.
            this.Text = Properties.Resources.SettingDisp_000_formSettingDisp;
            Label1.Text = Properties.Resources.SettingDisp_001_Label1;
            Label3.Text = Properties.Resources.SettingDisp_002_Label3;
            cmdOk.Text = Properties.Resources.SettingDisp_003_cmdOk;
            cmdCancel.Text = Properties.Resources.SettingDisp_004_cmdCancel;

        }
        /// <summary>
        /// task must be usable before Load runs, because Load calls MakeRange and MakeUnit on it.
        /// </summary>
        public formSettingDisp(TaskMgr task)
        {
            //フォームの初期化
            InitializeComponent();

            // 言語設定処理
            InitLang_formSettingDisp();

            _task = task;
        }

        //*=========================================
        //' 概  要  :  フォームロード
        //' 引  数  :  なし
        //' 戻り値  :  なし
        //' 作  成  :  Ver1.0 000 03.07.24
        //'========================================
        /// <summary>
        /// 概  要  :  フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formSettingDisp_Load(System.Object sender, System.EventArgs e)
        {
            //=========================================================
            //必要な初期化を行います。
            //=========================================================

            txtMin.Enter += new System.EventHandler(Text_Enter);
            txtSec.Enter += new System.EventHandler(Text_Enter);
            txtSetDisp.Enter += new System.EventHandler(Text_Enter);

            // All three boxes share each handler, and every handler branches on sender. A new box
            // would need a branch in each handler and an entry in _lstTexts.
            txtMin.Validating += new System.ComponentModel.CancelEventHandler(Text_Validating);
            txtSec.Validating += new System.ComponentModel.CancelEventHandler(Text_Validating);
            txtSetDisp.Validating += new System.ComponentModel.CancelEventHandler(Text_Validating);

            txtMin.Validated += new System.EventHandler(Text_Validated);
            txtSec.Validated += new System.EventHandler(Text_Validated);
            txtSetDisp.Validated += new System.EventHandler(Text_Validated);

            txtMin.LostFocus += new System.EventHandler(Text_LostFocus);
            txtSec.LostFocus += new System.EventHandler(Text_LostFocus);
            txtSetDisp.LostFocus += new System.EventHandler(Text_LostFocus);

            txtMin.KeyPress += new KeyPressEventHandler(Text_KeyPress);
            txtSec.KeyPress += new KeyPressEventHandler(Text_KeyPress);
            txtSetDisp.KeyPress += new KeyPressEventHandler(Text_KeyPress);

            // The keypad buttons share Cmd_Click, which tells them apart by the Tag values set in
            // InitializeComponent.
            cmd0.Click += new EventHandler(Cmd_Click);
            cmd1.Click += new EventHandler(Cmd_Click);
            cmd2.Click += new EventHandler(Cmd_Click);
            cmd3.Click += new EventHandler(Cmd_Click);
            cmd4.Click += new EventHandler(Cmd_Click);
            cmd5.Click += new EventHandler(Cmd_Click);
            cmd6.Click += new EventHandler(Cmd_Click);
            cmd7.Click += new EventHandler(Cmd_Click);
            cmd8.Click += new EventHandler(Cmd_Click);
            cmd9.Click += new EventHandler(Cmd_Click);
            cmdTen.Click += new EventHandler(Cmd_Click);
            cmdSign.Click += new EventHandler(Cmd_Click);
            cmdDel.Click += new EventHandler(Cmd_Click);
            cmdCe.Click += new EventHandler(Cmd_Click);


            _lstTexts = new List<TextBox>();
            _lstTexts.Add(txtMin);
            _lstTexts.Add(txtSec);
            _lstTexts.Add(txtSetDisp);

            // Because the edited value starts equal to the current one, pressing OK without
            // editing finds no change, and the write is skipped unless the line number is 8.
            _sSettingValue = _sCurrentValue;
            // The range must be fetched before the VALUE branch below and before any validation,
            // since MakeText and MakeRangeText read _range.Digit.
            _range = _task.MakeRange(_nEqNo, _nDeviceNo, _nCHNo, _sznCom);

            string szTani = _task.MakeUnit( _nDeviceNo, _nCHNo, _sznCom);

            switch (_dispMpde)
            {
                case EDispMode.TIME:
                    txtMin.Visible = true;
                    txtSec.Visible = true;
                    lblNiten.Visible = true;

                    txtSetDisp.Visible = false;

                    // Text_KeyPress also drops the '-' and '.' keys while these buttons are
                    // disabled.
                    cmdSign.Enabled = false;
                    cmdTen.Enabled = false;

                    // A negative current value is the unset marker. Text_Validated turns "--" in
                    // both boxes back into -1.
                    if (_sCurrentValue < 0)
                    {
                        //何も設定されていない時
                        txtMin.Text = "--";
                        txtSec.Text = "--";
                        lblValue.Text = string.Format("----{0}", szTani);
                    }
                    else
                    {
                        // Example: 125 seconds gives 125 / 60 = 2 and 125 % 60 = 5, shown as "02"
                        // and "05" and labelled 02:05 followed by the unit.
                        txtMin.Text = string.Format("{0:00}", _sCurrentValue / 60);
                        txtSec.Text = string.Format("{0:00}", _sCurrentValue % 60);
                        lblValue.Text = string.Format("{0}:{1}{2}", txtMin.Text, txtSec.Text, szTani);
                    }

                    // The time range label is fixed and does not depend on _range.
                    lblRange.Text = string.Format("00:00 {0} 99:59", Properties.Resources.tani010);
                    break;

                case EDispMode.VALUE:
                    txtMin.Visible = false;
                    txtSec.Visible = false;
                    lblNiten.Visible = false;
                    txtSetDisp.Visible = true;

                    // A minus sign can be entered only when the range's lower bound is negative.
                    if (_range.Lower < 0)
                    {
                        cmdSign.Enabled = true;

                    }
                    else
                    {
                        cmdSign.Enabled = false;
                    }


                    // A decimal point is offered only when the range has decimal places.
                    if (_range.Digit == 0)
                    {
                        cmdTen.Enabled = false;

                    }
                    else
                    {
                        cmdTen.Enabled = true;
                    }

                    // Example with Digit 1: a current value of 253 is shown as 25.3.
                    txtSetDisp.Text = MakeText(_sCurrentValue, _range.Digit);

                    lblValue.Text = string.Format("{0}{1}", txtSetDisp.Text, szTani);
                    // Text_Validating reads the number of decimals of the upper bound back from
                    // this label, so changing its format changes validation.
                    lblRange.Text = string.Format("{0} {1} {2}", MakeText((short)_range.Lower, _range.Digit), Properties.Resources.tani010, MakeText((short)_range.Upper, _range.Digit));
                    break;

            }
        }


        //*=========================================
        //' 概  要  :  [決定] ボタンクリック処理
        //' 引  数  :  なし
        //' 戻り値  :  なし
        //' 作  成  :  Ver1.0 000 03.07.24
        //'========================================
        /// <summary>
        /// 概  要  :  [決定] ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdOk_Click(System.Object sender, System.EventArgs e)
        {
            //通信　変更あった場合のみ
            if ((_sCurrentValue != _sSettingValue) || ((_sCurrentValue == _sSettingValue) && (this._sznCom == 8)))
            {
                // Reached when the value changed, or when the line number is 8 even without a
                // change. The hex text of the setting gets four leading zeros and is passed to
                // API.Right with length 4.
                string szSetting50 = API.Right("0000" + API.ConvShortToHex(_sSettingValue), 4);


                // In the _QMCFile state the value is only handed to Sendcomm.OneItemWrite, and
                // none of the dictionaries below are touched.
                if (_task.RDFStat == ERDFs._QMCFile)
                {
                    _task.Sendcomm.OneItemWrite(
                        _nEqNo, _sznCom, _nDeviceNo, _nCHNo, 1, szSetting50, true, false, true);
                }
                else
                {
                    //Copyされたらdefault値をいれる
                    if (_task.RDFStat_EachQTCDevice[_nDeviceNo] != ERDFs._ScreenSettingValue)
                    {
                        // If this device's data has not yet been placed in DataScreenSetting,
                        // every key for the listed lines and channels 1 to 4 is seeded from the
                        // dictionary that matches the device's status. Both status fields are then
                        // set to _ScreenSettingValue, so the seeding runs once per device.
                        string szKey = "";              // Dictionary Key

                        //***************コピーされていない通信線に対してのDataRDに取得したデータをDataScreenSettingに登録する***************

                        //コピーされていない通信線をすべて網羅（重複あり）
                        List<ComRWInf> arylstRD = _task.GetItemList(EListType._AllRD_1Device, 0);
                        // Keys depend only on line number, device and channel, so list entries
                        // that share a line number rewrite the same four keys.
                        for (int i = 0; i < arylstRD.Count; i++)
                        {
                            ushort nCom = arylstRD[i].nCom;             //通信線Ｎｏ
                            ushort hundredsDigit = arylstRD[i].hundredsDigit;//下２桁
                            ushort nDataNo = (ushort)arylstRD[i].DataNo;       //データNo

                            // All four channels are seeded for each listed line, whichever channel
                            // this dialog edits.
                            for (ushort nCh = 1; nCh <= 4; nCh++)
                            {
                                szKey = Common.GetDicKey(nCom, (ushort)_nDeviceNo, nCh);


                                //***************通信線ごとにコピー、読込処理かを判定して登録****************

                                switch (_task.RDFStat_EachQTCDevice[_nDeviceNo])
                                {

                                    // A status without a case here leaves the key untouched, since
                                    // the switch has no default.
                                    case ERDFs._CopyData:

                                        _task.DataScreenSetting[szKey] = _task.DataCopy[szKey];

                                        break;

                                    case ERDFs._ReadFile:

                                        _task.DataScreenSetting[szKey] = _task.DataRead[szKey];

                                        break;

                                    case ERDFs._NoneFile:       //NoFileの値はデフォルト値にする

                                        _task.DataScreenSetting[szKey] = _task.DataDefaut[szKey];

                                        break;

                                    //---------
                                    case ERDFs._QMCFile:
                                        _task.DataScreenSetting[szKey] = _task.DataRD[szKey];
                                        break;
                                        //---------


                                }
                            }
                        }

                        _task.RDFStat = ERDFs._ScreenSettingValue;
                        _task.RDFStat_EachQTCDevice[_nDeviceNo] = ERDFs._ScreenSettingValue;
                    }

                    //***************キーの生成*********************
                    string szKey_this = Common.GetDicKey((ushort)_sznCom, (ushort)_nDeviceNo, (ushort)_nCHNo);


                    // The edited value is written under the key for this line, device and channel
                    // into the screen, read and temporary dictionaries.
                    _task.DataScreenSetting[szKey_this] = _sSettingValue;
                    _task.DataRD[szKey_this] = _sSettingValue;
                    _task.DataTemporary[szKey_this] = _sSettingValue;


                    // ParaCheck takes a zero-based channel, hence _nCHNo - 1. It is called both
                    // before and after the offline reload and the dictionary copies.
                    _task.ParaCheck((ushort)_nDeviceNo, (ushort)(_nCHNo - 1));


                    //現在の通信線に対して、各機器、各チャンネルの値を取得する
                    //データベースより値を取得して、Dataに登録
                    _task.GetDataOffline(_task.GetEListType(_sznCom), _nDeviceNo, _nCHNo, 0);


                    // Runs after GetDataOffline for this line, device and channel. DictionaryCopy
                    // is given DataTemporary, DataRD and the full item list.
                    _task.DictionaryCopy(_task.DataTemporary, _task.DataRD, _task.GetItemList(EListType._AllRD, 0));


                    //共通キーの登録
                    _task.DictionaryCopyForMultiDeviceWithDifferentRDFStat();


                    _task.ParaCheck((ushort)_nDeviceNo, (ushort)(_nCHNo - 1));


                }

            }

            // The dialog closes with OK whether or not anything was written.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        //*=========================================
        //' 概  要  :  閉じるボタンクリック処理
        //' 引  数  :  なし
        //' 戻り値  :  なし
        //' 作  成  :  Ver1.0 000 03.07.24
        //'========================================
        /// <summary>
        /// 概  要  :  [閉じる] ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            // This path touches neither _task nor the dictionaries, and _sSettingValue has no
            // getter, so the edit is dropped.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        //*=========================================
        //' 概  要  :  テキストボックスにフォーカスを取得されたとき
        //' 引  数  :  なし
        //' 戻り値  :  なし
        //' 作  成  :  Ver1.0 000 03.07.24
        //'========================================
        /// <summary>
        /// 概  要  :  テキストボックスにフォーカスを取得されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_Enter(System.Object sender, System.EventArgs e)
        {
            //テキストボックスの内容をすべて選択状態とする
            if (sender.Equals(txtSec))
            {
                // Selecting all on entry lets the first typed digit replace the whole value,
                // because KeyPress removes the selection before inserting.
                _bInMs = false;
                this.txtSec.SelectAll();
            }

            if (sender.Equals(txtMin))
            {
                _bInMs = true;
                this.txtMin.SelectAll();
            }
            if (sender.Equals(txtSetDisp))
            {
                _bInMs = false;
                this.txtSetDisp.SelectAll();
            }
        }

        //*=========================================
        //' 概  要  :  テキストボックスが フォーカスを失う前に発生する Validating イベント 
        //' 引  数  :  なし
        //' 戻り値  :  なし
        //' 作  成  :  Ver1.0 000 03.07.24
        //'========================================
        /// <summary>
        /// 概  要  :  テキストボックスが フォーカスを失う前に発生する Validating イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Mono validates every box on Close, the hidden ones too; only the shown one counts.
            if (!((Control)sender).Visible) return;
            //フォームにフォーカスがない場合はValidatingを成功
            if ((!this.ActiveControl.CausesValidation) || (!this.CausesValidation))
            {
                // Returning here lets focus move to controls with CausesValidation off, such as
                // the keypad and Cancel buttons, without checking the box.
                return;
            }

            bool bComRet;
            bool bNonNum = false;   //数値かどうか

            try
            {
                short nNuminMin;                //分を表すテキストボックスの数値
                short nNuminSec;                //秒を表すテキストボックスの数値

                // Seconds box: 0 to 59 is allowed, and a minutes value above 99 requires seconds
                // of 0.
                if (sender.Equals(txtSec))
                {
                    // A minutes text that does not parse counts as 0 here, so only the seconds
                    // text decides whether the entry is non-numeric.
                    bComRet = Int16.TryParse(txtMin.Text, out nNuminMin);
                    if (!(bComRet))
                    { nNuminMin = 0; }
                    bComRet = Int16.TryParse(txtSec.Text, out nNuminSec);
                    if ((!(bComRet)))
                    {
                        nNuminSec = 0;
                        bNonNum = true;
                    }

                    if (bNonNum)
                    {
                        // The "--" placeholder is accepted, so an unset time can be confirmed
                        // without change.
                        if (!(txtSec.Text == "--"))
                        {
                            System.Windows.Forms.MessageBox.Show(Properties.Resources.msg040, Properties.Resources.msg000);
                            e.Cancel = true;
                            _lstTexts[_nIndex].SelectAll();
                        }
                    }
                    else
                    {
                        if (((nNuminSec < 0) || (nNuminSec > 59)) || ((nNuminMin > 99) && (nNuminSec != 0)))
                        {
                            System.Windows.Forms.MessageBox.Show(Properties.Resources.msg040, Properties.Resources.msg000);
                            e.Cancel = true;
                            _lstTexts[_nIndex].SelectAll();
                        }
                    }

                }
                // Minutes box: 0 to 99 is allowed, and "--" is accepted the same way as in the
                // seconds box.
                if (sender.Equals(txtMin))
                {

                    bComRet = Int16.TryParse(txtMin.Text, out nNuminMin);
                    if (!(bComRet))
                    { nNuminMin = 0; bNonNum = true; }
                    bComRet = Int16.TryParse(txtSec.Text, out nNuminSec);
                    if (!(bComRet))
                    { nNuminSec = 0; }
                    if (bNonNum)
                    {
                        if (!(txtMin.Text == "--"))
                        {
                            System.Windows.Forms.MessageBox.Show(Properties.Resources.msg040, Properties.Resources.msg000);
                            e.Cancel = true;
                            _lstTexts[_nIndex].SelectAll();
                        }
                    }
                    else
                    {
                        if (((nNuminMin < 0) || (nNuminMin > 99)) || ((nNuminMin > 99) && (nNuminSec > 0)))
                        {
                            System.Windows.Forms.MessageBox.Show(Properties.Resources.msg040, Properties.Resources.msg000);
                            e.Cancel = true;
                            _lstTexts[_nIndex].SelectAll();
                        }
                    }
                }
                // Value box: the number must lie within the range bounds and have no more decimal
                // places than the upper bound shown in lblRange.
                if (sender.Equals(txtSetDisp))
                {
                    float fNum;

                    // Decimals are counted as the characters after the last '.'. For example, a
                    // label ending in "99.9" gives 1, and a label with no '.' gives -1.
                    int nCeiling = this.lblRange.Text.ToString().LastIndexOf(".");     //小数点位置を確認
                    if (nCeiling > -1)
                    { nCeiling = this.lblRange.Text.ToString().Length - 1 - nCeiling; }        //有効桁数を確認 --小数点以下桁数
                    else
                    { nCeiling = -1; }

                    // The same count for the entry: "5.25" gives 2, which is more than 1, so the
                    // entry is rejected below.
                    int nValueFloor = this.txtSetDisp.Text.ToString().LastIndexOf(".");  //小数点位置を確認
                    if (nValueFloor > -1)
                    { nValueFloor = this.txtSetDisp.Text.ToString().Length - 1 - nValueFloor; }//有効桁数を確認 --小数点以下桁数
                    else
                    { nValueFloor = -1; }

                    // Text that is not a number, including an empty box, is treated as 0 and then
                    // checked against the bounds.
                    bComRet = float.TryParse(txtSetDisp.Text, out fNum);
                    if (!(bComRet))
                    {
                        fNum = 0;                           //文字であれば０にしておく
                    }

                    // Bounds are compared in display units. For example, a Lower of -50 with Digit
                    // 1 becomes "-5.0" and then -5.
                    if (fNum < float.Parse(MakeText((short)_range.Lower, (short)_range.Digit)) ||
                        fNum > float.Parse(MakeText((short)_range.Upper, (short)_range.Digit)))
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.msg040, Properties.Resources.msg000);
                        e.Cancel = true;
                        _lstTexts[_nIndex].SelectAll();
                    }
                    else if(nValueFloor > nCeiling)
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.msg040, Properties.Resources.msg000);
                        e.Cancel = true;
                        _lstTexts[_nIndex].SelectAll();
                    }
                }

            }
            catch (Exception)
            {
                // Any exception in the checks above is reported the same way as a rejected entry,
                // and focus stays in the box.
                System.Windows.Forms.MessageBox.Show(Properties.Resources.msg040, Properties.Resources.msg000);
                e.Cancel = true;
                _lstTexts[_nIndex].SelectAll();
            }

        }

        //*=========================================
        //' 概  要  :  テキストボックスの検証が完了したとき
        //' 引  数  :  なし
        //' 戻り値  :  なし
        //' 作  成  :  Ver1.0 000 03.07.24
        //'========================================
        /// <summary>
        /// 概  要  :  テキストボックスの検証が完了したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_Validated(System.Object sender, System.EventArgs e)
        {
            //フォームにフォーカスがない場合はValidatedを成功
            if ((!this.ActiveControl.CausesValidation) || ((!this.CausesValidation)))
            {
                // Same early exit as in Text_Validating, so _sSettingValue is left unchanged when
                // focus goes to a control that skips validation.
                return;
            }
            bool bComRet;
            bool bNonNum = false;

            // Either time box recomputes total seconds from both boxes. For example, 2 and 5 give
            // 2 * 60 + 5 = 125.
            if (sender.Equals(txtSec) || sender.Equals(txtMin))
            {
                short nNuminMin;
                short nNuminSec;

                bComRet = Int16.TryParse(txtMin.Text, out nNuminMin);
                if (!(bComRet))
                {
                    nNuminMin = 0;
                    bNonNum = true;
                }
                bComRet = Int16.TryParse(txtSec.Text, out nNuminSec);
                if (!(bComRet))
                {
                    nNuminSec = 0;
                    bNonNum = true;
                }

                // The unset marker -1 is stored only when both boxes hold "--". A single "--"
                // counts as 0.
                if (bNonNum && txtSec.Text == "--" && txtMin.Text == "--")
                { _sSettingValue = -1; }
                else
                { _sSettingValue = (short)((nNuminMin * 60) + nNuminSec); }
            }

            if (sender.Equals(txtSetDisp))
            {
                float fNum;

                bComRet = float.TryParse(txtSetDisp.Text, out fNum);
                if (!(bComRet))
                {
                    fNum = 0;
                }
                else
                {
                    // The display value is scaled back to an integer, so "12.34" with Digit 2
                    // gives 1234. Rounding is applied only from two decimals up. Otherwise the
                    // cast to short truncates toward zero.
                    fNum = fNum * (float)(Math.Pow(10, _range.Digit));
                    if (_range.Digit >= 2)
                    { fNum = (float)(Math.Round(fNum)); }
                }

                _sSettingValue = (short)fNum;
            }


        }

        //*=========================================
        //' 概  要  :  テキストボックスを離れたとき
        //' 引  数  :  なし
        //' 戻り値  :  なし
        //' 作  成  :  Ver1.0 000 03.07.24
        //'========================================
        /// <summary>
        /// 概  要  :  テキストボックスを離れたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_LostFocus(System.Object sender, System.EventArgs e)
        {
            // Saves which box lost focus, and TextIchi saves its caret and selection. A keypad
            // button that takes focus then still edits that box at the saved position.
            if (sender.Equals(txtMin))
            {
                _nIndex = 0;
            }
            if (sender.Equals(txtSec))
            {
                _nIndex = 1;
            }
            if (sender.Equals(txtSetDisp))
            {
                _nIndex = 2;
            }

            //前回の値呼出し
            TextIchi();
        }

        //*=********************************************************
        //' 概  要  :  [0]～[9]、[.]、[-]、[back]、[enter]、[esc] 
        //'            ボタンを使わずに数値の入力
        //'
        //' 引  数  :  
        //'            sender           通知の送信
        //'            e                イベント情報
        //' 戻り値  :  なし
        //' 作  成  :  Ver1.0 000 03.07.24
        //'**********************************************************
        /// <summary>
        /// 概  要  :  ボタン使わずに数値の入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //値をしまっておく器
            string szInsert;

            // A key that was already handled elsewhere is left alone.
            if (e.Handled)
            {
                //無効をYesにしとく
                return;
            }

            if (sender.Equals(txtMin))
            {
                _nIndex = 0;
            }
            if (sender.Equals(txtSec))
            {
                _nIndex = 1;
            }
            if (sender.Equals(txtSetDisp))
            {
                _nIndex = 2;
            }

            //カーソルチェック
            TextIchi();

            //現在のテキストを保存する器
            szInsert = string.Empty;

            //☆入った文字がカーソルの左にある　_ｎStart　左にある文字の数
            //☆_TextLen 文章全体の　文字数
            if (_nTextLen != 0)
            {
                //文章全体から、カーソルより左の文字と右の文字だけを取り出す
                szInsert = _szTextSet.Substring(0, _nStart) + _szTextSet.Substring(_nStart + _nSel, _nTextLen - (_nStart + _nSel));

            }

            // szInsert is the text with the selection removed. Each case edits it and adjusts
            // _nStart, so the caret set to _nStart + 1 afterwards lands just after the change, or
            // stays put when a case subtracts one.
            switch (e.KeyChar)
            {
                //【KeyChar】
                //解析する文字を取得し
                //Character文字を返す

                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    // At MaxLength with no selection the digit is dropped, and subtracting one
                    // keeps the caret where it was.
                    if (_lstTexts[_nIndex].Text.Length >= _lstTexts[_nIndex].MaxLength &&
                        _nSel == 0)
                    {
                        //文字数が最大でかつ、挿入であれば文字は削除
                        _nStart = _nStart - 1;
                    }
                    else
                    {
                        //文字を入れる
                        szInsert = szInsert.Insert(_nStart, string.Format("{0}", e.KeyChar));
                    }
                    break;

                case '-':
                    // Returning early with Handled set leaves the box text as it is.
                    if (!(cmdSign.Enabled))
                    {
                        //-ボタンが押せない状態であれば
                        //マイナスにしない

                        e.Handled = true;
                        return;
                    }
                    else
                    {

                        //文字を入れる
                        szInsert = szInsert.Insert(_nStart, string.Format("{0}", e.KeyChar));
                    }

                    break;

                case '.':
                    // A second '.' is dropped unless the existing one is inside the selection
                    // being replaced.
                    if (!(cmdTen.Enabled))
                    {
                        //.ボタンが押せない状態であれば
                        //文字を入れない

                        e.Handled = true;
                        return;
                    }
                    else if (_lstTexts[_nIndex].TextLength >= _lstTexts[_nIndex].MaxLength &&
                        _nSel == 0)
                    {
                        //文字数が最大でかつ、挿入であれば文字は削除
                        _nStart = _nStart - 1;
                    }
                    else if (szInsert.IndexOf(".") >= 0 &&
                        _nSel == 0)
                    {
                        //テキスト全体の文字内に.があり、かつ、挿入であれば文字を削除
                        _nStart = _nStart - 1;
                    }
                    else
                    {
                        //文字を入れる
                        szInsert = szInsert.Insert(_nStart, string.Format("{0}", e.KeyChar));

                    }

                    break;

                case '\b':        //BackSpace
                    // With a selection, szInsert already lacks the selected text. Backspace then
                    // only removes that text, and the caret lands at the selection start.
                    if (szInsert == string.Empty || _nSel != 0)
                    {
                        //文字数が　0もしくは　選択中であれば位置のみ調整
                        _nStart = _nStart - 1;
                    }
                    else
                    {
                        if (_nStart == 0)
                        {
                            //文字の場所が先頭の場合文章全体の文字の先頭をカット
                            szInsert = szInsert.Substring(1);
                        }
                        else if (_nStart == _nTextLen)
                        {
                            //文字の場所が末尾の場合文章全体の文字の末尾をカット
                            szInsert = szInsert.Substring(0, _nTextLen - 1);
                        }
                        else
                        {
                            //カーソルの左の1文字をカット
                            szInsert = string.Format("{0}{1}", szInsert.Substring(0, _nStart - 1), szInsert.Substring(_nStart));

                        }

                        // Example: "123" with the caret at 2 becomes "13", _nStart becomes 0, and
                        // the caret is set to 1, just after the "1". Math.Max keeps the caret from
                        // going below 0.
                        _nStart = Math.Max(-1, _nStart - 2);
                    }
                    break;

                case (char)27:     //ESC --Cancel
                    // Modified is cleared, and then Cancel is clicked, which closes the dialog
                    // with Cancel.
                    _lstTexts[_nIndex].Modified = false;
                    this.cmdCancel.PerformClick();

                    break;

                case (char)13:    //Enter --OK
                    // If validation cancels, Focus returns false and the dialog stays open, with
                    // the box text selected by the Validating handler.
                    _lstTexts[_nIndex].Modified = true;
                    // Focus on OK validates the box first (Mono's PerformClick does not).
                    if (this.cmdOk.Focus())
                        this.cmdOk.PerformClick();

                    break;

                default:
                    // Every other key is swallowed, so letters and other characters never reach
                    // the boxes.
                    e.Handled = true;
                    return;

            }

            //最後の挿入位置の設定
            _lstTexts[_nIndex].Text = szInsert;                        //入力した値
            // The box text is replaced, and TextIchi then refreshes the snapshot so the next key
            // starts from the new caret.
            _lstTexts[_nIndex].SelectionStart = _nStart + 1;

            TextIchi();

            // Setting Handled stops the TextBox from inserting the key a second time.
            e.Handled = true;
            _lstTexts[_nIndex].Modified = true;
            return;
        }

        //'********************************************************
        //' 概  要  :  [0]～[9]、[.]、[-]、[back]、[CE]  ボタンにより
        //'            テキストボックスに数値を入力する
        //'
        //' 引  数  :  Sender
        //' 戻り値  :  なし
        //' 作  成  :  Ver1.0 000 03.07.24
        //'********************************************************

        private void Cmd_Click(System.Object sender, System.EventArgs e)
        {
            
            //数値にする配列
            string[] aryChar = {
                "0",
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9",
                ".",
                "-"
            };

            // The keypad buttons have TabStop and CausesValidation off. Clicking one triggers
            // Text_LostFocus first, so this handler edits the box and caret saved there. It uses
            // the same insert, caret and backspace rules as Text_KeyPress.
            string szInsert;

            //フォーカス移動
            this.TopLevelControl.SelectNextControl(this, _bInMs, true, true, true);

            //値をしまっておく器
            szInsert = string.Empty;

            //☆入った文字がカーソルの左にある　_ｎStart　左にある文字の数
            //☆_TextLen 文章全体の　文字数
            if (_nTextLen != 0)
            {
                //文章全体から、カーソルより左の文字と右の文字だけを取り出す
                szInsert = _szTextSet.Substring(0, _nStart) + _szTextSet.Substring(_nStart + _nSel, _nTextLen - (_nStart + _nSel));

            }

            Button btnx = sender as Button;

            // Tags 0 to 9 index the digits in aryChar, and tags 10 and 11, set on cmdTen and
            // cmdSign, index '.' and '-'.
            int nCmd = Convert.ToInt32(btnx.Tag);
            switch (nCmd)
            {
                //▼押されたボタンが特定のであれば、指定した動きをする。

                case (int)EButtonTag.Zero:
                case (int)EButtonTag.One:
                case (int)EButtonTag.Two:
                case (int)EButtonTag.Three:
                case (int)EButtonTag.Four:
                case (int)EButtonTag.Five:
                case (int)EButtonTag.Six:
                case (int)EButtonTag.Seven:
                case (int)EButtonTag.Eight:
                case (int)EButtonTag.Nine:
                    if (_lstTexts[_nIndex].Text.Length >= _lstTexts[_nIndex].MaxLength &&
                        _nSel == 0)
                    {
                        //文字数が最大でかつ、挿入であれば文字は削除
                        _nStart = _nStart - 1;
                    }
                    else
                    {
                        //文字を入れる
                        szInsert = szInsert.Insert(_nStart, aryChar[nCmd]);
                    }
                    break;

                // Same '.' rules as the keyboard path. A disabled cmdTen raises no Click, so a '.'
                // cannot be added in TIME mode.
                case (int)EButtonTag.Up:
                    if (_lstTexts[_nIndex].TextLength >= _lstTexts[_nIndex].MaxLength &&
                        _nSel == 0)
                    {
                        //文字数が最大でかつ、挿入であれば文字は削除
                        _nStart = _nStart - 1;
                    }
                    else if (szInsert.IndexOf(".") >= 0 &&
                        _nSel == 0)
                    {
                        //テキスト全体の文字内に.があり、かつ、挿入であれば文字を削除
                        _nStart = _nStart - 1;
                    }
                    else
                    {
                        //文字を入れる
                        szInsert = szInsert.Insert(_nStart, aryChar[nCmd]);
                    }
                    break;

                // The sign button toggles. If a '-' is present, the first character is removed and
                // the caret moves back one. Otherwise '-' is put at index 0, unless the box is
                // already at MaxLength with no selection.
                case (int)EButtonTag.Sign:
                    //文字が→-
                    if (_lstTexts[_nIndex].TextLength >= _lstTexts[_nIndex].MaxLength &&
                        _lstTexts[_nIndex].Text.Substring(0, 1) != "-" &&
                        _nSel == 0)
                    {
                        //文字数が最大でかつ、挿入であれば文字は削除
                        _nStart = _nStart - 1;
                    }
                    else if (szInsert.IndexOf("-") >= 0)
                    {
                        //マイナスですよっていう意味のマイナスを最前列から消す
                        //例　押す前　-◯◯◯
                        //    押した後　◯◯◯

                        szInsert = szInsert.Substring(1);
                        _nStart = Math.Max(-1, _nStart - 2);
                    }
                    else
                    {
                        //↓が0の位置にマイナス文字を挿入
                        szInsert = szInsert.Insert(0, aryChar[nCmd]);
                    }
                    break;

                case (int)EButtonTag.BS:
                    if (szInsert == string.Empty || _nSel != 0)
                    {
                        //文字数が　0もしくは　選択中であれば位置のみ調整
                        _nStart = _nStart - 1;
                    }
                    else
                    {
                        if (_nStart == 0)
                        {
                            //文字の場所が先頭の場合文章全体の文字の先頭をカット
                            szInsert = szInsert.Substring(1);
                        }
                        else if (_nStart == _nTextLen)
                        {
                            //文字の場所が末尾の場合文章全体の文字の末尾をカット
                            szInsert = szInsert.Substring(0, _nTextLen - 1);
                        }
                        else
                        {
                            //カーソルの左の1文字をカット
                            szInsert = string.Format("{0}{1}", szInsert.Substring(0, _nStart - 1), szInsert.Substring(_nStart));

                        }

                        _nStart = Math.Max(-1, _nStart - 2);
                    }
                    break;

                // CE clears the whole box, whatever the selection.
                case (int)EButtonTag.CE:
                    szInsert = string.Empty;
                    _nStart = _nStart - 1;
                    break;

            }

            //最後の挿入位置の設定
            _lstTexts[_nIndex].Text = szInsert;                        //入力した値
            // Unlike the keyboard path, this collapses the selection and does not call TextIchi.
            // The snapshot is refreshed by the next LostFocus or KeyPress.
            _lstTexts[_nIndex].SelectionStart = _nStart + 1;
            _lstTexts[_nIndex].SelectionLength = 0;


            _lstTexts[_nIndex].Modified = true;
        }

        //'********************************************************
        //' 概  要  :  カーソルチェック
        //' 引  数  :  なし
        //' 戻り値  :  なし
        //' 作  成  :  Ver1.0 000 03.07.24
        //'********************************************************
        /// <summary>
        /// 概  要  :  カーソルチェック
        /// </summary>
        private void TextIchi()
        {
            //現在の入力値を取得
            _szTextSet = _lstTexts[_nIndex].Text;

            //数値でない場合は入力不可
            double dNum = 0;

            // Non-numeric text resets the snapshot to an empty string at position 0, so the next
            // edit replaces it entirely; "--" is replaced by the first digit this way. The partial
            // entries "-", "-." and "." count as numbers.
            if (!Double.TryParse(_szTextSet, out dNum) &&
                _szTextSet != "-" && _szTextSet != "-." && _szTextSet != ".")
            {
                _nStart = 0;
                _nSel = 0;
                _nTextLen = 0;
                _szTextSet = string.Empty;

                return;
            }

            //SelectionStart　選択範囲の開始位置を取得します。
            _nStart = _lstTexts[_nIndex].SelectionStart;

            //SelectionLength　選択されている文字数を取得します。
            _nSel = _lstTexts[_nIndex].SelectionLength;

            //入った文字の数
            _nTextLen = _lstTexts[_nIndex].TextLength;

        }

        //*==========================================================
        //'/ 概  要   : 設定値→表示文字列(小数点付き)変換
        //'/
        //' 引  数    : sValue As Short
        //'             sDigit As Short
        //' 戻り値    : sValue を小数点以下桁数にあわせた文字列
        //' 作  成    : Ver1.0 000 03.07.24
        //'======================================================
        /// <summary>
        /// 概  要   : 設定値→表示文字列(小数点付き)変換
        /// </summary>
        /// <param name="sValue"></param>
        /// <param name="sDigit"></param>
        /// <returns></returns>
        private string MakeText(short sValue, short sDigit)
        {
            // Example: sValue 1234 with sDigit 2 gives 12.34. The formatting in MakeRangeText uses
            // _range.Digit, not sDigit, so callers pass _range.Digit here.
            double dValue = sValue / Math.Pow(10, sDigit);
            return MakeRangeText((float)dValue);
        }

        //*==========================================================
        //'/ 概  要   : モニタ表示文字列(小数点付き)変換
        //'/
        //' 引  数    : fValue As Single
        //' 戻り値    : fValue をレンジの小数点以下桁数にあわせた文字列
        //' 作  成    : Ver1.0 000 03.07.24
        //'======================================================
        /// <summary>
        /// 概  要   : モニタ表示文字列(小数点付き)変換
        /// </summary>
        /// <param name="fValue"></param>
        /// <returns></returns>
        private string MakeRangeText(float fValue)
        {
            //数値である前提で話が進む
            string szResult = string.Empty;


            // Digits 0 to 4 pick the F0 to F4 fixed-point formats. Any other value leaves the
            // result empty.
            switch (_range.Digit)
            {
                case 0:
                    szResult = string.Format("{0:F0}", fValue);
                    break;
                case 1:
                    szResult = string.Format("{0:F1}", fValue);
                    break;
                case 2:
                    szResult = string.Format("{0:F2}", fValue);
                    break;
                case 3:
                    szResult = string.Format("{0:F3}", fValue);
                    break;
                case 4:
                    szResult = string.Format("{0:F4}", fValue);
                    break;
            }

            return szResult;
        }

        
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing from code, not from the
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    //コンポーネントの破棄
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSettingDisp));
            this.lblNiten = new System.Windows.Forms.Label();
            this.txtSec = new System.Windows.Forms.TextBox();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.cmdDel = new System.Windows.Forms.Button();
            this.cmdTen = new System.Windows.Forms.Button();
            this.txtSetDisp = new System.Windows.Forms.TextBox();
            this.cmd3 = new System.Windows.Forms.Button();
            this.cmd2 = new System.Windows.Forms.Button();
            this.lblRange = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.lblValue = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.cmd0 = new System.Windows.Forms.Button();
            this.cmdSign = new System.Windows.Forms.Button();
            this.cmdCe = new System.Windows.Forms.Button();
            this.cmd7 = new System.Windows.Forms.Button();
            this.cmd8 = new System.Windows.Forms.Button();
            this.cmd9 = new System.Windows.Forms.Button();
            this.cmd4 = new System.Windows.Forms.Button();
            this.cmd5 = new System.Windows.Forms.Button();
            this.cmd6 = new System.Windows.Forms.Button();
            this.cmd1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNiten
            // 
            resources.ApplyResources(this.lblNiten, "lblNiten");
            this.lblNiten.Name = "lblNiten";
            // 
            // txtSec
            // 
            resources.ApplyResources(this.txtSec, "txtSec");
            this.txtSec.Name = "txtSec";
            this.txtSec.Tag = "15";
            // 
            // txtMin
            // 
            resources.ApplyResources(this.txtMin, "txtMin");
            this.txtMin.Name = "txtMin";
            this.txtMin.Tag = "14";
            // 
            // cmdDel
            // 
            this.cmdDel.CausesValidation = false;
            resources.ApplyResources(this.cmdDel, "cmdDel");
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.TabStop = false;
            this.cmdDel.Tag = "12";
            this.cmdDel.UseVisualStyleBackColor = true;
            // 
            // cmdTen
            // 
            this.cmdTen.CausesValidation = false;
            resources.ApplyResources(this.cmdTen, "cmdTen");
            this.cmdTen.Name = "cmdTen";
            this.cmdTen.TabStop = false;
            this.cmdTen.Tag = "10";
            this.cmdTen.UseVisualStyleBackColor = true;
            // 
            // txtSetDisp
            // 
            resources.ApplyResources(this.txtSetDisp, "txtSetDisp");
            this.txtSetDisp.Name = "txtSetDisp";
            this.txtSetDisp.Tag = "16";
            // 
            // cmd3
            // 
            this.cmd3.CausesValidation = false;
            resources.ApplyResources(this.cmd3, "cmd3");
            this.cmd3.Name = "cmd3";
            this.cmd3.TabStop = false;
            this.cmd3.Tag = "3";
            this.cmd3.UseVisualStyleBackColor = true;
            // 
            // cmd2
            // 
            this.cmd2.CausesValidation = false;
            resources.ApplyResources(this.cmd2, "cmd2");
            this.cmd2.Name = "cmd2";
            this.cmd2.TabStop = false;
            this.cmd2.Tag = "2";
            this.cmd2.UseVisualStyleBackColor = true;
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // cmdCancel
            // 
            this.cmdCancel.CausesValidation = false;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.TabStop = false;
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.TabStop = false;
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // lblValue
            // 
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.Name = "lblValue";
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // cmd0
            // 
            this.cmd0.CausesValidation = false;
            resources.ApplyResources(this.cmd0, "cmd0");
            this.cmd0.Name = "cmd0";
            this.cmd0.TabStop = false;
            this.cmd0.Tag = "0";
            this.cmd0.UseVisualStyleBackColor = true;
            // 
            // cmdSign
            // 
            this.cmdSign.CausesValidation = false;
            resources.ApplyResources(this.cmdSign, "cmdSign");
            this.cmdSign.Name = "cmdSign";
            this.cmdSign.TabStop = false;
            this.cmdSign.Tag = "11";
            this.cmdSign.UseVisualStyleBackColor = true;
            // 
            // cmdCe
            // 
            this.cmdCe.CausesValidation = false;
            resources.ApplyResources(this.cmdCe, "cmdCe");
            this.cmdCe.Name = "cmdCe";
            this.cmdCe.TabStop = false;
            this.cmdCe.Tag = "13";
            this.cmdCe.UseVisualStyleBackColor = true;
            // 
            // cmd7
            // 
            this.cmd7.CausesValidation = false;
            resources.ApplyResources(this.cmd7, "cmd7");
            this.cmd7.Name = "cmd7";
            this.cmd7.TabStop = false;
            this.cmd7.Tag = "7";
            this.cmd7.UseVisualStyleBackColor = true;
            // 
            // cmd8
            // 
            this.cmd8.CausesValidation = false;
            resources.ApplyResources(this.cmd8, "cmd8");
            this.cmd8.Name = "cmd8";
            this.cmd8.TabStop = false;
            this.cmd8.Tag = "8";
            this.cmd8.UseVisualStyleBackColor = true;
            // 
            // cmd9
            // 
            this.cmd9.CausesValidation = false;
            resources.ApplyResources(this.cmd9, "cmd9");
            this.cmd9.Name = "cmd9";
            this.cmd9.TabStop = false;
            this.cmd9.Tag = "9";
            this.cmd9.UseVisualStyleBackColor = true;
            // 
            // cmd4
            // 
            this.cmd4.CausesValidation = false;
            resources.ApplyResources(this.cmd4, "cmd4");
            this.cmd4.Name = "cmd4";
            this.cmd4.TabStop = false;
            this.cmd4.Tag = "4";
            this.cmd4.UseVisualStyleBackColor = true;
            // 
            // cmd5
            // 
            this.cmd5.CausesValidation = false;
            resources.ApplyResources(this.cmd5, "cmd5");
            this.cmd5.Name = "cmd5";
            this.cmd5.TabStop = false;
            this.cmd5.Tag = "5";
            this.cmd5.UseVisualStyleBackColor = true;
            // 
            // cmd6
            // 
            this.cmd6.CausesValidation = false;
            resources.ApplyResources(this.cmd6, "cmd6");
            this.cmd6.Name = "cmd6";
            this.cmd6.TabStop = false;
            this.cmd6.Tag = "6";
            this.cmd6.UseVisualStyleBackColor = true;
            // 
            // cmd1
            // 
            this.cmd1.CausesValidation = false;
            resources.ApplyResources(this.cmd1, "cmd1");
            this.cmd1.Name = "cmd1";
            this.cmd1.TabStop = false;
            this.cmd1.Tag = "1";
            this.cmd1.UseVisualStyleBackColor = true;
            // 
            // formSettingDisp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(186, 215, 166);
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lblNiten);
            this.Controls.Add(this.txtSec);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.cmdDel);
            this.Controls.Add(this.cmdTen);
            this.Controls.Add(this.txtSetDisp);
            this.Controls.Add(this.cmd3);
            this.Controls.Add(this.cmd2);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.cmd0);
            this.Controls.Add(this.cmdSign);
            this.Controls.Add(this.cmdCe);
            this.Controls.Add(this.cmd7);
            this.Controls.Add(this.cmd8);
            this.Controls.Add(this.cmd9);
            this.Controls.Add(this.cmd4);
            this.Controls.Add(this.cmd5);
            this.Controls.Add(this.cmd6);
            this.Controls.Add(this.cmd1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSettingDisp";
            this.Load += new System.EventHandler(this.formSettingDisp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// These are the designer-created controls. txtMin, txtSec and txtSetDisp are the three
        /// boxes kept in _lstTexts.
        /// </summary>
        private System.Windows.Forms.Label lblNiten;
        private System.Windows.Forms.TextBox txtSec;
        private System.Windows.Forms.TextBox txtMin;
        private System.Windows.Forms.Button cmdDel;
        private System.Windows.Forms.Button cmdTen;
        private System.Windows.Forms.TextBox txtSetDisp;
        private System.Windows.Forms.Button cmd3;
        private System.Windows.Forms.Button cmd2;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Button cmd0;
        private System.Windows.Forms.Button cmdSign;
        private System.Windows.Forms.Button cmdCe;
        private System.Windows.Forms.Button cmd7;
        private System.Windows.Forms.Button cmd8;
        private System.Windows.Forms.Button cmd9;
        private System.Windows.Forms.Button cmd4;
        private System.Windows.Forms.Button cmd5;
        private System.Windows.Forms.Button cmd6;
        private System.Windows.Forms.Button cmd1;
        #endregion
    }
}

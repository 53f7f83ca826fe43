/*
 * Provides the transfer sub-window that sends settings from the PC to the connected equipment
 * (download, download1item) and receives them back (upload, upload1item), all through the shared
 * TaskMgr state. Each entry point checks or stages data, cancels any earlier worker, builds a
 * ThreadWrite or ThreadRead with an item list chosen by its flags, attaches a completion handler
 * and starts tmRefresh. The completion handler updates online status, read-source flags and the
 * serial port, then nulls its worker field. tmRefresh keeps only STOP enabled while a worker field
 * is set and hides the form once both are null. MenuFlg and AllDeviceFlg, set when a transfer
 * starts, steer which path the completion handler takes.
 */
namespace DORBETEC {
    using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
    /// <summary>
    /// 記録計転送画面サブ画面クラス
    /// </summary>
    public class formSubDisp_TRS : System.Windows.Forms.Form {
        /// <summary>クラス内グローバル変数　設定器内容変更転送指示（true指示中）</summary>
        bool MenuFlg;
        /// <summary>ALLデバイス指示フラグ(全アップロード指示)</summary>
        bool AllDeviceFlg;
        /// <summary>
        /// Owns tmRefresh, so disposing this container also releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Closes an open port and hides the form; tmRefresh_Tick disables it while a worker runs.
        /// </summary>
        internal System.Windows.Forms.Button btnEND;
        /// <summary>
        /// Enabled by tmRefresh_Tick only while a write or read worker exists; it aborts that
        /// worker.
        /// </summary>
        internal System.Windows.Forms.Button btnSTOP;
        /// <summary>
        /// Starts a full receive whose completion runs through _readThread_OnComplete.
        /// </summary>
        internal System.Windows.Forms.Button btnReci;
        /// <summary>
        /// Starts an all-device send through download with the full write list.
        /// </summary>
        internal System.Windows.Forms.Button btnSend;
        /// <summary>
        /// Every send and receive entry point starts this timer. No Interval is set here, so the
        /// Windows Forms default of 100 ms applies. Its Tick decides the button states and when the
        /// form hides.
        /// </summary>
        private System.Windows.Forms.Timer tmRefresh;
        /// <summary>
        /// Starts a full receive whose completion runs through _intreadThread_OnComplete instead of
        /// _readThread_OnComplete.
        /// </summary>
        internal System.Windows.Forms.Button btnConnect;

        /// <summary>
        /// Creates the five buttons and the timer, applies the layout from the resource file, and
        /// wires every Click, the Tick, Load and FormClosing. The button captions are overwritten
        /// afterwards by InitLang_formSubDisp_TRS.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSubDisp_TRS));
            this.btnEND = new System.Windows.Forms.Button();
            this.btnSTOP = new System.Windows.Forms.Button();
            this.btnReci = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.tmRefresh = new System.Windows.Forms.Timer(this.components);
            this.btnConnect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnEND
            // 
            resources.ApplyResources(this.btnEND, "btnEND");
            this.btnEND.Name = "btnEND";
            this.btnEND.Tag = "4";
            this.btnEND.UseVisualStyleBackColor = true;
            this.btnEND.Click += new System.EventHandler(this.btnEND_Click);
            // 
            // btnSTOP
            // 
            resources.ApplyResources(this.btnSTOP, "btnSTOP");
            this.btnSTOP.Name = "btnSTOP";
            this.btnSTOP.Tag = "3";
            this.btnSTOP.UseVisualStyleBackColor = true;
            this.btnSTOP.Click += new System.EventHandler(this.btnSTOP_Click);
            // 
            // btnReci
            // 
            resources.ApplyResources(this.btnReci, "btnReci");
            this.btnReci.Name = "btnReci";
            this.btnReci.Tag = "2";
            this.btnReci.UseVisualStyleBackColor = true;
            this.btnReci.Click += new System.EventHandler(this.btnReci_Click);
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.Tag = "1";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // tmRefresh
            // 
            this.tmRefresh.Tick += new System.EventHandler(this.tmRefresh_Tick);
            // 
            // btnConnect
            // 
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Tag = "3";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // formSubDisp_TRS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnEND);
            this.Controls.Add(this.btnSTOP);
            this.Controls.Add(this.btnReci);
            this.Controls.Add(this.btnSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSubDisp_TRS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formSubDisp_TRS_FormClosing);
            this.Load += new System.EventHandler(this.formSubDisp_TRS_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            // tmRefresh was created with this container, so this call disposes the timer as well.
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region 宣言

        /// <summary>グローバル変数を集めたクラスのインスタンス化</summary>
        private TaskMgr _task;

        /// <summary>転送スレッド</summary>
        private ThreadWrite _writeThread;

        /// <summary>受信スレッド</summary>
        private ThreadRead _readThread;

        /// <summary>通信対象の機器No.</summary>
        /// <remarks>転送開始時のオンライン通信対象の機器内容を保管<br/>(バックアップ機能におけるアイテム転送/アイテム受信実行時「31項目」＜＜このフォーム表示立ち上げ時に指定必要＞＞)</remarks>
        private int _nTargetEqNo;

        /// <summary>終了フラグ</summary>
        /// <remarks>OnlineOfflineSelが{実行}終了ボタンを押したタイミングで、
        /// true　に切り替えている。<br/>
        /// OnlineOfflineSelに表示されているフォームは１つのため、
        /// 開放するフォームは通信設定が選択されている</remarks>
        private bool _bEndFlag;

        /// <summary>個別転送・個別受信の対象機器No.</summary>
        private ushort nDeviceNo;

        #endregion

        #region ユーザ プロパティ

        /// <summary>画面終了が指定されたかどうか</summary>
        public bool EndFlag {
            // Write-only. Setting it true is the only way FormClosing lets a close go through;
            // otherwise the close is cancelled and the form is hidden.
            set { this._bEndFlag = value; }
        }

        #endregion 

        #region メソッド

        /// <summary>
        /// 表示言語の初期化
        /// </summary>
        private void InitLang_formSubDisp_TRS() {

            // The title and captions are read from resource strings, so the displayed language
            // follows whichever resource culture is loaded.
            this.Text = DORBETEC.Properties.Resources.Main_033_onlineoffline;

            this.btnEND.Text = DORBETEC.Properties.Resources.SubDisp_TRS_001_btnEND;
            this.btnReci.Text = DORBETEC.Properties.Resources.SubDisp_TRS_002_btnReci;
            this.btnSend.Text = DORBETEC.Properties.Resources.SubDisp_TRS_003_btnSend;
            this.btnSTOP.Text = DORBETEC.Properties.Resources.SubDisp_TRS_004_btnSTOP;
            this.btnConnect.Text = DORBETEC.Properties.Resources.SubDisp_TRS_006_btnConnect;
        }

        #endregion

        #region プロシージャ

        /// <summary>
        /// 初期化イニシャライザ
        /// </summary>
        /// <param name="task">機能&内部変数</param>
        public formSubDisp_TRS(TaskMgr task) {
            
            // The controls must exist before InitLang_formSubDisp_TRS writes captions into them.
            this.InitializeComponent();

            this.InitLang_formSubDisp_TRS();

            // Every later handler uses this shared TaskMgr. Nothing above needs it, so storing it
            // last has no effect on initialisation.
            this._task = task;
        }

        /// <summary>
        /// フォーム読込(画面表示直前)
        /// </summary>
        private void formSubDisp_TRS_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// formが閉じられるとき発生
        /// </summary>
        private void formSubDisp_TRS_FormClosing(object sender, FormClosingEventArgs e) {

            // EndFlagの判定。EndFlagがTrueの場合のみformを閉じることが出来る。
            if (_bEndFlag == true) {
                // A normal close proceeds only after the owner has set EndFlag to true.
                return;
            }

            // 入力設定の終了時画面下部の終了ボタン以外で、このStatementを通過することはない。
            e.Cancel = true;   // 退避して終了準備(呼び出しもとの処置で専用コードを使用して終了している)

            // オンライン中はポートを閉じる
            if (this._task.OnlineStat != OnlineStatus._Offline && this._task.QMCCom != null && this._task.ComPortOpen == true) {
                // The port is closed only when the state is not offline, a QMCCom object exists
                // and the port is marked open. ComPortOpen is cleared so the flag stays in step
                // with the port.
                this._task.QMCCom.PortClose();
                this._task.ComPortOpen = false;
            }

            // モニタ表示
            this._task.MainDispEnable = true;
            // Hiding instead of closing keeps this instance and its fields alive, so the owner can
            // show it again.
            this.Hide();
        }

        /// <summary>　転送画面終了　</summary>
        private void btnEND_Click(object sender, EventArgs e) {

            // Unlike FormClosing, this closes an open port whatever the online state is.
            if (this._task.QMCCom != null && this._task.ComPortOpen == true) {
                this._task.QMCCom.PortClose();
                this._task.ComPortOpen = false;
            }
            // The main monitor is re-enabled before hiding, which is the same end state
            // tmRefresh_Tick reaches after a transfer.
            this._task.MainDispEnable = true;
            this.Hide();
        }

        /// <summary>
        /// 転送ボタンの処理（パソコン→設定器）
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e) {
            // Sends to all devices using the non-menu completion path and the full write list, not
            // the QMC1-only list.
            this.download(false, false);

        }

        /// <summary>
        /// 転送時のバージョンごとに入力制限をかける。
        /// </summary>
        /// <returns>true：転送可能、false：転送不可能</returns>
        private bool VersionLimit(int ndevice, bool all = false)
        {
            // In single-device mode only ndevice is examined, and only if it is connected and its
            // version equals QTC1DeviceVer._QTC42_BeforeV200. Any other device passes with no
            // change to its data.
            if (all == false)
            {
                //機器個別転送時
                if (this._task.DataConnect[ndevice] == true) { //接続されている機器を対象に転送するようにした。
                    if ((int)this._task.QTC42Ver[ndevice] == (int)QTC1DeviceVer._QTC42_BeforeV200) { //For Integer
                        //測定レンジ上限値,From:99intから999intへ 上限を超えている時は上限値で切る
                        if (_task.CheckIfDataOverRange(ndevice) == true)
                        {
                            string msg = Properties.Resources.msg182;
                            string caption = Properties.Resources.msg000;
                            // The user decides whether out-of-range values may be clipped.
                            // Answering No returns false, and the caller then stops before any
                            // worker is created.
                            DialogResult rtn = MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (rtn == System.Windows.Forms.DialogResult.No)
                            {
                                //abnormal end
                                return false;
                            }
                            // Reached only after a Yes answer; it clips this device's data to the
                            // allowed limits before the write list is sent.
                            this._task.LimitDataToWrite(ndevice);
                        }

                        //変換アルゴ演算の小数点位置を0000⇒0のどちらの値でも受け付けれるようにしたが新試験器ならは、0000 　の4桁を使用する必要あり
                        this._task.ChangePPbValueToTenPosition(ndevice);
                    }
                }
            }
            else//全台転送時
            {
                //接続されている機器を対象に抽出する。
                for (var i = 0; i < 16; i++) {
                    // This first pass only asks the question. It looks for the first connected
                    // old-version device whose data is over range.
                    if (this._task.DataConnect[i] == true) {
                        if ((int)this._task.QTC42Ver[i] == (int)QTC1DeviceVer._QTC42_BeforeV200) {
                            if (_task.CheckIfDataOverRange(i) == true) {
                                string msg = Properties.Resources.msg182;
                                string caption = Properties.Resources.msg000;
                                DialogResult rtn = MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (rtn == System.Windows.Forms.DialogResult.No) {
                                    return false;
                                }
                                // A Yes answer ends the search, so the user sees at most one
                                // prompt. For example, if devices 2 and 7 are both over range, one
                                // question is asked, and after Yes the second pass clips both.
                                break;
                            }
                        }
                    }
                }

                // The second pass applies the changes to every connected old-version device. It
                // clips the data where it is over range, and runs the decimal-position conversion
                // on each such device whether or not its data was clipped.
                for (var i = 0; i < 16; i++) {
                    if (this._task.DataConnect[i] == true) {
                        if ((int)this._task.QTC42Ver[i] == (int)QTC1DeviceVer._QTC42_BeforeV200) { //For Integer
                                                                                        //測定レンジ上限値,From:99intから999intへ 上限を超えている時は上限値で切る
                            if (_task.CheckIfDataOverRange(i) == true) {
                                this._task.LimitDataToWrite(i);
                            }

                            //変換アルゴ演算の小数点位置を0000⇒0のどちらの値でも受け付けれるようにしたが新試験器ならは、0000 　の4桁を使用する必要あり
                            this._task.ChangePPbValueToTenPosition(i);
                        }
                    }
                }
            }
            // Also returned when no device qualifies, so transfers to disconnected or newer
            // devices never prompt.
            return true;
        }


        /// <summary>転送処理bool　メソッド</summary>
        public void download(bool _menuFlg, bool WriteOnlyQMC1Flg) {

            // システムライブラリ24V判定
            if (this._task.QMC1_24VFlg == true) {
                // 接続検索する。
                switch (this._task.Sendcomm.OptionChk(this._task.OCK.ConnectNo, 0, true)) {
                    // OptionChk runs only when QMC1_24VFlg is set. Result 0 shows msg043, restores
                    // the monitor, hides this form, brings formMain to the front and abandons the
                    // send. Any result other than 0 or 1 falls through to the transfer.
                    case 0:
                        //このオプションQMC-8Mへの接続はできません。<br>チェックボックスを有効にして、指定の試験器を３０秒程度、再起動して下さい。
                        MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
                        this._task.MainDispEnable = true;
                        this.Hide();
                        Form f0 = Application.OpenForms["formMain"];
                        f0.BringToFront();
                        return;
                    // Result 1 shows msg183 and otherwise ends the same way as result 0.
                    case 1:
                        //システムライブラリの規格と設定器のシステムライブラリの規格が異なります。<br>正しいシステムライブラリを設定して下さい。
                        MessageBox.Show(Properties.Resources.msg183, Properties.Resources.msg000, MessageBoxButtons.OK);
                        this._task.MainDispEnable = true;
                        this.Hide();
                        Form f1 = Application.OpenForms["formMain"];
                        f1.BringToFront();
                        // In addition, the port is closed here whenever the state is not offline.
                        if (this._task.OnlineStat != OnlineStatus._Offline) {
                            this._task.QMCCom.PortClose();
                            this._task.ComPortOpen = false;
                        }
                        return;
                }
            }

            // In all-device mode the device argument is not used. If the user answers No, the
            // monitor is re-enabled but this form stays visible.
            if (!this.VersionLimit(1, true)) {
                this._task.MainDispEnable = true;
                return;
            }

            // Clearing this flag first means a value left over from an earlier run cannot send the
            // completion handler down its error path.
            this._task.DownloadloadComunicationError = false;

            this._task.QMCResetFlg = false;

            //ﾁｪｯｸﾌﾗｸﾞｸﾘｱ
            this._task.ReWriteFlg = false;

            //転送対象の機器No.の決定
            this._nTargetEqNo = this._task.OCK.ConnectNo;

            // 実行中の転送スレッドがあれば中断する
            if (this._writeThread != null)
            {
                // The old worker is detached before WriteAbort. Otherwise its completion could run
                // this form's handler, which reads this._writeThread, after that field points to
                // the new worker.
                this._writeThread.OnComplete -= new System.EventHandler(this._writeThread_OnComplete);
                this._writeThread.WriteAbort();
                this._writeThread = null;
            }

            this._writeThread = new ThreadWrite(this._task);

            this._writeThread.LoadingDisp = true;

            //WriteOnlyQMC1Flgサイドで、全て送ることが要求された場合とする。
            if (WriteOnlyQMC1Flg == true)//オフライン転送から更に絞られた、QMC1項目　転送項目
            {
                // The QMC1-only item list is used here. Device 0 and a true fourth argument mark
                // this as the all-device call; download1item passes the device number and false
                // instead.
                this._writeThread.SetParameter(this._nTargetEqNo, this._task.GetItemList(EListType._WriteQMC1kmkOnly), 0, true, false);
            }
            else//全台で転送
            {
                // Otherwise the complete write list is sent to all devices.
                this._writeThread.SetParameter(this._nTargetEqNo, this._task.GetItemList(EListType._WRITEALL), 0, true, false);
            }

            // *** ﾌｧｲﾙ書き込みｴﾗｰ用 ***add start by 過去Ver 
            this._task.ComErrorLst.KmkIndex = null;
            this._task.ComErrorLst.CHIndex = null;
            this._task.ComErrorLst.ErrorIndex = null;
            this._task.ComErrorLst.MemoStrIndex = null;
            this._task.ComErrorLst.DeviceIndex = null;
            // ComErrorNo restarts at 0, and each of the five error arrays is replaced with a fresh
            // 8000-slot array, so errors logged during this send begin in an empty table.
            this._task.ComErrorNo = 0;
            // KmkIndex(項目番号),CHIndex(CH番号),ErrorIndex(ｴﾗｰINDEX)
            this._task.ComErrorLst.KmkIndex = new ushort[8000];
            this._task.ComErrorLst.CHIndex = new ushort[8000];
            this._task.ComErrorLst.ErrorIndex = new Ecst[8000];
            // MemoStrIndex(ﾒﾓ番号),DeviceIndex(ｴﾗｰ発生機器)
            this._task.ComErrorLst.MemoStrIndex = new ushort[8000];
            this._task.ComErrorLst.DeviceIndex = new ushort[8000];
            // *** ﾌｧｲﾙ書き込みｴﾗｰ用 ***add end
            string dicKey = "";

            ushort nCom = 0;
            ushort nCH = 0;
            ushort nDataNo = 0;
            // The keys are taken from the read list _AllRD, not from the write list. Only nCom
            // from each item is used to build the keys.
            List<ComRWInf> items = this._task.GetItemList(EListType._AllRD);

            for (int i = 0; i < items.Count; i++) {
                nCom = items[i].nCom;         //１００のとき
                nCH = items[i].hundredsDigit; //XX0のとき
                nDataNo = (ushort)items[i].DataNo;    //各項目番号となる

                // Each item is expanded to 16 devices times channels 1 to 4, so 10 items give 640
                // keys.
                for (ushort j = 0; j < 16; j++) {
                    for (ushort c = 1; c <= 4; c++) {
                        dicKey = Common.GetDicKey((ushort)nCom, j, (ushort)c);

                        // The current DataRD value is saved to DataTemporary before DataRD is
                        // overwritten with the data to send.
                        this._task.DataTemporary[dicKey] = this._task.DataRD[dicKey];

                        //転送前はその前に読んでいるパラメータ（1台の中で　QTC-1とQTC-2で同時読出しが禁止となったため、実際はパラメータをここでDataRD配列にコピーしている。）

                        // DataRD配列からの情報の読み出し先を役割に応じた配列に置換えました
                        if (this._task.RDFStat == ERDFs._CopyData) {
                            // コピーパラメータで、グラフの要素を更新する。
                            this._task.DataRD[dicKey] = this._task.DataCopy[dicKey];
                        }

                        // RDFStat selects one source for all devices. If it matches none of the
                        // four states checked here, for example _QMCFile, DataRD keeps its value.
                        if (this._task.RDFStat == ERDFs._ReadFile) {
                            // 読み出したパラメータで、グラフの要素を更新する。
                            this._task.DataRD[dicKey] = this._task.DataRead[dicKey];
                        }

                        // With no file, defaults are loaded only while DefaultStatus_ReadedQMC is
                        // false. _readThread_OnComplete can set it true, and DataRD then keeps its
                        // value.
                        if (this._task.RDFStat == ERDFs._NoneFile) {
                            if (this._task.DefaultStatus_ReadedQMC == false) { 
                                //記録計未読み取り時のデフォルト状態
                                this._task.DataRD[dicKey] = this._task.DataDefaut[dicKey];
                            }
                        }

                        // In screen-setting mode the source is chosen per device from
                        // RDFStat_EachQTCDevice[j]. A device in any state not listed, such as
                        // _QMCFile, keeps its DataRD value.
                        if (this._task.RDFStat == ERDFs._ScreenSettingValue) {
                            // 設定画面で設定した入力値の場合は、機器ごとの状態に応じて更新する。
                            switch (this._task.RDFStat_EachQTCDevice[j]) {
                                case ERDFs._CopyData:
                                    this._task.DataRD[dicKey] = this._task.DataCopy[dicKey];
                                    break;
                                case ERDFs._ReadFile:
                                    this._task.DataRD[dicKey] = this._task.DataRead[dicKey];
                                    break;
                                case ERDFs._ScreenSettingValue:
                                    this._task.DataRD[dicKey] = this._task.DataScreenSetting[dicKey];
                                    break;
                                case ERDFs._NoneFile:
                                    if (this._task.DefaultStatus_ReadedQMC == false) {
                                        this._task.DataRD[dicKey] = this._task.DataDefaut[dicKey];
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            
            // The completion handler reads MenuFlg to choose between the menu path and the
            // offline-to-online path.
            if (_menuFlg == true) {
                MenuFlg = true;  
            } else {
                MenuFlg = false;  
            }
            // True makes the completion handler mark all 16 devices as _QMCFile.
            AllDeviceFlg = true;

            // The handler is attached before WriteStart, so a worker that finishes quickly still
            // reports to this form.
            this._writeThread.OnComplete += new System.EventHandler(this._writeThread_OnComplete);
            this._writeThread.WriteStart();

            // The monitor stays disabled until tmRefresh_Tick finds no worker left.
            this._task.MainDispEnable = false;

            // From here, tmRefresh_Tick polls until _writeThread is null and then hides the form.
            this.tmRefresh.Start();
        }

        public void download1item(int OneDeviceNo, bool _menuFlg, bool WriteOnlyQMC1Flg) 
        {
            // 接続検索する。
            switch (this._task.Sendcomm.OptionChk(this._task.OCK.ConnectNo, OneDeviceNo, false))
            {
                // Unlike download, OptionChk always runs here, with the chosen device number and
                // false. Results 0 and 1 abort; result 1 shows msg160 and leaves the port as it
                // is.
                case 0:
                    //このオプションQMC-8Mへの接続はできません。<br>チェックボックスを有効にして、指定の試験器を３０秒程度、再起動して下さい。
                    MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
                    this._task.MainDispEnable = true;
                    this.Hide();
                    Form f0 = Application.OpenForms["formMain"];
                    f0.BringToFront();
                    return;
                case 1:
                    //システムライブラリの規格と設定器のシステムライブラリの規格が異なります。<br>正しいシステムライブラリを設定して下さい。
                    MessageBox.Show(Properties.Resources.msg160, Properties.Resources.msg000, MessageBoxButtons.OK);
                    this._task.MainDispEnable = true;
                    this.Hide();
                    Form f1 = Application.OpenForms["formMain"];
                    f1.BringToFront();
                    return;
            }

            // Only this one device is checked and, after confirmation, clipped and converted.
            if (!this.VersionLimit(OneDeviceNo, false)) {
                this._task.MainDispEnable = true;
                return;
            }

            this._task.DownloadloadComunicationError = false;

            this._task.QMCResetFlg = false;

            //ﾁｪｯｸﾌﾗｸﾞｸﾘｱ
            this._task.ReWriteFlg = false;

            //転送対象の機器No.の決定
            this._nTargetEqNo = this._task.OCK.ConnectNo;

            // nDeviceNo is stored so the completion handlers can mark just this device as
            // _QMCFile.
            ushort deviceNo = (ushort)OneDeviceNo;
            this.nDeviceNo = deviceNo;
            // 実行中の転送スレッドがあれば中断する
            if (this._writeThread != null) {
                this._writeThread.OnComplete -= new System.EventHandler(this._writeThread_OnComplete);
                this._writeThread.WriteAbort();
                this._writeThread = null;
            }

            this._writeThread = new ThreadWrite(this._task);

            this._writeThread.LoadingDisp = true;

            //WriteOnlyQMC1Flgサイドで、全て送ることが要求された場合とする。
            if (WriteOnlyQMC1Flg == true)//オフライン転送から更に絞られた、QMC1項目　転送項目
            {
                this._writeThread.SetParameter(this._nTargetEqNo, this._task.GetItemList(EListType._WriteQMC1kmkOnly), deviceNo, false, false);
            }
            else//全項目を転送
            {
                // A true result from QTC1_4CHor2CHCheck selects _WRITEALL_1Device. Otherwise the
                // _QTC1_2CH variant of the single-device list is used.
                if (this._task.Sendcomm.QTC1_4CHor2CHCheck(this.nDeviceNo))
                {
                    this._writeThread.SetParameter(this._nTargetEqNo, this._task.GetItemList(EListType._WRITEALL_1Device), deviceNo, false, false);
                }
                else
                {
                    this._writeThread.SetParameter(this._nTargetEqNo, this._task.GetItemList(EListType._WRITEALL_1Device_QTC1_2CH), deviceNo, false, false);
                }
            }

            // *** ﾌｧｲﾙ書き込みｴﾗｰ用 ***add start by 過去Ver 
            this._task.ComErrorLst.KmkIndex = null; // 項目番号
            this._task.ComErrorLst.CHIndex = null; // CH番号（ｴﾗｰ発見場所特定用）
            this._task.ComErrorLst.ErrorIndex = null; // ｴﾗｰINDEX
            this._task.ComErrorLst.MemoStrIndex = null; // ﾒﾓ番号
            this._task.ComErrorLst.DeviceIndex = null; // ｴﾗｰ発生機器（9:設定器,0～15:各機器)

            // As in download, the error count and the 8000-slot error arrays are reset before this
            // send.
            this._task.ComErrorNo = 0;

            // KmkIndex(項目番号),CHIndex(CH番号),ErrorIndex(ｴﾗｰINDEX)
            this._task.ComErrorLst.KmkIndex = new ushort[8000]; // KmkIndex:項目番号
            this._task.ComErrorLst.CHIndex = new ushort[8000]; // CHIndex  :CH番号
            this._task.ComErrorLst.ErrorIndex = new Ecst[8000]; // ErrorIndex :ｴﾗｰINDEX

            // MemoStrIndex(ﾒﾓ番号),DeviceIndex(ｴﾗｰ発生機器)
            this._task.ComErrorLst.MemoStrIndex = new ushort[8000]; // MemoStrIndex:ﾒﾓ番号
            this._task.ComErrorLst.DeviceIndex = new ushort[8000]; // DeviceIndex :ｴﾗｰ発生機器
            // *** ﾌｧｲﾙ書き込みｴﾗｰ用 ***add end 

            // *** 全読込み対象を読み込みﾊﾟﾗﾒｰﾀを退避
            string dicKey = "";

            ushort nCom = 0;
            ushort nCH = 0;
            ushort nDataNo = 0;
            // The staging matches download but covers only deviceNo, so other devices' DataRD
            // entries are left untouched.
            List<ComRWInf> items = this._task.GetItemList(EListType._AllRD);

            for (int i = 0; i < items.Count; i++) {
                nCom = items[i].nCom;         //１００のとき
                nCH = items[i].hundredsDigit; //XX0のとき
                nDataNo = (ushort)items[i].DataNo;    //各項目番号となる

                for (ushort c = 1; c <= 4; c++) {
                    dicKey = Common.GetDicKey((ushort)nCom, deviceNo, (ushort)c);

                    this._task.DataTemporary[dicKey] = this._task.DataRD[dicKey];

                    //転送前はその前に読んでいるパラメータ（1台の中で　QTC-1とQTC-2で同時読出しが禁止となったため、実際はパラメータをここでDataRD配列にコピーしている。）
                    
                    // DataRD配列からの情報の読み出し先を役割に応じた配列に置換えました
                    if (this._task.RDFStat == ERDFs._CopyData) {
                        // コピーパラメータで、グラフの要素を更新する。
                        this._task.DataRD[dicKey] = this._task.DataCopy[dicKey];
                    }

                    if (this._task.RDFStat == ERDFs._ReadFile) {
                        // 読み出したパラメータで、グラフの要素を更新する。
                        this._task.DataRD[dicKey] = this._task.DataRead[dicKey];
                    }

                    // Here no-file mode always loads defaults; it does not check
                    // DefaultStatus_ReadedQMC the way download does.
                    if (this._task.RDFStat == ERDFs._NoneFile) {
                        // デフォルト状態で、グラフの要素を更新する。
                        this._task.DataRD[dicKey] = this._task.DataDefaut[dicKey];
                    }
                    
                    // Screen-setting mode copies DataScreenSetting directly, without consulting
                    // RDFStat_EachQTCDevice.
                    if (this._task.RDFStat == ERDFs._ScreenSettingValue) {
                        // 設定画面で設定した入力値で、グラフの要素を更新する。
                        this._task.DataRD[dicKey] = this._task.DataScreenSetting[dicKey];
                    }
                }
            }

            if (_menuFlg == true) {
                MenuFlg = true;  
            } else {
                MenuFlg = false;  
            }
            // False makes the completion handler mark only nDeviceNo instead of all 16 devices.
            AllDeviceFlg = false;

            this._writeThread.OnComplete += new System.EventHandler(this._writeThread_OnComplete);
            this._writeThread.WriteStart();

            this._task.MainDispEnable = false;

            this.tmRefresh.Start();
        }

        /// <summary>
        /// 転送終了メソッド
        /// </summary>
        private void _writeThread_OnComplete(object sender, EventArgs e) {
            // An abort or a communication error takes the recovery path; otherwise the
            // settle-and-update path runs. The error flag is cleared on recovery so the next
            // transfer starts with it false.
            if (this._writeThread.Abort || this._task.DownloadloadComunicationError)
            {
                this._task.DownloadloadComunicationError = false;
            #region Offline
                // Offline recovery cancels the pending _OnlineRD read for the target connection
                // and restarts regular reading.
                if (this._task.OnlineStat == OnlineStatus._Offline)
                {
                    //オフライン　読込みの取消しと定期読込みの再開
                    this._task.ReadCancel(this._nTargetEqNo, EListType._OnlineRD);
                    this._task.ThreadRegularReadingStart();
                }
            #endregion
            #region Online
                else
                {
                    //オンライン DispCloseと同じ処理
                    string dicKey = "";

                    // Online recovery resets the four Mon1 and Mon2 state slots of each of the 16
                    // devices to EState.Non, then closes an open port.
                    for (int i = 0; i < 16; i++)
                    {
                        dicKey = Common.GetDicKey(103, i, 1);

                        //ポーリングで読み出すメモリエリアの配列。
                        for (int k = 1; k < 4 + 1; k++)
                        {
                            // k runs from 1 to 4, so k - 1 indexes slots 0 to 3.
                            this._task.Mon1_StateFlag[i, k - 1].IntData = (int)EState.Non;
                        }

                        dicKey = Common.GetDicKey(104, i, 1);

                        for (int k = 1; k < 4 + 1; k++)
                        {
                            this._task.Mon2_StateFlag[i, k - 1].IntData = (int)EState.Non;
                        }
                    }

                    if (this._task.QMCCom != null && this._task.ComPortOpen == true) {
                        this._task.QMCCom.PortClose();
                        this._task.ComPortOpen = false;
                    }
                }
                #endregion
            }
            else
            {
                int i = 0;
                // Five rounds of DoEvents followed by a 100 ms sleep give about half a second
                // during which pending UI messages are still processed.
                while (i < 5) {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);   // ms
                    i += 1;
                }

                // Online(Menu) || * AfterOffMemo
                if (this.MenuFlg == false)
                {
                    // The non-menu path reads the device information back and moves to
                    // _OfflineToOnlineDuring. It sets the global source and every per-device
                    // source to _QMCFile, so download's staging later leaves DataRD unchanged for
                    // all devices.
                    this._task.ReadDeviceInfor(_nTargetEqNo, EListType._ReadDeviceInfor);  // 読込
                    this._task.OnlineStat = OnlineStatus._OfflineToOnlineDuring;
                    // 読込フラグｾｯﾄ
                    this._task.ReadStat = true;
                    this._task.RDFStat = ERDFs._QMCFile;
                    for (ushort j = 0; j < 16; j++)
                    {
                        this._task.RDFStat_EachQTCDevice[j] = ERDFs._QMCFile;
                    }
                }
                else
                {
                    // LeftOnlineクローズと同じ処理
                    if (this._task.QMCCom != null && this._task.ComPortOpen == true)
                    {
                        // Menu path: when online, regular reading resumes on the open port; when
                        // offline, the port is closed.
                        if (this._task.OnlineStat == OnlineStatus._Offline)
                        {
                            // In the menu path an open port is closed when offline. When online,
                            // the port stays open and regular reading restarts on it.
                            this._task.QMCCom.PortClose();
                            this._task.ComPortOpen = false;
                        }
                        else
                        {
                            this._task.ThreadRegularReadingStart();
                        }
                    }

                    // An all-device send marks every device's source as _QMCFile.
                    if (this.AllDeviceFlg == true)
                    {
                        for (ushort j = 0; j < 16; j++)
                        {
                            this._task.RDFStat_EachQTCDevice[j] = ERDFs._QMCFile;
                        }
                    }
                    else//個別転送時は対象機器のみ
                    {
                        // nDeviceNo was set by download1item; it is read only when AllDeviceFlg is
                        // false.
                        this._task.RDFStat_EachQTCDevice[this.nDeviceNo] = ERDFs._QMCFile;
                    }
                }
            }

            // 更新フラグセット
            this._task.SubDispUpdateReq = true;       // SUB_DISP
            // These update requests are raised after every completion, successful or not. The
            // three ReRead flags are set true on every completion as well.
            this._task.UpdateComModuleNoFlg_SIF = true;
            this._task.UpdateComModuleNoFlg_MainForm = true;     // 転送画面を閉じたときは、記録計Noの表示を必ず更新する
            this._task.FormErrorUpdateReq = true;     // エラー修正画面表示フラグ
            // 一旦排他で、転送・読出し始めたら、変更出来ない。
            this._task.ReReadQTC1_2or4CH_Flg = true;
            this._task.ReReadQTC1_SpecOrStandard_Flg = true;
            this._task.ReReadQMC1_C5OrMT_Flg = true;

            //addman_20100318
            this._writeThread.OnComplete -= new System.EventHandler(this._writeThread_OnComplete);
            // Nulling the field lets the next tmRefresh_Tick re-enable the buttons, restore the
            // monitor and hide the form.
            this._writeThread = null;
        }

        /// <summary>受信ボタンの処理</summary>
        private void btnReci_Click(object sender, EventArgs e) {
            // Passing all = true routes the completion through _readThread_OnComplete with the
            // full _AllRD list.
            this.upload(true, false, false);
        }

        /// <summary>
        /// モニタ&転送終了メソッド Upload
        /// </summary>
        public void _readThread_OnComplete(object sender, EventArgs e) {
            // This follows the write handler with some differences. Offline recovery restarts
            // regular reading without a ReadCancel, online recovery resets the monitor flags but
            // leaves the port open, and success does not call ReadDeviceInfor.
            if (this._readThread.Abort || this._task.UploadComunicationError)
            {
                this._task.UploadComunicationError = false;

            #region Offline
                if (this._task.OnlineStat == OnlineStatus._Offline)
                {
                    //オフライン
                    this._task.ThreadRegularReadingStart();
                }
            #endregion
            #region Online
                else
                {
                    //オンライン DispCloseと同じ処理
                    string dicKey = "";

                    for (int i = 0; i < 16; i++)
                    {
                        dicKey = Common.GetDicKey(103, i, 1);

                        //ポーリングで読み出すメモリエリアの配列。
                        for (int k = 0; k < 4; k++)
                        {
                            this._task.Mon1_StateFlag[i, k].IntData = (int)EState.Non;
                        }

                        dicKey = Common.GetDicKey(104, i, 1);

                        for (int k = 0; k < 4; k++)
                        {
                            this._task.Mon2_StateFlag[i, k].IntData = (int)EState.Non;
                        }
                    }
                }
            #endregion
        }
        else
        {
            int i = 0;
            while (i < 5) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);   // ms
                i += 1;
            }

            // Online(Menu) || * AfterOffMemo
            if (this.MenuFlg == false)
            {
                // Non-menu success moves to _OfflineToOnlineDuring and marks all 16 devices as
                // _QMCFile, even when only one device was received.
                this._task.OnlineStat = OnlineStatus._OfflineToOnlineDuring;
                // 読込フラグｾｯﾄ
                this._task.ReadStat = true;
                this._task.RDFStat = ERDFs._QMCFile;
                for (ushort j = 0; j < 16; j++)
                {
                    this._task.RDFStat_EachQTCDevice[j] = ERDFs._QMCFile;
                }
            }
            else
            {
                // LeftOnlineクローズと同じ処理
                if (this._task.QMCCom != null && this._task.ComPortOpen == true)
                {
                    if (this._task.OnlineStat == OnlineStatus._Offline)
                    {
                        this._task.QMCCom.PortClose();
                        this._task.ComPortOpen = false;
                    }
                    else
                    {
                        this._task.ThreadRegularReadingStart();
                    }
                }

                if (this.AllDeviceFlg == true)
                {
                    for (ushort j = 0; j < 16; j++)
                    {
                        this._task.RDFStat_EachQTCDevice[j] = ERDFs._QMCFile;
                    }

                    // In all-device menu mode this flag records whether the receive happened while
                    // RDFStat was _NoneFile. download checks it before loading defaults.
                    if (this._task.RDFStat == ERDFs._NoneFile)
                    {
                        this._task.DefaultStatus_ReadedQMC = true;
                    }
                    else
                    {
                        this._task.DefaultStatus_ReadedQMC = false;
                    }
                }
                else//個別受信時は対象機器のみ
                {
                    // For a single-device receive, only that device's source changes.
                    this._task.RDFStat_EachQTCDevice[this.nDeviceNo] = ERDFs._QMCFile;
                }
            }
        }

        // 更新フラグセット
        this._task.SubDispUpdateReq = true;       // SUB_DISP
        // Unlike the write handler, this one does not set FormErrorUpdateReq or the ReRead flags.
        this._task.UpdateComModuleNoFlg_SIF = true;
        this._task.UpdateComModuleNoFlg_MainForm = true;     // 転送画面を閉じたときは、記録計Noの表示を必ず更新する

        //addman_20100318
        this._readThread.OnComplete -= new System.EventHandler(this._readThread_OnComplete);
        // Once the field is null, tmRefresh_Tick finishes the transfer and hides the form.
        this._readThread = null;
        }

        /// <summary>
        /// STOPボタンを押した時の処理
        /// </summary>
        private void btnSTOP_Click(object sender, EventArgs e) {
            // A running write is aborted first; a read is aborted only when no write worker
            // exists. Both read handlers are removed because upload attaches one or the other.
            if (this._writeThread != null) {
                this._writeThread.OnComplete -= new System.EventHandler(this._writeThread_OnComplete);
                this._writeThread.WriteAbort();
                this._writeThread = null;
            } else if (this._readThread != null)
            {
                this._readThread.OnComplete -= new System.EventHandler(this._readThread_OnComplete);
                this._readThread.OnComplete -= new System.EventHandler(this._intreadThread_OnComplete);
                this._readThread.ReadAbort();
                // The sub-display refresh is requested here because the completion handlers that
                // would request it have been detached.
                this._task.SubDispUpdateReq = true;
                // Clearing the field lets the next tmRefresh_Tick hide the form.
                this._readThread = null;
            }
        }

        /// <summary>
        /// 転送画面用タイマー
        /// A.第1の役割…転送処理以外を行うと、タイマーをストップさせるようにしている。
        /// B.第2の役割…belowの処理
        /// </summary>
        private void tmRefresh_Tick(object sender, EventArgs e) {

            bool EndFlg = false;
            bool ctrlEnable = true;

            // While either worker field is set, every button except STOP is disabled. STOP is
            // enabled exactly when the other buttons are not.
            if (this._writeThread != null) {
                ctrlEnable = false;
            } else if (this._readThread != null) {
                ctrlEnable = false;
            } else {
                //Except : If(Online || All)
                this._task.MainDispEnable = true;
                // With no worker left, the monitor is re-enabled and the timer stops, so the form
                // hides once per finished or stopped transfer.
                EndFlg = true;
            }

            this.btnSend.Enabled = ctrlEnable;
            this.btnReci.Enabled = ctrlEnable;
            this.btnConnect.Enabled = ctrlEnable;
            this.btnEND.Enabled = ctrlEnable;
            this.btnSTOP.Enabled = !ctrlEnable;

            if (EndFlg == true) {
                this.tmRefresh.Stop();
                this.Hide();
                Form f = Application.OpenForms["formMain"];
                f.BringToFront();
            }
        }

        /// <summary>
        /// オフライン全台受信ボタンの処理（設定器→パソコン）
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e) {

            //オフライン全台受信
            this.upload(false, false, false);
        }

        /// <summary>オフライン全台受信処理</summary>
        public void upload(bool all, bool _menuFlg, bool ReadOnlyQMC1Flg) {
            // Before reading, "0001" is written to item 203 plus the device index for each of the
            // 16 devices; device 5, for example, gets item 208. Each write is followed by a 100 ms
            // pause.
            ushort MemoIDnum = 203;
            //各機器に対応するID(203～)へ"0001"を書き込む。
            try {
                // Any exception ends this loop and is discarded, and the receive still starts.
                for (ushort CountQTC = 0; CountQTC < 16; CountQTC++)
                {
                    MemoIDnum = (ushort)(203 + CountQTC);

                    this._task.Sendcomm.OneItemWrite(this._task.OCK.ConnectNo, MemoIDnum, 0, 1, 1, "0001", true, false, true);

                    System.Threading.Thread.Sleep(100);   // ms
                }
            } catch { }

            // The error flag is cleared so that only errors from this receive reach the completion
            // handler.
            this._task.UploadComunicationError = false;

            //転送対象の機器No.の決定
            this._nTargetEqNo = this._task.OCK.ConnectNo;

            // 実行中の受信スレッドがあれば中断する
            if (this._readThread != null)
            {
                // Both handlers are detached because either one may be attached to the old worker.
                this._readThread.OnComplete -= new System.EventHandler(this._readThread_OnComplete);
                this._readThread.OnComplete -= new System.EventHandler(this._intreadThread_OnComplete);
                this._readThread.ReadAbort();
                this._readThread = null;
            }

            this._readThread = new ThreadRead(this._task);

            //SIF読込みaddman_20100315
            this._readThread.SIFReadFlg = false;
            // LoadingDisp is set true on every worker this form creates.
            this._readThread.LoadingDisp = true;

            // Only all = true together with ReadOnlyQMC1Flg selects the QMC1-only read list; every
            // other combination reads _AllRD.
            if (all == true)
            {
                if (ReadOnlyQMC1Flg == false)
                {
                    //全台ON
                    this._readThread.SetParameter(this._nTargetEqNo, this._task.GetItemList(EListType._AllRD), 0, false, false);
                }
                else
                {
                    this._readThread.SetParameter(this._nTargetEqNo, this._task.GetItemList(EListType._ReadQMC1kmkOnly), 0, false, false);
                }
            }
            else
            {
                //全台ON
                this._readThread.SetParameter(this._nTargetEqNo, this._task.GetItemList(EListType._AllRD), 0, false, false);
            }

            if (_menuFlg == true) {
                MenuFlg = true;  
            } else {
                MenuFlg = false;  
            }
            // True makes the completion handler update the source of all 16 devices.
            AllDeviceFlg = true;

            // The all flag also chooses the completion handler: true uses _readThread_OnComplete
            // and false uses _intreadThread_OnComplete.
            if (all == true)
            {
                this._readThread.OnComplete += new System.EventHandler(this._readThread_OnComplete);
            }
            else
            {
                this._readThread.OnComplete += new System.EventHandler(this._intreadThread_OnComplete);
            }

            // The error flag for the target connection is cleared just before the worker starts.
            this._task.ComunicationError[this._nTargetEqNo] = false;

            this._readThread.ReadStart();

            // モニタをやめる。
            this._task.MainDispEnable = false;

            // tmRefresh now polls until _readThread is null.
            this.tmRefresh.Start();
        }




        /// <summary>オフライン機器個別受信処理</summary>
        public void upload1item(int OneDeviceNo, bool all, bool _menuFlg, bool ReadOnlyQMC1Flg) {
            ushort INum = 203;
            ushort nCom = 0;
            ushort nCH = 0;
            ushort nDataNo = 0;

            //対象機器に対応するID(203+機器No.)へ"0001"を書き込む。
            try {
                // Only the chosen device's item is written; OneDeviceNo 5, for example, writes
                // item 208. A failure is discarded and the receive continues.
                INum = (ushort)(INum + OneDeviceNo);
                this._task.Sendcomm.OneItemWrite(this._task.OCK.ConnectNo, INum, 0, 1, 1, "0001", true, false, true);

                System.Threading.Thread.Sleep(100);   // ms
            } catch { }

            this._task.UploadComunicationError = false;

            //転送対象の機器No.の決定
            this._nTargetEqNo = this._task.OCK.ConnectNo;

            // 実行中の受信スレッドがあれば中断する
            if (this._readThread != null)
            {
                this._readThread.OnComplete -= new System.EventHandler(this._readThread_OnComplete);
                this._readThread.OnComplete -= new System.EventHandler(this._intreadThread_OnComplete);
                this._readThread.ReadAbort();
                this._readThread = null;
            }

            this._readThread = new ThreadRead(this._task);

            //記録計受信スレッド準備
            this._readThread.SIFReadFlg = false;
            this._readThread.LoadingDisp = true;

            ushort deviceNo = (ushort)OneDeviceNo;
            // Kept for the completion handler, which marks only this device when AllDeviceFlg is
            // false.
            this.nDeviceNo = deviceNo;
            // The QMC1-only list is used only when all is true and ReadOnlyQMC1Flg is set;
            // otherwise the single-device _AllRD_1Device list is read.
            if (all == true)
            {
                if (ReadOnlyQMC1Flg == false)
                {
                    this._readThread.SetParameter(this._nTargetEqNo, this._task.GetItemList(EListType._AllRD_1Device), deviceNo, false, false);
                }
                else
                {
                    this._readThread.SetParameter(this._nTargetEqNo, this._task.GetItemList(EListType._ReadQMC1kmkOnly), deviceNo, false, false);
                }
            }
            else
            {
                this._readThread.SetParameter(this._nTargetEqNo, this._task.GetItemList(EListType._AllRD_1Device), deviceNo, false, false);
            }

            if (_menuFlg == true) {
                MenuFlg = true;  
            } else {
                MenuFlg = false;  
            }

            // False limits the source update in _readThread_OnComplete to nDeviceNo.
            AllDeviceFlg = false;

            if (all == true)
            {
                this._readThread.OnComplete += new System.EventHandler(this._readThread_OnComplete);
            }
            else
            {
                this._readThread.OnComplete += new System.EventHandler(this._intreadThread_OnComplete);
            }

            this._task.ComunicationError[this._nTargetEqNo] = false;

            this._readThread.ReadStart();

            // モニタをやめる。
            this._task.MainDispEnable = false;

            this.tmRefresh.Start();
        }

        /// <summary>
        /// オフライン&モニタ終了メソッド ReadOnlyOne
        /// </summary>
        public void _intreadThread_OnComplete(object sender, EventArgs e) {
            // Failure sets OnlineStat to _Offline without touching the port or regular reading.
            if (this._readThread.Abort || this._task.UploadComunicationError)
            {
                this._task.UploadComunicationError = false;
                this._task.OnlineStat = OnlineStatus._Offline;
            }
            else
            {
                int i = 0;
                while (i < 5) {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);   // ms
                    i += 1;
                }

                // Success without the menu flag moves to _OfflineToOnlineDuring. With the menu
                // flag, an open port is closed whatever the online state is. This handler changes
                // no per-device source flags.
                if (this.MenuFlg == false)
                {
                    // 取消しや受信中断でない場合は
                    this._task.OnlineStat = OnlineStatus._OfflineToOnlineDuring;
                }
                else
                {
                    if (this._task.QMCCom != null && this._task.ComPortOpen == true)
                    {
                        this._task.QMCCom.PortClose();
                        this._task.ComPortOpen = false;
                    }
                }
            }

            //addman_20100318
            this._readThread.OnComplete -= new System.EventHandler(this._readThread_OnComplete);
            // Nulling the field ends the transfer for tmRefresh_Tick; this handler raises no
            // update-request flags.
            this._readThread = null;
        }
        #endregion
    }
}

/*
 * Searches the serial ports for a connected device by trying every combination of port, device
 * number, speed, parity and stop bits until one gives a reply. The search runs on the UI thread
 * when Search is clicked. Each candidate is written into _task.OCK.Com, shown through ScreenUpdate
 * and applied through the task manager; then the QMC port is reopened and a type-check code is
 * read. The first reply that ComErrMk accepts ends the search: a known PRS number sets the USB and
 * MT flags and closes with OK, and any other number closes with Cancel. The Cancel button or any
 * close sets _bCancelFlag, which stops the loop before the next attempt.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

namespace DORBETEC
{
    /// <summary>
    /// COM自動検索フォーム
    /// </summary>
    public class formComAutoSearch : System.Windows.Forms.Form
    {
        /// <summary>
        /// Task manager shared with the caller; it holds the OCK settings and the QMC port, decides
        /// which ports are searched, and receives the USB and MT flags the search finds.
        /// </summary>
        private TaskMgr _task = null;   // taskMgr
        /// <summary>
        /// Set by Cancel or by any close and cleared by Search; CommunicationSearch checks it
        /// before each attempt, so a click handled during Application.DoEvents stops the loop.
        /// </summary>
        private bool _bCancelFlag = false;  // キャンセルボタンフラグ

        #region"コンポーネント"
        /// <summary>
        /// Disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //Control overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if ((disposing)) {
                if ((components != null)) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        internal System.Windows.Forms.Button Cmd_Cancel;
        internal System.Windows.Forms.Label Lbl_Protocol;
        internal System.Windows.Forms.Label Lbl_Stopbit;
        internal System.Windows.Forms.Label Lbl_Parity;
        internal System.Windows.Forms.Label Lbl_No;
        internal System.Windows.Forms.Label Lbl_Speed;
        internal System.Windows.Forms.Label Lbl_Port;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button btnSearch;

        /// <summary>
        /// Builds a fixed-size window: six bordered labels in one row show the candidate settings,
        /// two large labels show the wait message, and the Search and Cancel buttons are wired to
        /// their handlers. FormClosing is hooked so that every close sets the cancel flag, and
        /// MinimumSize equals MaximumSize so the window cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formComAutoSearch));
            this.Cmd_Cancel = new System.Windows.Forms.Button();
            this.Lbl_Protocol = new System.Windows.Forms.Label();
            this.Lbl_Stopbit = new System.Windows.Forms.Label();
            this.Lbl_Parity = new System.Windows.Forms.Label();
            this.Lbl_No = new System.Windows.Forms.Label();
            this.Lbl_Speed = new System.Windows.Forms.Label();
            this.Lbl_Port = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // Cmd_Cancel
            //
            this.Cmd_Cancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Cmd_Cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Cmd_Cancel.Location = new System.Drawing.Point(227, 150);
            this.Cmd_Cancel.Name = "Cmd_Cancel";
            this.Cmd_Cancel.Size = new System.Drawing.Size(114, 28);
            this.Cmd_Cancel.TabIndex = 21;
            this.Cmd_Cancel.Text = "Cancel";
            this.Cmd_Cancel.UseVisualStyleBackColor = true;
            this.Cmd_Cancel.Click += new System.EventHandler(this.Cmd_Cancel_Click_1);
            //
            // Lbl_Protocol
            //
            this.Lbl_Protocol.BackColor = System.Drawing.Color.White;
            this.Lbl_Protocol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Lbl_Protocol.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.Lbl_Protocol.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Lbl_Protocol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Lbl_Protocol.Location = new System.Drawing.Point(312, 106);
            this.Lbl_Protocol.Name = "Lbl_Protocol";
            this.Lbl_Protocol.Size = new System.Drawing.Size(83, 21);
            this.Lbl_Protocol.TabIndex = 20;
            this.Lbl_Protocol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Lbl_Stopbit
            //
            this.Lbl_Stopbit.BackColor = System.Drawing.Color.White;
            this.Lbl_Stopbit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Lbl_Stopbit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.Lbl_Stopbit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Lbl_Stopbit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Lbl_Stopbit.Location = new System.Drawing.Point(276, 106);
            this.Lbl_Stopbit.Name = "Lbl_Stopbit";
            this.Lbl_Stopbit.Size = new System.Drawing.Size(30, 21);
            this.Lbl_Stopbit.TabIndex = 19;
            this.Lbl_Stopbit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Lbl_Parity
            //
            this.Lbl_Parity.BackColor = System.Drawing.Color.White;
            this.Lbl_Parity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Lbl_Parity.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.Lbl_Parity.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Lbl_Parity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Lbl_Parity.Location = new System.Drawing.Point(204, 106);
            this.Lbl_Parity.Name = "Lbl_Parity";
            this.Lbl_Parity.Size = new System.Drawing.Size(64, 21);
            this.Lbl_Parity.TabIndex = 17;
            this.Lbl_Parity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Lbl_No
            //
            this.Lbl_No.BackColor = System.Drawing.Color.White;
            this.Lbl_No.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Lbl_No.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.Lbl_No.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Lbl_No.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Lbl_No.Location = new System.Drawing.Point(159, 106);
            this.Lbl_No.Name = "Lbl_No";
            this.Lbl_No.Size = new System.Drawing.Size(36, 21);
            this.Lbl_No.TabIndex = 16;
            this.Lbl_No.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Lbl_Speed
            //
            this.Lbl_Speed.BackColor = System.Drawing.Color.White;
            this.Lbl_Speed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Lbl_Speed.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.Lbl_Speed.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Lbl_Speed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Lbl_Speed.Location = new System.Drawing.Point(89, 106);
            this.Lbl_Speed.Name = "Lbl_Speed";
            this.Lbl_Speed.Size = new System.Drawing.Size(61, 21);
            this.Lbl_Speed.TabIndex = 15;
            this.Lbl_Speed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Lbl_Port
            //
            this.Lbl_Port.BackColor = System.Drawing.Color.White;
            this.Lbl_Port.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Lbl_Port.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.Lbl_Port.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Lbl_Port.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Lbl_Port.Location = new System.Drawing.Point(25, 106);
            this.Lbl_Port.Name = "Lbl_Port";
            this.Lbl_Port.Size = new System.Drawing.Size(56, 21);
            this.Lbl_Port.TabIndex = 14;
            this.Lbl_Port.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label2
            //
            this.Label2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 15.75F);
            this.Label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label2.Location = new System.Drawing.Point(21, 58);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(383, 24);
            this.Label2.TabIndex = 13;
            this.Label2.Text = "Searching Communication conditions now.";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // Label1
            //
            this.Label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 18F);
            this.Label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label1.Location = new System.Drawing.Point(35, 16);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(359, 24);
            this.Label1.TabIndex = 12;
            this.Label1.Text = "Please wait a moment.";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnSearch
            //
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch.Location = new System.Drawing.Point(93, 149);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(114, 28);
            this.btnSearch.TabIndex = 22;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            //
            // formComAutoSearch
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(186, 215, 166);
            this.ClientSize = new System.Drawing.Size(433, 197);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.Cmd_Cancel);
            this.Controls.Add(this.Lbl_Protocol);
            this.Controls.Add(this.Lbl_Stopbit);
            this.Controls.Add(this.Lbl_Parity);
            this.Controls.Add(this.Lbl_No);
            this.Controls.Add(this.Lbl_Speed);
            this.Controls.Add(this.Lbl_Port);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(449, 236);
            this.MinimumSize = new System.Drawing.Size(449, 236);
            this.Name = "formComAutoSearch";
            this.Text = "formComAutoSearch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formComAutoSearch_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// キャンセルフラグを取得します
        /// </summary>
        public bool CancelFlag
        {
            // Read by the caller after the window ends; because FormClosing sets the flag, it
            // reads true after any close.
            get { return _bCancelFlag; }
        }

        /// <summary>
        /// 多重化対応
        /// （設定画面の言語リソースを初期化します）
        /// </summary>
        private void InitLang_formComAutoSearch()
        {
            // Must run after InitializeComponent, because the controls it relabels exist only from
            // then on.
            this.Text      = Properties.Resources.ReadDisp_000_formReadDisp;
            Label1.Text    = Properties.Resources.Subdisp_Searchportparameter_lbl1;
            Label2.Text    = Properties.Resources.Subdisp_Searchportparameter_lbl2;
            Cmd_Cancel.Text = Properties.Resources.SubDisp_TRS_001_btnEND;
            btnSearch.Text = Properties.Resources.Subdisp_Searchportparameter_btn1;
        }

        /// <summary>
        /// Only stores the task; no search starts until Search is clicked.
        /// </summary>
        public formComAutoSearch(TaskMgr task)
        {
            InitializeComponent();
            InitLang_formComAutoSearch();
            _task = task;
            _bCancelFlag = false;
        }

        /// <summary>
        /// 検索
        /// </summary>
        public void CommunicationSearch()
        {
            // These two values stay the same for every combination and are passed to LoadComSet
            // with each candidate.
            _task.OCK.Com.TimeOut = 100;        // タイムアウト時間
            _task.OCK.Com.Sendwait = 0;          // 送信ウエイト

            // Holds the last RWcomm reply, which ComErrMk then judges.
            string szresu = string.Empty;   // 戻り値
            bool blRet = false;             // オープン結果

            // 利用可能なポートを取得
            string[] allPorts = System.IO.Ports.SerialPort.GetPortNames();

            // デバイスに接続しているポートの数だけ試行するループ
            for (int portCnt = 0; portCnt < allPorts.Length; portCnt++) {
                // 対象のポートかチェックし、対象じゃないときは次のポートへ
                if (_task.ComHandleChk(allPorts[portCnt]) == true) {
                    // ポート番号
                    _task.OCK.Com.Port = allPorts[portCnt];

                    // オーケック用とQMC用は同じポートにすること
                    _task.QMCCom.Port = _task.OCK.Com.Port;

                    // ポートクローズ
                    _task.QMCCom.PortClose();

                    // ポートオープン
                    blRet = _task.QMCCom.PortOpen();
                    // This first open only screens the port: if QMCCom cannot open it, no settings
                    // are tried on it, and ComPortOpen records the failure.
                    if (blRet == true) {
                        _task.ComPortOpen = true;
                    }
                    else {
                        _task.ComPortOpen = false;
                        continue;   // 次のポートへ
                    }

                    // 所属プロトコル取得
                    short wCurProtocol = (short)Const.PROTOCOL_MODEL.MODBUS_RTU;

                    // オーケック以外
                    if (wCurProtocol == (short)Const.PROTOCOL_MODEL.OTHER) {
                        continue;
                    }
                    // オーケック
                    _task.OCK.Com.Protocol = wCurProtocol;

                    // 機器No
                    for (int bNo = (int)Flag.YES; bNo <= 16; bNo++) {
                        // Under MODBUS RTU or ASCII, device number 0 is skipped, so for these
                        // protocols the numbers tried are 1 to 16.
                        if ((wCurProtocol == (short)Const.PROTOCOL_MODEL.MODBUS_RTU || wCurProtocol == (short)Const.PROTOCOL_MODEL.MODBUS_ASCII) && bNo == 0) {
                            continue;
                        }
                        // The device number is the outer loop, so each number gets all 24 line
                        // settings (4 speeds × 3 parities × 2 stop bits). For example, number 1
                        // tries 9600/8 even/1, then 9600/8 even/2, and so on through 57600/8
                        // none/2 before number 2 starts.
                        _task.OCK.ConnectNo = bNo;

                        // 通信速度
                        for (int bSpeed = 0; bSpeed < 4; bSpeed++) {
                            switch (bSpeed) {
                                case 0:
                                    _task.OCK.Com.Speed = "9600";
                                    break;

                                case 1:
                                    _task.OCK.Com.Speed = "19200";
                                    break;

                                case 2:
                                    _task.OCK.Com.Speed = "38400";
                                    break;

                                case 3:
                                    _task.OCK.Com.Speed = "57600";
                                    break;

                                default:
                                    break;
                            }

                            // パリティ
                            for (int bParity = 0; bParity < 3; bParity++) {
                                switch (bParity) {
                                    case 0:
                                        // Data bits stay "8" in every branch; only parity changes,
                                        // which keeps each case within the three texts
                                        // ScreenUpdate can show.
                                        _task.OCK.Com.Databit = "8";
                                        _task.OCK.Com.Parity = System.IO.Ports.Parity.Even;
                                        break;

                                    case 1:
                                        _task.OCK.Com.Databit = "8";
                                        _task.OCK.Com.Parity = System.IO.Ports.Parity.Odd;
                                        break;

                                    case 2:
                                        _task.OCK.Com.Databit = "8";
                                        _task.OCK.Com.Parity = System.IO.Ports.Parity.None;
                                        break;
                                    default:
                                        _task.OCK.Com.Databit = "8";
                                        _task.OCK.Com.Parity = System.IO.Ports.Parity.Even;
                                        break;
                                }

                                // ストップビット
                                for (int bStopbit = 0; bStopbit < 2; bStopbit++) {
                                    switch (bStopbit) {
                                        case 0:
                                            _task.OCK.Com.Stopbit = System.IO.Ports.StopBits.One;
                                            break;

                                        case 1:
                                            _task.OCK.Com.Stopbit = System.IO.Ports.StopBits.Two;
                                            break;
                                        default:
                                            _task.OCK.Com.Stopbit = System.IO.Ports.StopBits.One;
                                            break;
                                    }

                                    // Checked once per combination, before anything is loaded or
                                    // sent. Search is enabled again before returning.
                                    if (_bCancelFlag == true) {
                                        btnSearch.Enabled = true;
                                        return;
                                    }

                                    // 画面更新
                                    ScreenUpdate();

                                    // 通信条件
                                    _task.Protocol_Update(false);

                                    // Protocol_Update and LoadComSet hand the candidate to the
                                    // task manager; whether the exchange is then tried depends on
                                    // ComPortHandle.
                                    _task.LoadComSet(_task.OCK.Com.Protocol, _task.OCK.Com.Port,
                                        _task.OCK.Com.Speed, _task.OCK.Com.Parity, _task.OCK.Com.Databit,
                                        _task.OCK.Com.Stopbit, _task.OCK.Com.TimeOut, _task.OCK.Com.Sendwait);

                                    // オーケックの通信ハンドル
                                    if (_task.ComPortHandle == true) {
                                        // DoEvents lets Cancel clicks and repaints be handled
                                        // while the search blocks the UI thread; the short sleep
                                        // comes before the port is reopened.
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(5);

                                        //---|ここからQMC通信

                                        // ポートクローズ
                                        _task.QMCCom.PortClose();

                                        // ポートオープン
                                        blRet = _task.QMCCom.PortOpen();
                                        // The port is closed and reopened for each combination
                                        // after LoadComSet; if it fails to open, only this
                                        // combination is skipped.
                                        if (blRet == true) {
                                            _task.ComPortOpen = true;
                                        }
                                        else {
                                            _task.ComPortOpen = false;
                                            continue;   // 次の条件へ
                                        }

                                        // Both buffers are cleared so that bytes left from an
                                        // earlier attempt are not read as this reply.
                                        _task.QMCCom.RecvBufClear();
                                        _task.QMCCom.SendBufClear();
                                        _task.QMCCom.EventsCheck = false;

                                        // タイプチェックコード読込
                                        ushort wCode = (ushort)Const.QMCCodeReadData.PRS_NO;
                                        // The address comes from GetEqAddr for the current device
                                        // number, upper-cased, and the codes come from
                                        // OCK.Protocol. Any exception from RWcomm counts as no
                                        // answer and moves on to the next combination.
                                        try {
                                            szresu = _task.QMCCom.RWcomm(_task.GetEqAddr(_task.OCK.ConnectNo).ToUpper(), _task.OCK.Protocol.SubCode,
                                                _task.OCK.Protocol.ReadCode, "0000", "", (short)Const.BLOCK_TYPE, _task.OCK.Protocol.Datanum, _task.OCK.Protocol.Bytenum);

                                        }
                                        catch (System.Exception e) {
                                            continue;   // 次の条件へ
                                        }

                                        // Only a reply that ComErrMk accepts as _OK is
                                        // inspected. Any other result falls through to the next
                                        // combination.
                                        Ecst Ret = _task.ComErrMk(_task.OCK.ConnectNo, szresu);
                                        if (Ret == Ecst._OK) {
                                            string szKey = Common.GetDicKey(
                                                wCode,
                                                0,
                                                (short)Const.BLOCK_TYPE
                                            );
                                            // The data field of the reply is converted from hex
                                            // and stored in DataRD under the key built from wCode,
                                            // 0 and BLOCK_TYPE, so the type code is available
                                            // after the window closes.
                                            _task.DataRD[szKey] = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, (short)Const.BLOCK_TYPE));

                                            // Four PRS numbers count as a supported device. USBFlg
                                            // is set for the two USB variants and QMC1MTTypeFlag
                                            // for the two MT variants; for example,
                                            // QMCPRSNo_MT_USB sets both flags and QMCPRSNo sets
                                            // neither.
                                            if (_task.DataRD[szKey] == _task.QMCPRSNo || _task.DataRD[szKey] == _task.QMCPRSNo_USB
                                                || _task.DataRD[szKey] == _task.QMCPRSNo_MT || _task.DataRD[szKey] == _task.QMCPRSNo_MT_USB) {
                                                // USBタイプ有無
                                                if (_task.DataRD[szKey] == _task.QMCPRSNo_USB || _task.DataRD[szKey] == _task.QMCPRSNo_MT_USB) {
                                                    // USB あり
                                                    _task.USBFlg = true;
                                                }
                                                else {
                                                    // USB なし
                                                    _task.USBFlg = false;
                                                }
                                                // MTタイプ有無
                                                if (_task.DataRD[szKey] == _task.QMCPRSNo_MT || _task.DataRD[szKey] == _task.QMCPRSNo_MT_USB) {
                                                    _task.QMC1MTTypeFlag = true;
                                                }
                                                else {
                                                    _task.QMC1MTTypeFlag = false;
                                                }

                                                // 正常な形式が選択された場合
                                                if (_task.QMC1MTTypeFlag == true) {
                                                    // Only the message text depends on the MT flag; both
                                                    // branches go on to close with OK.
                                                    MessageBox.Show(Properties.Resources.msg152_1,
                                                        Properties.Resources.msg000, MessageBoxButtons.OK);
                                                }
                                                else {
                                                    MessageBox.Show(Properties.Resources.msg152,
                                                        Properties.Resources.msg000, MessageBoxButtons.OK);
                                                }

                                                // The QMC port is closed and ComPortOpen cleared
                                                // before the window ends with OK.
                                                if (_task.QMCCom != null && _task.ComPortOpen == true) {
                                                    _task.QMCCom.PortClose();
                                                    _task.ComPortOpen = false;
                                                }
                                                DialogResult = DialogResult.OK;
                                                Close();
                                                return; // 終了
                                            }
                                            else {
                                                // Any other accepted reply ends the search at once
                                                // with Cancel; the remaining combinations are not
                                                // tried.
                                                MessageBox.Show(Properties.Resources.msg160,
                                                    Properties.Resources.msg000, MessageBoxButtons.OK);

                                                DialogResult = DialogResult.Cancel;
                                                Close();
                                                return; // 終了
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached when no port is listed, or when every port and combination was tried without
            // an accepted reply; a cancel returns earlier, without this warning.
            string szMsg = string.Format(Properties.Resources.msg151);
            MessageBox.Show(szMsg, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 画面の表示を更新する
        /// </summary>
        public void ScreenUpdate()
        {
            // The protocol label is fixed text. The parity and stop-bit labels change only for the
            // values the search sets; otherwise they keep their previous text. Refresh repaints at
            // once, because the search holds the message loop.
            Lbl_Protocol.Text = "MODBUS RTU";
            Lbl_Port.Text = _task.OCK.Com.Port;
            Lbl_Speed.Text = _task.OCK.Com.Speed;
            if (_task.OCK.Com.Parity == Parity.None && _task.OCK.Com.Databit == "8") {
                Lbl_Parity.Text = "8 none";
            }
            if (_task.OCK.Com.Parity == Parity.Even && _task.OCK.Com.Databit == "8") {
                Lbl_Parity.Text = "8 even";
            }
            if (_task.OCK.Com.Parity == Parity.Odd && _task.OCK.Com.Databit == "8") {
                Lbl_Parity.Text = "8 odd";
            }
            if (_task.OCK.Com.Stopbit == StopBits.One) {
                Lbl_Stopbit.Text = "1";
            }
            if (_task.OCK.Com.Stopbit == StopBits.Two) {
                Lbl_Stopbit.Text = "2";
            }
            Lbl_No.Text = _task.OCK.ConnectNo.ToString();
            this.Refresh();
        }

        /// <summary>
        /// 画面を表示する
        /// </summary>
        public void ShowScreen()
        {
            // Shows the form modeless and repaints it at once.
            this.BringToFront();
            this.Show();
            this.Refresh();
        }

        /// <summary>
        /// 画面を閉じる
        /// </summary>
        public void CloseScreen()
        {
            // Pumps messages and sleeps 50 × 10 ms, at least about half a second, before closing,
            // so pending paints and input are handled first.
            for (int i = 0; i < 50 ; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            Close();
        }
        #region"画面イベント"
        private void Cmd_Cancel_Click_1(object sender, System.EventArgs e)
        {
            // The flag is set before Close; FormClosing then sets it again.
            _bCancelFlag = true;
            Close();
        }

        private void formComAutoSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including the Close calls inside CommunicationSearch after
            // a result.
            _bCancelFlag = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Disabled for the whole search so that a click handled during DoEvents cannot start a
            // nested search; the flag is cleared so that an earlier cancel does not stop this run.
            btnSearch.Enabled = false;
            _bCancelFlag = false;
            CommunicationSearch();
        }
        #endregion
    }
}

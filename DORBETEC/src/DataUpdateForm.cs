/** **************************************************************** *\
     System   : スワットウェアV205
     File Name: DataUpdateForm.cs
     Summary  : QMCシリーズ アップデートソフト
     Date     : XX.XX.20XX
\*************************************************************** **/

/* -------------------
 * ヘッダファイル読込
 * ------------------- */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace DORBETEC
{
    /// <summary>
    /// <para>関 数 名 : DataUpdateForm</para>
    /// <para>関数ｸﾗｽ : QMC1-Cx_Updateのフォームクラス</para>
    /// <para>機    能 : QMC1-Cx_Updateを使うために必要なデータを表示する。</para>
    /// <para>補    足 : なし</para>
    /// <para>引    数 : なし</para>
    /// <para>返 り 値 : なし</para>
    /// </summary>
    public partial class DataUpdateForm : Form
    {
        #region [定数定義]

        /// <summary>
        /// Serves as the result code of every step method and, through its integer value, as the
        /// index into ErrComment. The members must stay in step with that array: 24 members for 24
        /// entries, from NoError at 0 to ReadNonresponse at 23. Adding or reordering a member
        /// shifts every message OutputMsgBox prints.
        /// </summary>
        private enum Err : int
        {
            NoError = 0,
            Write_Complete,
            Hex_File_Read_OK,
            Hex_File_Read_err,
            Port_Open_Disable,
            No_Response,
            PRS_No_Disable,
            Reset_Disable,
            Flash_Clear_Disable,
            Flash_Write_Disable,
            Checksum_Write_Disable,
            /// <summary>
            /// UpdateStartGouzuSend and UpdateSumSend return this when DataUpdate_ComErrMk reports
            /// Ecst._ReSendRequest; ComStart passes it straight to OutputMsgBox and does not
            /// resend.
            /// </summary>
            GouzuSend_ReSendRequest,
            DataSend_ErrorEnd,
            DataSend_OK,
            DataSend_Erasing,
            DataSend_Writing,
            DataSend_Error,
            CheckSumSend_OK,
            CheckSumSend_Error,
            CheckSumSend_ReceiveByteNo_Error,
            Hex_File_NoExist,
            ControlProhibi_Error,
            Error,
            /// <summary>
            /// The last entry, at index 23. VersionCheck returns it when QMC1VersionChk answers 3,
            /// and ComStart records it as _VersionReadStepNonResponse.
            /// </summary>
            ReadNonresponse
        }

        /// <summary>
        /// Index into ShowMesBox for the dialog OutputMsgBox shows at the end of a run; the three
        /// values match the three array entries.
        /// </summary>
        private enum MBox : int
        {
            Complete = 0,
            Failure,
            Failure_NeedCheck,
        }

        /// <summary>
        /// Outcome of the checksum reply, which UpdateSumSend decodes from two characters of the
        /// reply: "00" gives OK_End, "01" Sum_Error, "02" ReceiveByteNo_Error and anything else
        /// Other_Error. A reply shorter than six characters is also filed as ReceiveByteNo_Error.
        /// </summary>
        private enum CheckSumSend_ReplyStatus : int
        {
            OK_End = 0,
            Sum_Error,
            ReceiveByteNo_Error,
            Other_Error
        }

        private enum DataSend_ReplyStatus : int
        {
            Erasing = 0,
            Writing,
            Error,
            OK
        }

        /// <summary>
        /// Records the step at which the last write run stopped, and the order of the values
        /// matters. ComStart and OutputMsgBox compare with &gt;= against
        /// _UpdateStartGozuSendStepError. Every value from there down, including _SeiGyoKinsiError
        /// and the reset and version steps, therefore counts as a failure after the start command
        /// was sent.
        /// </summary>
        private enum WriteErrorStep : int
        {
            _NoError = 0,
            _PortOpenStepError,
            _PRSReadStepError,
            _GoToBootModeStepError,
            /// <summary>
            /// Threshold value. A retry after a failure at this step or any later one skips port
            /// opening and the control-prohibit write, and the failure dialog uses ShowMesBox[2]
            /// instead of ShowMesBox[1].
            /// </summary>
            _UpdateStartGozuSendStepError,
            _WriteDataStepError,
            _WriteEndCheckSumStepError,
            _SeiGyoKinsiError,
            _WriteEndResetStepError,
            _VersionReadStepError,
            _VersionReadStepNonResponse,
        }

        #endregion [定数定義]

        #region [列挙型定義]
        #endregion [列挙型定義]

        #region [構造体定義]
        #endregion [構造体定義]

        #region [変数宣言]

        /* ---------------------
         * パブリック変数(form1)
         * --------------------- */
        public string[] strListPorts_SoftStart;
        public string[] strListPorts_BootBefore;
        public string[] strListPorts_BootAfter;
        public string[] strListPorts_DataClearBefore;

        /// <summary>
        /// The whole update file as uppercase hex text, two characters per byte, built by Analys.
        /// Write_Click sizes the progress bar from its length and UpdateDataWrite cuts it into
        /// frames, so both need it filled first.
        /// </summary>
        public string BinDataStr;
        public HexFileParser Hex = new HexFileParser();

        /* ---------------------
         * プライベート変数(form1)
         * --------------------- */
        private TaskMgr _task;
        /// <summary>
        /// Thread running Analys. SetWriteFile and SetWriteFile_MT abort it when ReadNow shows a
        /// parse still running, before they start a new one.
        /// </summary>
        private Thread HexFileAnalize;
        /// <summary>
        /// True while Analys is between its start and its finally block.
        /// </summary>
        private bool ReadNow;

        /// <summary>
        /// Sum of every data byte sent by UpdateDataWrite, reset at its start. UpdateSumSend keeps
        /// only the low 8 bits, so it must run after UpdateDataWrite in the same run and before any
        /// new transfer.
        /// </summary>
        private uint checkSum;
        /// <summary>
        /// UpdateSumSend writes this from the loader's reply and ComStart's switch reads it.
        /// UpdateSumSend returns NoError whenever the exchange itself succeeded, whatever the reply
        /// said, so this field carries the real outcome.
        /// </summary>
        private CheckSumSend_ReplyStatus SumSend_ReplySts;
        /// <summary>
        /// Bytes per data frame. Each frame takes SendByteLens * 2 = 256 hex characters of
        /// BinDataStr, and the same product sets the number of frames counted into the progress bar
        /// maximum.
        /// </summary>
        private int SendByteLens = 128;


        /// <summary>
        /// Dialog texts indexed by MBox: 0 on completion, 1 on failure, and 2 for failures recorded
        /// at or after the start-command step. Entry 2 is built from two resources joined by a
        /// newline.
        /// </summary>
        private string[] ShowMesBox = new string[]
        {
            Properties.Resources.DataUpdate_ShowMesBox_00,
            Properties.Resources.DataUpdate_ShowMesBox_01,
            Properties.Resources.DataUpdate_ShowMesBox_02 + "\n" + Properties.Resources.DataUpdate_ShowMesBox_03,
        };

        /// <summary>
        /// A ten-slot placeholder. MainForm_Load replaces it with a twelve-entry array, so index
        /// 11, used for the version step, exists only after the form has loaded.
        /// </summary>
        private string[] nowMessage = new string[10];
        /// <summary>
        /// OK suffix used by Message_OK_English; it has two leading tabs where nowMessage[0] has
        /// three.
        /// </summary>
        private string nowMessage_English = "\t\tOK\r\n";
        /// <summary>
        /// Line appended by Message_Error, both when the control-prohibit write fails and when
        /// DataClear fails.
        /// </summary>
        private string nowMessage_ControlOffError = "\t\t" + Properties.Resources.DataUpdate_ErrControlOff + "\r\n";
        /// <summary>
        /// Line appended by ErrorDisplay; it reuses the resource text of ErrComment[22], the
        /// Err.Error entry.
        /// </summary>
        private string nowMessage_Error = "\t\t" + Properties.Resources.DataUpdate_ErrComment_22 + "\r\n";
        /// <summary>
        /// Messages indexed by (int)Err, so the entry count and order must match the Err enum.
        /// OutputMsgBox, Message_Nonresponse, SetWriteFile and Analys all index it by enum value.
        /// Entry 1, the completion text, ends with an extra blank line.
        /// </summary>
        private string[] ErrComment = new string[]
        {
            Properties.Resources.DataUpdate_ErrComment_00 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_01 + "\r\n\r\n",
            Properties.Resources.DataUpdate_ErrComment_02 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_03 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_04 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_05 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_06 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_07 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_08 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_09 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_10 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_11 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_12 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_13 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_14 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_15 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_16 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_17 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_18 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_19 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_20 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_21 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_22 + "\r\n",
            Properties.Resources.DataUpdate_ErrComment_23 + "\r\n",
        };

        /// <summary>
        /// Result of the last file load, set by SetWriteFile or Analys. VerUpbtn_Click reads it
        /// only after ReadFileEndFlag turns true, to decide whether WriteBtn is enabled.
        /// </summary>
        private bool ReadFileOKFlag = false;
        /// <summary>
        /// Cleared before a load and set on every exit path of SetWriteFile, SetWriteFile_MT and
        /// Analys. The waiting loops in VerUpbtn_Click and RereadDatFile spin until it is true.
        /// </summary>
        private bool ReadFileEndFlag = false;
        #endregion [変数宣言]
        private bool _bEndFlag;
        /// <summary>
        /// Write-only property that stores into _bEndFlag.
        /// </summary>
        public bool EndFlag
        {
            set { _bEndFlag = value; }
        }

        OpenFileDialog ofd = new OpenFileDialog();

        /// <summary>
        /// Full path of the update file. SetWriteFile or SetWriteFile_MT sets it before the Analys
        /// thread starts, since Analys reads it and takes no other input.
        /// </summary>
        string WriteFileName;
        /// <summary>
        /// Only a successful Analys run sets this true; Write_Click does nothing while it is false.
        /// </summary>
        private bool FileLord = false;

        /// <summary>
        /// True from the start of ComStart until OutputMsgBox or OutputMsgBox_DifferenceQMCType
        /// ends the run. It blocks a second write in Write_Click and makes FormMain_FormClosing
        /// cancel the close.
        /// </summary>
        private bool WritingFlg = false;
        /// <summary>
        /// ComStart sets this and nothing in this file clears it. From the second click on,
        /// Write_Click therefore aborts the previous write thread before starting a new one.
        /// </summary>
        private bool WriteNow = false;
        /// <summary>
        /// Running progress count shared by ComStart and UpdateDataWrite. Step increments of 10 or
        /// 20 and one count per data frame all add to it, and Write_Click resets it to 0.
        /// </summary>
        private int progress_value = 0;
        /// <summary>
        /// Device firmware version as hex text, compared through API.ConvHexToInt. It comes from
        /// the constructor, is refreshed from _task.RD_QMCVER_number_text after a successful read,
        /// and is set to null when a read fails.
        /// </summary>
        private string _QMC1Version;

        /// <summary>
        /// Whether the firmware version could be read. The constructor sets it and VerUpbtn_Click
        /// sets it again; ComStart requires it before doing the control-prohibit write.
        /// </summary>
        private bool QMC1VerDispFlgFW;
        /// <summary>
        /// Re-entry guard for VerUpbtn_Click, whose DoEvents wait loop can dispatch a second click
        /// on the same button.
        /// </summary>
        private bool VerUpBtnBusyFlg = false;


        #region [コンストラク]

        /// <summary>
        /// <para>関 数 名 : DataUpdateForm</para>
        /// <para>機    能 : フォーム起動時の初期化処理を実行する</para>
        /// <para>注    意 : </para>
        /// <para>注    記 : </para>
        /// <para>引    数 : TaskMgr task, string szQMC1Version, bool VerDispFlgFW</para>
        /// <para>返 り 値 : なし</para>
        /// <para>備    考 : </para>
        /// </summary>
        public DataUpdateForm(TaskMgr task, string szQMC1Version, bool VerDispFlgFW)
        {
            // The controls must exist before InitLang_DataUpdateForm assigns their texts. Device
            // access waits for the Load event, so the constructor only stores its arguments.
            InitializeComponent();
            InitLang_DataUpdateForm();

            _task = task;
            _QMC1Version = szQMC1Version;
            QMC1VerDispFlgFW = VerDispFlgFW;

        }

        /// <summary>
        /// Replaces the designer's fixed texts with resource strings, so the captions follow the UI
        /// culture; both version labels share DataUpdate_form_09.
        /// </summary>
        private void InitLang_DataUpdateForm()
        {
            this.Text = Properties.Resources.DataUpdate_form_00;
            Restart.Text = Properties.Resources.DataUpdate_form_03_Restart;
            WriteBtn.Text = Properties.Resources.DataUpdate_form_04_WriteBtn;

            grbNowVer.Text = Properties.Resources.DataUpdate_form_08;
            lblNowVer.Text = Properties.Resources.DataUpdate_form_09;

            grbNewVer.Text = Properties.Resources.DataUpdate_form_10;
            lblNewVer.Text = Properties.Resources.DataUpdate_form_09;
            VerUpbtn.Text = Properties.Resources.DataUpdate_form_11;
            FileSavebtn.Text = Properties.Resources.DataUpdate_form_14;

            lblmemo.Text = Properties.Resources.DataUpdate_form_15;
            lblQMCType.Text = Properties.Resources.DataUpdate_form_18;
        }


        #endregion [コンストラク]

        #region [プロパティ]
        #endregion [プロパティ]

        #region [メソッド]

        /// <summary>
        /// <para>関 数 名 : initialProc</para>
        /// <para>機    能 : 書込み開始処理を行う</para>
        /// <para>注    意 : </para>
        /// <para>注    記 : </para>
        /// <para>引    数 : なし</para>
        /// <para>返 り 値 : なし</para>
        /// <para>備    考 : </para>
        /// </summary>
        private void initialProc()
        {
            // Runs first in MainForm_Load. DoEvents and the 100 ms sleep let pending window
            // messages run before the status text is set.
            _task.Live = true;

            System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(100);

            toolstrip.Text = Properties.Resources.DataUpdate_form_13;

            // Snapshot of the serial ports present when the form loads.
            strListPorts_SoftStart = SerialPort.GetPortNames();
            // Starting at _NoError makes the first write of this form run every step, from port
            // opening on.
            ErrorWriteStepNo = WriteErrorStep._NoError;
        }

        /// <summary>
        /// <para>関 数 名 : ComXMLtoDevice</para>
        /// <para>機    能 : 設定ファイルの通信設定値をローダー通信設定へ反映する</para>
        /// <para>注    意 : </para>
        /// <para>注    記 : </para>
        /// <para>引    数 : なし</para>
        /// <para>返 り 値 : なし</para>
        /// <para>備    考 : </para>
        /// </summary>
        private void ComXMLtoDevice()
        {
            /* ---------------------
             * ローダー通信設定値の設定を行う 
             * --------------------- */
            _task.OCK.Com.Port = _task.SystemXML.Paramater.CommPort;
            // Maps the saved protocol name to the loader protocol. Any unrecognised text falls
            // back to Modbus RTU, the same as the explicit "Modbus RTU" case.
            switch (_task.SystemXML.Paramater.CommProtocol)
            {
                case "Talvilio":
                    _task.OCK.Com.Protocol = (int)ECom.ECom_Protocol.Talvilio_protocol;
                    break;
                case "Modbus ASCII":
                    _task.OCK.Com.Protocol = (int)ECom.ECom_Protocol.Modubus_protocol;
                    break;
                case "Modbus RTU":
                    _task.OCK.Com.Protocol = (int)ECom.ECom_Protocol.ModbusRTU_protocol;
                    break;
                default:
                    _task.OCK.Com.Protocol = (int)ECom.ECom_Protocol.ModbusRTU_protocol;
                    break;
            }
            _task.OCK.ConnectNo = _task.SystemXML.Paramater.CommNo;
            _task.OCK.Com.Speed = _task.SystemXML.Paramater.CommSpeed;
            // The setting combines data bits and parity in one string, such as "7 even"; an
            // unknown string gives 8 data bits with even parity.
            switch (_task.SystemXML.Paramater.CommDatabitParity)
            {
                case "8 none":
                    _task.OCK.Com.Parity = Parity.None;
                    _task.OCK.Com.Databit = "8";
                    break;
                case "7 none":
                    _task.OCK.Com.Parity = Parity.None;
                    _task.OCK.Com.Databit = "7";
                    break;
                case "8 even":
                    _task.OCK.Com.Parity = Parity.Even;
                    _task.OCK.Com.Databit = "8";
                    break;
                case "7 even":
                    _task.OCK.Com.Parity = Parity.Even;
                    _task.OCK.Com.Databit = "7";
                    break;
                case "8 odd":
                    _task.OCK.Com.Parity = Parity.Odd;
                    _task.OCK.Com.Databit = "8";
                    break;
                case "7 odd":
                    _task.OCK.Com.Parity = Parity.Odd;
                    _task.OCK.Com.Databit = "7";
                    break;
                default:
                    _task.OCK.Com.Parity = Parity.Even;
                    _task.OCK.Com.Databit = "8";
                    break;
            }
            // Only "1" and "2" change the stop bits; any other text leaves the previous Stopbit
            // value in place.
            switch (_task.SystemXML.Paramater.CommStopbit)
            {
                case "1":
                    _task.OCK.Com.Stopbit = StopBits.One;
                    break;
                case "2":
                    _task.OCK.Com.Stopbit = StopBits.Two;
                    break;
                default:
                    break;
            }
            // Fixed loader timeout and no wait before sending, whatever the settings file holds.
            _task.OCK.Com.TimeOut = 1200;
            _task.OCK.Com.Sendwait = 0;

        }

        /// <summary>
        /// <para>関 数 名 : Write_Click</para>
        /// <para>機    能 : 書き込みボタン押下時の処理</para>
        /// <para>注    意 : </para>
        /// <para>注    記 : </para>
        /// <para>引    数 : なし</para>
        /// <para>返 り 値 : なし</para>
        /// <para>備    考 : </para>
        /// </summary>
        private void Write_Click(object sender, EventArgs e)
        {
            // Runs only after Analys has loaded a file and while no write is active; a click in
            // any other state does nothing.
            if (FileLord == true && WritingFlg == false)
            {
                toolstrip.Text = Properties.Resources.DataUpdate_ToolStriptext_00;
                progress_value = 0;

                NowCounter.Minimum = 0;

                // One count per full 256-character frame, plus 200 for the step increments.
                // Example: a 65,536-byte file gives 131,072 hex characters, and 131,072 / 256 =
                // 512 frames, so the maximum is 712. Every ProgresBarSet value must stay between 0
                // and this maximum.
                NowCounter.Maximum = (BinDataStr.Length / (SendByteLens * 2)) + 200;
                NowCounter.Value = 0;
                NowDataShow.Clear();

                if (WriteNow == true)
                {
                    PortWrriten.Abort();
                }

                /* ---------------------
                 * バックグラウンドでポート書き込みスレッドの開始
                 * --------------------- */
                PortWrriten = new Thread(ComStart);
                // A background thread, so a running write does not keep the process alive.
                // ComStart talks to the UI only through the Invoke-based helpers below.
                PortWrriten.IsBackground = true;

                PortWrriten.Start();

                // These controls stay disabled until OutputMsgBox or
                // OutputMsgBox_DifferenceQMCType re-enables them at the end of the run.
                WriteBtn.Enabled = false;
                Restart.Enabled = false;
                grbNowVer.Enabled = false;
                grbNewVer.Enabled = false;
                grbQMCType.Enabled = false;
                VerUpbtn.Enabled = false;
                FileSavebtn.Enabled = false;
                txbPRS.Enabled = false;
            }
        }

        /// <summary>
        /// Thread running ComStart, kept so the next Write_Click can abort it.
        /// </summary>
        Thread PortWrriten;
        /// <summary>
        /// Step at which the last run failed; it persists between runs of this form. ComStart reads
        /// it to decide where to resume, and OutputMsgBox reads it to pick the dialog text.
        /// </summary>
        WriteErrorStep ErrorWriteStepNo;
        /// <summary>
        /// Runs the whole update on the worker thread in a fixed order: open port, optionally
        /// prohibit control, PRS check, boot mode, start command, data frames, checksum, reset, PRS
        /// check, version check, data clear. Each failure records its step, closes the port and
        /// calls OutputMsgBox, which ends the run. A unit type mismatch ends the run through
        /// OutputMsgBox_DifferenceQMCType instead; every return goes through one of the two.
        /// </summary>
        private void ComStart()
        {
            try
            {
                ushort num = 0;
                ushort edNo = 0;

                String RecDT = "";
                string KmkStr = null;
                string rtYobi;

                int PortNo = (int)_task.OCK.ConnectNo;

                Err Err_Mag;
                Ecst ComErr_Mag;

                WritingFlg = true;
                WriteNow = true;

                // A retry after a failure at or past the start-command step skips port opening and
                // control prohibition. It adds only the 10 that port opening would have added.
                if (ErrorWriteStepNo >= WriteErrorStep._UpdateStartGozuSendStepError)
                {
                    progress_value += 10;
                    ProgresBarSet(progress_value);
                }
                if(ErrorWriteStepNo < WriteErrorStep._UpdateStartGozuSendStepError)
                { 
                    // nowMessage[1] opens the port-opening line, and Message_OK or the failure
                    // path below completes it.
                    AddMessage(nowMessage[1]);

                    /* ---------------------
                     * 選択する通信ポートを開く
                     * --------------------- */
                    if (PortOpen() == false)
                    {
                        // Recorded before OutputMsgBox is called, so the dialog choice reflects
                        // this step.
                        ErrorWriteStepNo = WriteErrorStep._PortOpenStepError;
                        OutputMsgBox(Err.Port_Open_Disable);
                        return;
                    }
                    else
                    {
                        Message_OK();
                    }
                    progress_value += 10;
                    ProgresBarSet(progress_value);

                    /* ---------------------
                     *  制御禁止の状態を確認し、必要ならば全チャンネルの制御を禁止する。
                     * --------------------- */
                    if (QMC1VerDispFlgFW == true && Restart.Visible == false && Restart.Checked == false)
                    {
                        // Control prohibition runs only when the version was readable and the
                        // Restart checkbox is hidden and unchecked. Com_Kmk[220] supplies the item
                        // code, and rtYobi becomes "0001" from format x4 of 1.
                        num = 220;

                        KmkStr = _task.Com_Kmk[(int)num];
                        rtYobi = string.Format("{0:x4}", 1);  //**yobi = "0000" or "0001" or ・・・
                        rtYobi = rtYobi.ToUpper();

                        String strPortNo;
                        strPortNo = _task.GetEqAddr(_task.OCK.ConnectNo);
                        strPortNo = strPortNo.ToUpper();
                        Common.GetDicKey(num, 0, 1);
                        try
                        {
                            // A thrown exception is swallowed; RecDT then stays empty and ComErrMk
                            // judges the empty reply.
                            RecDT = _task.Sendcomm.ReadDT(strPortNo, KmkStr, rtYobi, 3);
                        }
                        catch (Exception)
                        {

                        }

                        ComErr_Mag = _task.ComErrMk(PortNo, RecDT);

                        // The zero writes follow only when the reply has no communication error
                        // and GetNData(null, 1), read as a 16-bit signed number, is nonzero.
                        // Otherwise this step adds no line and no progress.
                        if (ComErr_Mag == 0 && ((Int16)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1))) != 0)
                        {
                            AddMessage(nowMessage[8]);
                            int NCD;
                            PortNo = _task.OCK.ConnectNo;
                            num = 0x0000;           //パラメータブロックNo（偶数）
                            edNo = 4;           //通信プロトコルから見た見かけのブロックNo（偶数・奇数）
                            ushort rtNitemNum = 1;      //NoOfItem（1で固定）
                            string rtNDatas = new string('0', 16 * 4);  //NoOfDatas 16個の「0000」（4:バリアブルでは）
                            string rtNDatas_tmp = "";
                            Ecst Err_Mag2;

                            bool ErrorSts = false;
                            // Writes block numbers 0 to 15 in turn, each with 16 words of "0000"
                            // (64 characters). The loop never stops early, so every block is
                            // attempted, and ErrorSts lets only the first failure be reported.
                            for (ushort j = 0; j < 16; j++)
                            {
                                // Every pass sends the same 16 zero words.
                                rtNDatas_tmp = rtNDatas;
                                NCD = 16;
                                num = j;
                                Err_Mag2 = _task.Sendcomm.OneItemWrite(PortNo, edNo, num, rtNitemNum, NCD, rtNDatas_tmp, false, false, true);
                                if (Err_Mag2 != 0 && ErrorSts == false)
                                {
                                    ErrorSts = true;
                                    // This value sorts after _UpdateStartGozuSendStepError. If the
                                    // run later ends without overwriting it, OutputMsgBox picks
                                    // ShowMesBox[2], and the next run skips port opening and
                                    // control prohibition.
                                    ErrorWriteStepNo = WriteErrorStep._SeiGyoKinsiError;
                                    Message_Error();
                                }
                            }
                            if (ErrorSts == false)
                            {
                                // Picks the OK text by UI language. "ja-JP" cut to two characters
                                // gives "ja" and the three-tab text; any other culture gets the
                                // two-tab English one.
                                string PCLocalLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.Name; // ja-JP
                                PCLocalLanguage = API.Left(PCLocalLanguage, 2);                 // ja
                                if (PCLocalLanguage == "ja")
                                {
                                    Message_OK();
                                }
                                else
                                {
                                    Message_OK_English();
                                }
                                progress_value += 10;
                                ProgresBarSet(progress_value);
                            }
                        }

                    }
                }

                // The normal path. With Restart checked, the else branch below runs instead, which
                // tolerates a silent device at the PRS check.
                if (Restart.Checked == false)
                {
                    /* ---------------------
                     * PRS番号の確認
                     * --------------------- */
                    AddMessage(nowMessage[2]);
                    // A failed check also clears the unit type label, so the label never shows a
                    // type that was not confirmed.
                    Err_Mag = PRSCheck();
                    if (Err_Mag != Err.NoError)
                    {
                        ErrorWriteStepNo = WriteErrorStep._PRSReadStepError;
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                        OutputMsgBox(Err_Mag);
                        UpdateQMCInforText("");  //機種選択表示
                        return;
                    }

                    // The type found at the device must match the type of the loaded file, which
                    // VerUpbtn_Click recorded in ReadedDatFileMTFlg. A multi-point device needs a
                    // multi-point file, and a single-point device a single-point file. A mismatch
                    // ends the run with WriteBtn disabled.
                    if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
                    {
                        UpdateQMCInforText(Properties.Resources.DataUpdate_form_17);    //機種選択表示
                        if (_task.UpdateVerNoStr_MT != null)
                        {
                            UpdateNewVerInforText(_task.UpdateVerNoStr_MT); //バージョン表示追加
                        }
                        else
                        {
                            UpdateNewVerInforText(""); //バージョン表示追加
                        }

                        if (_task.ReadedDatFileMTFlg == false) //BIN読込:多点
                        {
                            OutputMsgBox_DifferenceQMCType();  //商品不一致エラー表示
                            return;
                        }
                    }
                    else                                    //単点：0
                    {
                        UpdateQMCInforText(Properties.Resources.DataUpdate_form_16); //機種選択表示
                        if (_task.UpdateVerNoStr != null)
                        {
                            UpdateNewVerInforText(_task.UpdateVerNoStr); //バージョン表示追加
                        }
                        else
                        {
                            UpdateNewVerInforText(""); //バージョン表示追加
                        }

                        if (_task.ReadedDatFileMTFlg == true) //BIN読込:多点
                        {
                            OutputMsgBox_DifferenceQMCType();  //商品不一致エラー表示
                            return;
                        }
                    }

                    // Reached only after the PRS check succeeded and the types matched; the label
                    // and version text have already been refreshed above.
                    Message_OK();
                    progress_value += 20;
                    ProgresBarSet(progress_value);

                    /* ---------------------
                     * ブートローダ起動モードへ移行
                     * --------------------- */
                    AddMessage(nowMessage[3]);
                    // Sends the PRS number as a single write. The device is then left to restart
                    // into its boot loader, so the QMC port is closed whatever happens next.
                    Err_Mag = UpdateStartRequest();
                    if (Err_Mag != Err.NoError)
                    {
                        ErrorWriteStepNo = WriteErrorStep._GoToBootModeStepError;
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                        OutputMsgBox(Err_Mag);
                        return;
                    }
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;

                    /* ---------------------
                     * ブートローダ起動モードへの移行待ち
                     * --------------------- */
                    Thread.Sleep(15000);
                    // Shown only after the 15 s wait above. With the 3 s sleep below, this step
                    // holds the worker for about 18 s in all.
                    Message_OK();

                    progress_value += 20;
                    ProgresBarSet(progress_value);

                    System.Threading.Thread.Sleep(3000);
                }
                else
                {
                    /* ---------------------
                     * PRS番号の確認
                     * --------------------- */
                    AddMessage(nowMessage[2]);
                    // In the Restart path a No_Response here is accepted: the line is marked
                    // non-responsive, NeedCheckReturnPRSNo is set, and the run jumps straight to
                    // the start command. Any other failure, such as PRS_No_Disable, also falls
                    // through to the start command, with no status line.
                    Err_Mag = PRSCheck();

                    if (Err_Mag == Err.No_Response)
                    {
                        Message_Nonresponse();
                        _task.NeedCheckReturnPRSNo = true;
                    }
                    else if (Err_Mag == Err.NoError)
                    {
                        if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
                        {
                            UpdateQMCInforText(Properties.Resources.DataUpdate_form_17);    //機種選択表示
                            if (_task.UpdateVerNoStr_MT != null)
                            {
                                UpdateNewVerInforText(_task.UpdateVerNoStr_MT); //バージョン表示追加
                            }
                            else
                            {
                                UpdateNewVerInforText(""); //バージョン表示追加
                            }

                            if (_task.ReadedDatFileMTFlg == false) //BIN読込:多点
                            {
                                OutputMsgBox_DifferenceQMCType();  //商品不一致エラー表示
                                return;
                            }
                        }
                        else                                    //単点：0
                        {
                            UpdateQMCInforText(Properties.Resources.DataUpdate_form_16); //機種選択表示
                            if (_task.UpdateVerNoStr != null)
                            {
                                UpdateNewVerInforText(_task.UpdateVerNoStr); //バージョン表示追加
                            }
                            else
                            {
                                UpdateNewVerInforText(""); //バージョン表示追加
                            }

                            if (_task.ReadedDatFileMTFlg == true) //BIN読込:多点
                            {
                                OutputMsgBox_DifferenceQMCType();  //商品不一致エラー表示
                                return;
                            }
                        }

                        Message_OK();
                        progress_value += 20;
                        ProgresBarSet(progress_value);

                        /* ---------------------
                         * FWバージョン確認（失敗はエラーにしない）
                         * --------------------- */
                        AddMessage(nowMessage[11]);
                        // Failure results 0, 1 and unknown codes only append the error line, and
                        // the run goes on; result 3 appends the non-response line and also goes
                        // on. Only a successful read below the minimum version ends the run.
                        switch (_task.Sendcomm.QMC1VersionChk(1))
                        {
                            case 0: //失敗

                                ErrorDisplay();

                                break;

                            case 1: //失敗

                                ErrorDisplay();

                                break;

                            case 2: //成功

                                _QMC1Version = _task.RD_QMCVER_number_text;

                                string VerHex;
                                if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
                                {
                                    VerHex = "0011";
                                }
                                else
                                {
                                    VerHex = "0006";
                                }
                                // Lower bound by unit type, compared as hex values: "0011" for
                                // multi-point and "0006" for single-point. Example: a single-point
                                // version "0005" gives 5 < 6, so msg170 is shown and the run ends
                                // with Err.Error.
                                if (API.ConvHexToInt(_QMC1Version) < API.ConvHexToInt(VerHex))
                                {
                                    string messageText;
                                    string caption;
                                    DialogResult result;
                                    caption = Properties.Resources.msg000;
                                    WriteBtn.Enabled = false;
                                    messageText = Properties.Resources.msg170;
                                    result = System.Windows.Forms.MessageBox.Show(messageText, caption, MessageBoxButtons.OK);

                                    _task.QMCCom.PortClose();
                                    _task.ComPortOpen = false;
                                    OutputMsgBox(Err.Error);
                                    return;
                                }

                                Message_OK();
                                progress_value += 20;
                                ProgresBarSet(progress_value);
                                break;

                            case 3: //無応答
                                Message_Nonresponse();
                                break;

                            default:

                                ErrorDisplay();

                                break;
                        }

                        /* ---------------------
                         * ブートローダ起動モードへの移行
                         * --------------------- */
                        AddMessage(nowMessage[3]);
                        // The same boot-mode request and 18 s of waits as the normal path, run
                        // only when the PRS check in this path returned NoError.
                        Err_Mag = UpdateStartRequest();
                        if (Err_Mag != Err.NoError)
                        {
                            ErrorWriteStepNo = WriteErrorStep._GoToBootModeStepError;
                            _task.QMCCom.PortClose();
                            _task.ComPortOpen = false;
                            OutputMsgBox(Err_Mag);
                            return;
                        }
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;

                        /* ---------------------
                         * ブートローダ起動モードへの移行待ち
                         * --------------------- */
                        Thread.Sleep(15000);
                        Message_OK();

                        progress_value += 20;
                        ProgresBarSet(progress_value);

                        System.Threading.Thread.Sleep(3000);
                    }
                }
                /* ---------------------
                 * アップデート開始コマンド送信
                 * --------------------- */
                AddMessage(nowMessage[4]);
                Err_Mag = Err.No_Response;

                // The port name comes from OCK.Com.Port, and RetryMore false selects the smaller
                // retry count.
                Err_Mag = UpdateStartGouzuSend(_task.OCK.Com.Port, false);

                // When the task flags that the unit type information changed, the labels are
                // refreshed and the type is checked against the loaded file again. This happens
                // before the result of the start command is looked at, so a mismatch ends the run
                // even when the send succeeded.
                if (_task.NeedChangeInforQMCType == true)
                {
                    if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
                    {
                        UpdateQMCInforText(Properties.Resources.DataUpdate_form_17);    //機種選択表示
                        if (_task.UpdateVerNoStr_MT != null)
                        {
                            UpdateNewVerInforText(_task.UpdateVerNoStr_MT); //バージョン表示追加
                        }
                        else
                        {
                            UpdateNewVerInforText(""); //バージョン表示追加
                        }
                    }
                    else                                    //単点：0
                    {
                        UpdateQMCInforText(Properties.Resources.DataUpdate_form_16); //機種選択表示
                        if (_task.UpdateVerNoStr != null)
                        {
                            UpdateNewVerInforText(_task.UpdateVerNoStr); //バージョン表示追加
                        }
                        else
                        {
                            UpdateNewVerInforText(""); //バージョン表示追加
                        }

                    }

                    // Cleared here so the next run skips this refresh unless the flag is set
                    // again.
                    _task.NeedChangeInforQMCType = false;

                    if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
                    {
                        if (_task.ReadedDatFileMTFlg == false) //BIN読込:多点
                        {
                            OutputMsgBox_DifferenceQMCType();  //商品不一致エラー表示
                            return;
                        }
                    }
                    else                                    //単点：0
                    {
                        if (_task.ReadedDatFileMTFlg == true) //BIN読込:多点
                        {
                            OutputMsgBox_DifferenceQMCType();  //商品不一致エラー表示
                            return;
                        }
                    }
                }

                if (Err_Mag != Err.NoError)
                {
                    ErrorWriteStepNo = WriteErrorStep._UpdateStartGozuSendStepError;
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                    OutputMsgBox(Err_Mag);
                    return;
                }
                Message_OK();

                progress_value += 20;
                ProgresBarSet(progress_value);

                /* ---------------------
                 * 書き込みデータ送信
                 * --------------------- */
                AddMessage(nowMessage[5]);
                // Sends the whole of BinDataStr frame by frame; UpdateDataWrite raises the
                // progress by one per frame.
                Err_Mag = UpdateDataWrite();
                if (Err_Mag != Err.NoError)
                {
                    ErrorWriteStepNo = WriteErrorStep._WriteDataStepError;
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                    OutputMsgBox(Err_Mag);
                    return;
                }      

                Message_OK();

                progress_value += 20;
                ProgresBarSet(progress_value);

                /* ---------------------
                 * チェックサム送信
                 * --------------------- */
                AddMessage(nowMessage[6]);
                // A NoError result only means the exchange completed; the switch below judges the
                // reply itself through SumSend_ReplySts.
                Err_Mag = UpdateSumSend();
                if (Err_Mag != Err.NoError)
                {
                    ErrorWriteStepNo = WriteErrorStep._WriteEndCheckSumStepError;
                    OutputMsgBox(Err_Mag);
                    return;
                }

                // Only OK_End continues. Other_Error and any unknown status are reported as
                // CheckSumSend_Error, the same as a checksum mismatch. These exits do not set
                // ErrorWriteStepNo, so its earlier value picks the dialog.
                switch (SumSend_ReplySts)
                {
                    case CheckSumSend_ReplyStatus.OK_End:
                        Err_Mag = Err.CheckSumSend_OK;
                        break;

                    case CheckSumSend_ReplyStatus.Sum_Error:
                        Err_Mag = Err.CheckSumSend_Error;
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                        OutputMsgBox(Err_Mag);
                        return;

                    case CheckSumSend_ReplyStatus.ReceiveByteNo_Error:
                        Err_Mag = Err.CheckSumSend_ReceiveByteNo_Error;
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                        OutputMsgBox(Err_Mag);
                        return;

                    case CheckSumSend_ReplyStatus.Other_Error:
                        Err_Mag = Err.CheckSumSend_Error;
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                        OutputMsgBox(Err_Mag);
                        return;

                    default:
                        Err_Mag = Err.CheckSumSend_Error;
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                        OutputMsgBox(Err_Mag);
                        return;
                }

                Message_OK();

                progress_value += 20;
                ProgresBarSet(progress_value);

                /* ---------------------
                 * リセット
                 * --------------------- */
                AddMessage(nowMessage[10]);
                // Sends the restart code; on success ResetRequest has already closed the QMC port.
                Err_Mag = ResetRequest();
                if (Err_Mag != Err.NoError)
                {
                    ErrorWriteStepNo = WriteErrorStep._WriteEndResetStepError;
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                    OutputMsgBox(Err_Mag);
                    return;
                }

                /* ---------------------
                 * リセットにより、計器は再起動する。
                 * それには、時間がかかるため。
                 * --------------------- */
                Thread.Sleep(10000);
                // Appears only after the 10 s wait for the device to restart.
                Message_OK();

                progress_value += 20;
                ProgresBarSet(progress_value);

                /* ---------------------
                 * PRS番号の確認
                 * --------------------- */
                AddMessage(nowMessage[2]);
                // The same PRS check as at the start, now confirming that the device answers again
                // after the update.
                Err_Mag = PRSCheck();
                if (Err_Mag != Err.NoError)
                {
                    ErrorWriteStepNo = WriteErrorStep._PRSReadStepError;
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                    OutputMsgBox(Err_Mag);
                    return;
                }
                Message_OK();

                progress_value += 20;
                ProgresBarSet(progress_value);

                /* ---------------------
                 * FWバージョン確認
                 * --------------------- */
                AddMessage(nowMessage[11]);
                // VersionCheck accepts only one exact version per unit type, so a device that
                // restarts but still reports an older version fails here.
                Err_Mag = VersionCheck();
                if (Err_Mag != Err.NoError)
                {
                    if (Err_Mag == Err.ReadNonresponse)
                    {
                        ErrorWriteStepNo = WriteErrorStep._VersionReadStepNonResponse;
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                        OutputMsgBox(Err.ReadNonresponse);
                        return;
                    }
                    else
                    {
                        ErrorWriteStepNo = WriteErrorStep._VersionReadStepError;
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                        OutputMsgBox(Err.Error);
                        return;
                    }
                }
                Message_OK();

                progress_value += 20;
                ProgresBarSet(progress_value);

                /* ---------------------
                 * 終了処理
                 * --------------------- */
                ErrorWriteStepNo = WriteErrorStep._NoError;
                // ErrorWriteStepNo is back at _NoError at this point, so the next run starts again
                // from port opening.
                AddMessage(nowMessage[9]);
                Thread.Sleep(3000);

                // The clear result does not stop completion. DataClear only adds an error line on
                // failure, and the run still ends as Write_Complete after the bar is filled.
                DataClear();
                ProgresBarSet(NowCounter.Maximum);

                OutputMsgBox(Err.Write_Complete);
            }
            catch (Exception)
            {
                // Any exception that escapes ends the run as Err.Error; OutputMsgBox then
                // re-enables the controls and clears WritingFlg.
                OutputMsgBox(Err.Error);
            }
        }

        /// <summary>
        /// Reloads the update file for the current unit type and records that type in
        /// ReadedDatFileMTFlg, the flag ComStart compares with the device type. When called on the
        /// UI thread, the DoEvents in the wait loop is what lets Analys's Invoke-based AddMessage
        /// run; without it the two threads would wait on each other.
        /// </summary>
        private void RereadDatFile()
        {
            ReadFileEndFlag = false;

            if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
            {
                SetWriteFile_MT();
                _task.ReadedDatFileMTFlg = true;
            }
            else
            {
                SetWriteFile();
                _task.ReadedDatFileMTFlg = false;
            }
            while (ReadFileEndFlag == false)
            {
                System.Threading.Thread.Sleep(50);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// <para>関 数 名 : ResetRequest</para>
        /// <para>機    能 : 計器へリセット（再起動）コマンドを送信する</para>
        /// <para>注    意 : </para>
        /// <para>注    記 : </para>
        /// <para>引    数 : なし</para>
        /// <para>返 り 値 : Err</para>
        /// <para>備    考 : </para>
        /// </summary>
        private Err ResetRequest()
        {
            // Sends the fixed restart code "4646" to parameter block "0000" as a single write. It
            // returns No_Response when ComErrMk reports Ecst._NonRespon, Reset_Disable for any
            // other failure, and NoError after closing the QMC port on success. On failure the
            // port is left for the caller to close.
            int PortNo;
            string RTData;
            ushort rtNo = 0;
            string rtEdNo = string.Format("{0:x4}", ((rtNo + 1)));
            string rtBlockNo = string.Format("{0:x2}", (2 * (rtNo + 1)));
            PortNo = _task.OCK.ConnectNo;
            RTData = "4646";    //ローダー再起動コード固定

            try
            {
                string edNo;
                string blNo = "0000";  //このスレーブは、パラメータ情報は、常に「0000」

                _task.ComPortOpen = false;

                string PortNoStr;
                PortNoStr = _task.GetEqAddr(_task.OCK.ConnectNo);
                PortNoStr = PortNoStr.ToUpper();
                Ecst Err_Mag;

                try
                {
                    RTData = RTData.ToUpper();
                    edNo = _task.Sendcomm.WriteDT(PortNoStr, blNo, RTData, 1);  // 1=単一
                }
                catch (Exception)
                {
                    // A send that throws first shows the communication error and is then reported
                    // as Reset_Disable, not as No_Response.
                    _task.Sendcomm.CommErrorShow();
                    return Err.Reset_Disable;
                }

                Err_Mag = _task.ComErrMk(PortNo, edNo);
                if (Err_Mag != 0)
                {
                    if (Err_Mag == Ecst._NonRespon)
                    {
                        return Err.No_Response;
                    }
                    return Err.Reset_Disable;
                }
            }
            catch
            {
                return Err.Reset_Disable;
            }

            _task.QMCCom.PortClose();
            _task.ComPortOpen = false;

            return Err.NoError;
        }

        /// <summary>
        /// Switches the QMC port to another name only when the name differs, closing the old port
        /// first; it does not reopen the port.
        /// </summary>
        public void ResetComPort(string Port)
        {
            if (_task.QMCCom.Port != Port)
            {
                _task.QMCCom.PortClose();
                _task.QMCCom.Port = Port;
            }
        }

        /// <summary>
        /// <para>関 数 名 : DataClear</para>
        /// <para>機    能 : 書込み完了後のデータクリア処理</para>
        /// <para>注    意 : </para>
        /// <para>注    記 : </para>
        /// <para>引    数 : なし</para>
        /// <para>返 り 値 : なし</para>
        /// <para>備    考 : </para>
        /// </summary>
        private void DataClear()
        {
            // The result only adds a status line. Whether the clear succeeds or fails, the QMC
            // port is closed, and any exception is swallowed, so the caller never learns of a
            // failed clear.
            try
            {
                Err Err_Mag = Err.No_Response;
                Err_Mag = SubDataClear();
                if (Err_Mag == Err.NoError)
                {
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                }
                else
                {
                    Message_Error();
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// <para>関 数 名 : SubDataClear</para>
        /// <para>機    能 : データクリアコマンドを送信する</para>
        /// <para>注    意 : </para>
        /// <para>注    記 : </para>
        /// <para>引    数 : なし</para>
        /// <para>返 り 値 : Err</para>
        /// <para>備    考 : </para>
        /// </summary>
        private Err SubDataClear()
        {
            // Sends the clear code "3695" to parameter block "0000" with a temporarily longer
            // timeout. It returns NoError with an OK line, or No_Response for any error reply or
            // exception.
            int stock_Timeout = 0;
            bool timeoutRaised = false;
            try
            {
                _task.ComPortOpen = false;

                int PortNo = _task.OCK.ConnectNo;
                string edNo;
                string KmkStr = "3695";
                // API.Right with 4 keeps the last four characters, which here is the whole
                // four-character code.
                KmkStr = API.Right(KmkStr, 4);
                string blNo = "0000";  //このスレーブは、パラメータ情報は、常に「0000」

                _task.ComPortOpen = false;

                string strPortNo;
                strPortNo = _task.GetEqAddr(_task.OCK.ConnectNo);
                strPortNo = strPortNo.ToUpper();

                //データクリアは時間がかかるため、一時的にタイムアウトを延長する。
                stock_Timeout = _task.QMCCom.TimeOut;
                // Raised to 20000 plus DeviceTimeout, in the units of QMCCom.TimeOut; with a
                // DeviceTimeout of 1000 the limit becomes 21000. The saved value is written back
                // on each exit.
                _task.QMCCom.TimeOut = 20000 + _task.DeviceTimeout;
                // Marks that stock_Timeout now holds the real old value, so the catch block
                // restores it only if the timeout was changed. An exception before this point
                // leaves the timeout untouched.
                timeoutRaised = true;

                edNo = _task.Sendcomm.WriteDT(strPortNo, blNo, KmkStr, 3);

                Ecst Err_Mag = _task.ComErrMk(PortNo, edNo);

                if (Err_Mag == 0)
                {
                    _task.QMCCom.TimeOut = stock_Timeout;
                    Message_OK();
                    return Err.NoError;
                }
                else
                {
                    _task.QMCCom.TimeOut = stock_Timeout;

                    return Err.No_Response;
                }
            }
            catch (Exception)
            {
                if (timeoutRaised)
                {
                    _task.QMCCom.TimeOut = stock_Timeout;
                }
                return Err.No_Response;
            }

        }

        /// <summary>
        /// <para>関 数 名 : UpdateStartRequest</para>
        /// <para>機    能 : ブートローダ起動モードへの移行を要求する</para>
        /// <para>注    意 : </para>
        /// <para>注    記 : </para>
        /// <para>引    数 : なし</para>
        /// <para>返 り 値 : Err</para>
        /// <para>備    考 : </para>
        /// </summary>
        private Err UpdateStartRequest()
        {
            // Asks the running firmware to switch to its boot loader by writing the PRS number,
            // chosen by unit type, to parameter block "0000". Non-response is reported as
            // No_Response and every other failure as Err.Error; only the success path closes the
            // QMC port.
            int PortNo;
            string PrsNo_Hex;
            ushort rtNo = 0;
            string rtEdNo = string.Format("{0:x4}", ((rtNo + 1)));
            string rtBlockNo = string.Format("{0:x2}", (2 * (rtNo + 1)));
            PortNo = _task.OCK.ConnectNo;
            if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
            {
                PrsNo_Hex = _task.QMCPRSNo_MT_Hex;                       /* PRS番号 */
            }
            else
            {
                PrsNo_Hex = _task.QMCPRSNo_Hex;                       /* PRS番号 */
            }

            try
            {
                string edNo;
                string blNo = "0000";  //このスレーブは、パラメータ情報は、常に「0000」

                _task.ComPortOpen = false;

                String strPortNo;
                strPortNo = _task.GetEqAddr(_task.OCK.ConnectNo);
                strPortNo = strPortNo.ToUpper();
                Ecst Err_Mag;

                try
                {
                    PrsNo_Hex = PrsNo_Hex.ToUpper();
                    edNo = _task.Sendcomm.WriteDT(strPortNo, blNo, PrsNo_Hex, 1);   // 1=単一
                }
                catch (Exception)
                {
                    _task.Sendcomm.CommErrorShow();
                    return Err.Error;
                }

                Err_Mag = _task.ComErrMk(PortNo, edNo);
                if (Err_Mag != 0)
                {
                    if (Err_Mag == Ecst._NonRespon)
                    {
                        return Err.No_Response;
                    }

                    return Err.Error;
                }
            }
            catch
            {
                return Err.Error;
            }

            _task.QMCCom.PortClose();
            _task.ComPortOpen = false;

            return Err.NoError;
        }

        /// <summary>
        /// <para>関 数 名 : UpdateStartGouzuSend</para>
        /// <para>機    能 : ローダーへアップデート開始コマンドを送信する</para>
        /// <para>注    意 : </para>
        /// <para>注    記 : </para>
        /// <para>引    数 : string ComNo, bool RetryMore</para>
        /// <para>返 り 値 : Err</para>
        /// <para>備    考 : </para>
        /// </summary>
        private Err UpdateStartGouzuSend(string ComNo, bool RetryMore)
        {
            // Sends the update start request, codes "00" and "04", carrying the device PRS string
            // over the loader connection. DataUpdateCom is first set up with the serial settings
            // of OCK.Com and the given port name. UpdateDataWrite and UpdateSumSend then use that
            // connection. A resend request returns GouzuSend_ReSendRequest, and every other
            // failure returns No_Response.
            string DevPrsNo;
            ushort rtNo = 0;
            string rtEdNo = string.Format("{0:x4}", ((rtNo + 1)));
            string rtBlockNo = string.Format("{0:x2}", (2 * (rtNo + 1)));
            string wbcmd = "00";
            string wecmd = "04";
            string wbrestime = "";
            if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
            {
                DevPrsNo = _task.DevicePrsNoStr_MT;
            }
            else
            {
                DevPrsNo = _task.DevicePrsNoStr;
            }
            string wbdno = "00";
            string wbdata = "";

            string recv;

            short retry_no;

            // RetryMore true passes 3 as the retry count to DataUpdateSendDT and false passes 2;
            // ComStart always passes false.
            if (RetryMore == true) retry_no = 3;
            else retry_no = 2;

            // The QMC port is closed first when flagged open, because this exchange goes over
            // DataUpdateCom.
            if (_task.ComPortOpen == true)
            {
                _task.QMCCom.PortClose();
                _task.ComPortOpen = false;
            }

            _task.DataUpdateCom.QTCDataUpdate_LoadComSet(ComNo, _task.OCK.Com.Speed, _task.OCK.Com.Parity, _task.OCK.Com.Databit, _task.OCK.Com.Stopbit, _task.OCK.Com.TimeOut, _task.OCK.Com.Sendwait);

            /* ---------------------
             * アップデート開始コマンドをURへ送る→返事がくるまで数秒かかる。
             * ---------------------*/
            try
            {
                _task.ComPortOpen = false;

                try
                {
                    DevPrsNo = DevPrsNo.ToUpper();
                    recv = _task.Sendcomm.DataUpdateSendDT(wbcmd, wecmd, wbrestime, DevPrsNo, wbdno, wbdata, retry_no, "", "");
                }
                catch (Exception)
                {
                    _task.Sendcomm.CommErrorShow();
                    return Err.No_Response;
                }

                Ecst Err_Mag;
                Err_Mag = _task.DataUpdate_ComErrMk(recv);
                if (Err_Mag != 0)
                {
                    // Only the flag is cleared here; the loader port itself is not closed on this
                    // path.
                    _task.ComUpdate_ComPortOpen = false;

                    if (Err_Mag == Ecst._ReSendRequest)
                    {
                        return Err.GouzuSend_ReSendRequest;
                    }
                    else
                    {
                        return Err.No_Response;
                    }
                }
            }
            catch
            {
                _task.ComUpdate_ComPortOpen = false;
                return Err.No_Response;
            }

            return Err.NoError;
        }

        /// <summary>
        /// <para>関 数 名 : UpdateDataWrite</para>
        /// <para>機    能 : 書込みデータを分割してローダーへ送信する</para>
        /// <para>注    意 : </para>
        /// <para>注    記 : </para>
        /// <para>引    数 : なし</para>
        /// <para>返 り 値 : Err</para>
        /// <para>備    考 : </para>
        /// </summary>
        private Err UpdateDataWrite()
        {

            // Cuts BinDataStr into frames of at most SendByteLens bytes and sends each with code
            // "0F". Each frame carries the byte offset as an 8-digit hex address and a byte count
            // of the data length plus 5, and checkSum gathers every byte sent. The first error
            // reply ends the transfer with DataSend_ErrorEnd, a thrown exception ends it with
            // No_Response, and there is no resend.
            string RecDT;   //ローダーの返事

            ushort rtNo = 0;
            string rtEdNo = string.Format("{0:x4}", ((rtNo + 1)));
            string rtBlockNo = string.Format("{0:x2}", (2 * (rtNo + 1)));

            string wecmd = "0F";
            string DataByteNum = "12";       //データバイト数（特殊コマンド）
            string Address = "00000000";
            string errorCode = "0";   //エラー未発生 = "0" 固定
            string strByteNum = "";



            string WriteData = "";

            int ReadByteNum = 0;

            int endChgByte = 0;

            try
            {
                _task.ComPortOpen = false;

                checkSum = 0;
                /* ---------------------
                * チェックサム計算
                * 1. 残り文字数 >= SendByteLens*2 の場合
                *         SendByteLens 分、切り出して送信
                *　2. 残り文字数 < SendByteLens*2 の場合
                *         残りをすべて切り出して送信
                * --------------------- */
                WriteData = BinDataStr;

                // endChgByte and ReadByteNum count hex characters, not bytes; the loop ends when
                // every character of BinDataStr has been taken.
                endChgByte = WriteData.Length;
                ReadByteNum = 0;

                while ((endChgByte - ReadByteNum) > 0)
                {
                    /* ---------------------
                     * データ送信
                     * --------------------- */
                    int ccadd = ReadByteNum / 2;
                    // ReadByteNum / 2 converts the character position to a byte offset. Example:
                    // the second frame starts at character 256, so its address is 128, sent as
                    // "00000080".
                    Address = ccadd.ToString("X8");

                    String SendData;
                    // Full frame. Example: 128 data bytes give a count of 128 + 5 = 133, sent as
                    // "85", and the position moves on by 256 characters.
                    if ((endChgByte - ReadByteNum) >= (SendByteLens * 2))
                    {
                        SendData = WriteData.Substring(ReadByteNum, (SendByteLens * 2));

                        for (int cnt_checsum = 0; cnt_checsum < SendByteLens; cnt_checsum++)
                        {
                            string fileByteTemp;

                            fileByteTemp = SendData.Substring(cnt_checsum * 2, 2);
                            // Each two-character pair is parsed as a hex byte, so "FF" adds 255. A
                            // pair that is not hex throws outside the inner try and ends the
                            // transfer as No_Response.
                            checkSum = checkSum + Convert.ToUInt32(fileByteTemp, 16);   //送信データのチェックサム計算
                        }
                        ReadByteNum = ReadByteNum + (SendByteLens * 2);
                        int ccout = SendByteLens + 5;
                        DataByteNum = ccout.ToString("X2");
                    }
                    else
                    {
                        // The last, shorter frame. Example: 40 characters left are 20 bytes,
                        // giving a count of 25, sent as "19". The checksum loop runs before
                        // ReadByteNum moves, because its bound is computed from the remaining
                        // length.
                        SendData = WriteData.Substring(ReadByteNum, (endChgByte - ReadByteNum));
                        for (int cnt_checsum = 0; cnt_checsum < ((endChgByte - ReadByteNum) / 2); cnt_checsum++)
                        {
                            string fileByteTemp;

                            fileByteTemp = SendData.Substring(cnt_checsum * 2, 2);
                            checkSum = checkSum + Convert.ToUInt32(fileByteTemp, 16);   //送信データのチェックサム計算
                        }
                        DataByteNum = (((endChgByte - ReadByteNum) / 2) + 5).ToString("X2");
                        ReadByteNum = ReadByteNum + (endChgByte - ReadByteNum);
                    }

                    try
                    {
                        string sendWriteData;

                        sendWriteData = SendData.ToUpper();
                        RecDT = _task.Sendcomm.DataUpdateSendDT(wecmd, DataByteNum, Address, sendWriteData, errorCode, strByteNum, 1, "", "");

                        //返事がエラーならば、エラーを返して終了。
                        Ecst Err_Mag;
                        Err_Mag = _task.DataUpdate_ComErrMk(RecDT);
                        if (Err_Mag != 0)
                        {
                            _task.ComUpdate_ComPortOpen = false;

                            return Err.DataSend_ErrorEnd;
                        }

                        // One progress step per frame acknowledged without error, matching the
                        // per-frame count in the maximum set by Write_Click.
                        progress_value++;
                        ProgresBarSet(progress_value);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        _task.ComUpdate_ComPortOpen = false;

                        return Err.No_Response;
                    }
                }
            }
            catch (Exception)
            {
                return Err.No_Response;
            }
            return Err.NoError;
        }

        /// <summary>
        /// <para>関 数 名 : UpdateSumSend</para>
        /// <para>機    能 : 送信データのチェックサムをローダーへ送信し、結果を判定する</para>
        /// <para>注    意 : </para>
        /// <para>注    記 : </para>
        /// <para>引    数 : なし</para>
        /// <para>返 り 値 : Err</para>
        /// <para>備    考 : </para>
        /// </summary>
        private Err UpdateSumSend()
        {
            // Sends the low byte of checkSum as two hex digits with codes "F0" and "02", then
            // reads the status from characters 4 and 5 of the reply into SumSend_ReplySts.
            // Communication failures return an Err, while a reply with a bad status still returns
            // NoError. After a completed exchange it also closes the loader port if it is flagged
            // open.
            string RecDT;
            string ispecialCommand = null;
            // Keeps only the low 8 bits. Example: bytes 0xFF and 0x02 sum to 0x101, which becomes
            // 0x01 and is sent as "01".
            checkSum = checkSum & 0xFF;


            ushort rtNo = 0;
            string rtEdNo = string.Format("{0:x4}", ((rtNo + 1)));
            string rtBlockNo = string.Format("{0:x2}", (2 * (rtNo + 1)));

            string jyobiCode = "F0";
            string wecmd = "02";
            string wbrestime = "";
            string wbrestimeTemp = "";
            string wbdno = "00";

            string wrdata = checkSum.ToString("X2");

            try
            {
                _task.ComPortOpen = false;

                try
                {
                    wbrestimeTemp = wbrestimeTemp.ToUpper();
                    RecDT = _task.Sendcomm.DataUpdateSendDT(jyobiCode, wecmd, wbrestime, wbrestimeTemp, wbdno, wrdata, 1, "", "");
                }
                catch (Exception)
                {
                    _task.Sendcomm.CommErrorShow();
                    return Err.No_Response;
                }

                Ecst Err_Mag;
                Err_Mag = _task.DataUpdate_ComErrMk(RecDT);
                if (Err_Mag != 0)
                {
                    _task.ComUpdate_ComPortOpen = false;

                    if (Err_Mag == Ecst._ReSendRequest)
                    {
                        return Err.GouzuSend_ReSendRequest;
                    }
                    else if (Err_Mag == Ecst._ErrorEnd)
                    {
                        return Err.DataSend_ErrorEnd;
                    }
                    else
                    {
                        return Err.No_Response;
                    }
                }

                if (RecDT != "" || RecDT != null)
                {
                    // The status code sits at characters 4 and 5, so a reply needs at least six
                    // characters; a shorter one counts as a receive byte-count error.
                    if (RecDT.Length >= 6)
                    {
                        ispecialCommand = RecDT.Substring(4, 2);

                        switch (ispecialCommand)
                        {
                            case "00":
                                SumSend_ReplySts = CheckSumSend_ReplyStatus.OK_End;
                                break;

                            case "01":
                                SumSend_ReplySts = CheckSumSend_ReplyStatus.Sum_Error;
                                break;

                            case "02":
                                SumSend_ReplySts = CheckSumSend_ReplyStatus.ReceiveByteNo_Error;
                                break;

                            default:
                                SumSend_ReplySts = CheckSumSend_ReplyStatus.Other_Error;
                                break;
                        }
                    }
                    else
                    {
                        SumSend_ReplySts = CheckSumSend_ReplyStatus.ReceiveByteNo_Error;
                    }
                }
                else
                {
                    SumSend_ReplySts = CheckSumSend_ReplyStatus.Other_Error;
                }
            }
            catch
            {
                _task.ComUpdate_ComPortOpen = false;
                return Err.No_Response;
            }

            // The loader port is closed only here, at the end of a completed checksum exchange.
            if (_task.ComUpdate_ComPortOpen == true)
            {
                _task.DataUpdateCom.PortClose();
                _task.ComUpdate_ComPortOpen = false;
            }

            return Err.NoError;
        }

        //プログレスバーを変更するデリゲートメソッド
        private delegate void AddBar(int value);

        /// <summary>
        /// Calls from the worker thread are re-posted to the UI thread with Invoke, which blocks
        /// until the bar is set. Update() redraws the bar at once. The value must lie between the
        /// Minimum and Maximum set in Write_Click.
        /// </summary>
        private void ProgresBarSet(int value)
        {
            if (this.InvokeRequired)
            {
                AddBar ts = new AddBar(ProgresBarSet);
                this.Invoke(ts, new object[] { value });
            }
            else
            {
                NowCounter.Value = value;
                this.NowCounter.Update();
            }
        }


        //ファイル情報テキスト変更するデリゲートメソッド
        private delegate void ChangeInforText(string text);

        /// <summary>
        /// Same Invoke pattern as ProgresBarSet, for the unit type label; ComStart passes an empty
        /// string after a failed PRS check.
        /// </summary>
        private void UpdateQMCInforText(string text)
        {
            if (this.InvokeRequired)
            {
                ChangeInforText hk = new ChangeInforText(UpdateQMCInforText);
                this.Invoke(hk, new object[] { text });
            }
            else
            {
                lblQMCTypeText.Text = text;
            }
        }

        private delegate void ChangeNewVerInfor(string text);

        /// <summary>
        /// Invoke wrapper for the new-version label, used when ComStart shows the file version for
        /// the detected unit type.
        /// </summary>
        private void UpdateNewVerInforText(string text)
        {
            if (this.InvokeRequired)
            {
                ChangeNewVerInfor TxR = new ChangeNewVerInfor(UpdateNewVerInforText);
                this.Invoke(TxR, new object[] { text });
            }
            else
            {
                lblNewVerText.Text = text;
            }
        }

        //デリゲートメソッド
        private delegate void Msgok();

        /// <summary>
        /// Appends nowMessage[0], which completes the step line last opened with AddMessage;
        /// nowMessage must already hold the array built in MainForm_Load.
        /// </summary>
        private void Message_OK()
        {
            if (this.InvokeRequired)
            {
                Msgok ms = new Msgok(Message_OK);
                this.Invoke(ms, new object[] { });
            }
            else
            {
                NowDataShow.Text += nowMessage[0];
            }
        }

        private void Message_OK_English()
        {
            if (this.InvokeRequired)
            {
                Msgok ms = new Msgok(Message_OK_English);
                this.Invoke(ms, new object[] { });
            }
            else
            {
                NowDataShow.Text += nowMessage_English;
            }
        }

        //デリゲートメソッド
        private delegate void MsgNonResponse();

        /// <summary>
        /// Appends ErrComment[5], the No_Response text, in place of an OK suffix; used where
        /// ComStart tolerates a silent device.
        /// </summary>
        private void Message_Nonresponse()
        {
            if (this.InvokeRequired)
            {
                MsgNonResponse ms = new MsgNonResponse(Message_Nonresponse);
                this.Invoke(ms, new object[] { });
            }
            else
            {
                NowDataShow.Text += ErrComment[5];
            }
        }

        //デリゲートメソッド
        private delegate void ErrMsg(Err ErrNo);

        /// <summary>
        /// Reuses the Msgok delegate, which has the same empty signature.
        /// </summary>
        private void Message_Error()
        {
            if (this.InvokeRequired)
            {
                Msgok ms = new Msgok(Message_Error);
                this.Invoke(ms, new object[] { });
            }
            else
            {
                NowDataShow.Text += nowMessage_ControlOffError;
            }
        }

        /// <summary>
        /// Appends the Err.Error text with tabs, for failed version reads that ComStart lets pass.
        /// </summary>
        private void ErrorDisplay()
        {
            if (this.InvokeRequired)
            {
                Msgok ms = new Msgok(ErrorDisplay);
                this.Invoke(ms, new object[] { });
            }
            else
            {
                NowDataShow.Text += nowMessage_Error;
            }
        }

        /// <summary>
        /// Returns true without touching any port when ComPortOpen is already set. Otherwise it
        /// closes the loader port if flagged open, closes and reopens the QMC port, and records the
        /// result in ComPortOpen, so only the QMC connection is flagged open afterwards.
        /// </summary>
        private bool PortOpen()
        {
            if (_task.ComPortOpen == false)
            {
                if (_task.ComUpdate_ComPortOpen == true)
                {
                    _task.DataUpdateCom.PortClose();
                    _task.ComUpdate_ComPortOpen = false;
                }

                _task.QMCCom.PortClose();
                var ret = _task.QMCCom.PortOpen();
                if (ret)
                {
                    _task.ComPortOpen = true;
                }
                else
                {
                    _task.ComPortOpen = false;
                }

                return ret;
            }

            return true;
        }


        //デリゲートメソッド
        private delegate void TypeErrMsg();

        /// <summary>
        /// Ends a run. It appends ErrComment[(int)ErrNo], shows the dialog, closes the QMC port,
        /// and re-enables the controls with WriteBtn on and WritingFlg cleared. ComStart returns
        /// right after each call.
        /// </summary>
        private void OutputMsgBox(Err ErrNo)
        {
            if (this.InvokeRequired)
            {
                ErrMsg ms = new ErrMsg(OutputMsgBox);
                this.Invoke(ms, new object[] { ErrNo });
            }
            else
            {
                NowDataShow.AppendText(ErrComment[(int)ErrNo]);

                if (ErrNo == Err.Write_Complete)
                {
                    toolstrip.Text = Properties.Resources.DataUpdate_ToolStriptext_01;
                    MessageBox.Show(ShowMesBox[(int)MBox.Complete] + "\n" + Properties.Resources.msg164);
                    // The bar was set to its maximum just before this; it goes back to 0 once the
                    // dialog is closed.
                    NowCounter.Value = 0;               //カウンタを０に戻す。
                }
                else
                {
                    // Chooses the dialog from ErrorWriteStepNo as it stands, so a path that
                    // returns without setting it is judged by the previous value.
                    if (ErrorWriteStepNo >= WriteErrorStep._UpdateStartGozuSendStepError)
                    {
                        MessageBox.Show(ShowMesBox[(int)MBox.Failure_NeedCheck]);
                    }
                    else
                    {
                        MessageBox.Show(ShowMesBox[(int)MBox.Failure]);
                    }

                    toolstrip.Text = Properties.Resources.DataUpdate_ToolStriptext_02;
                }

                _task.QMCCom.PortClose();

                WriteBtn.Enabled = true;
                WritingFlg = false;
                Restart.Enabled = true;
                grbNowVer.Enabled = true;
                grbNewVer.Enabled = true;
                grbQMCType.Enabled = true;
                VerUpbtn.Enabled = true;
                FileSavebtn.Enabled = true;
                txbPRS.Enabled = true;

            }
        }

        /// <summary>
        /// Ends a run after a unit type mismatch. Unlike OutputMsgBox, it appends no ErrComment
        /// line and leaves WriteBtn disabled, so a file has to be loaded again through
        /// VerUpbtn_Click before writing.
        /// </summary>
        private void OutputMsgBox_DifferenceQMCType()
        {
            if (this.InvokeRequired)
                {
                TypeErrMsg ms = new TypeErrMsg(OutputMsgBox_DifferenceQMCType);
                this.Invoke(ms, new object[] { });
            }
            else
            {
                toolstrip.Text = Properties.Resources.DataUpdate_ToolStriptext_02;
                MessageBox.Show(
                    Properties.Resources.msg172,
                    Properties.Resources.msg000);

                _task.QMCCom.PortClose();

                WriteBtn.Enabled = false;
                WritingFlg = false;
                Restart.Enabled = true;
                grbNowVer.Enabled = true;
                grbNewVer.Enabled = true;
                grbQMCType.Enabled = true;
                VerUpbtn.Enabled = true;
                FileSavebtn.Enabled = true;
                txbPRS.Enabled = true;
            }
        }

        /// <summary>
        /// Online (monitoring), no PRS check is made and the controls stay disabled. The unit type shown
        /// comes from QMC1MTTypeFlag, and QMCTypeMTFlg_FWUpdate is set from it. Offline, the type comes
        /// from the PRS check.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The culture name read here is cut to two letters near the end of the method to
            // choose the tab layout of nowMessage.
            string PCLocalLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.Name; // ja-JP

            // Runs before any device access, resetting ErrorWriteStepNo and taking the port list
            // snapshot.
            initialProc();

            Err Err_Mag;
            // Online, every listed control is disabled while FileSavebtn stays enabled, and no PRS
            // check is sent.
            if (_task.OnlineStat == OnlineStatus._Online)
            {
                grbNowVer.Enabled = false;
                grbNewVer.Enabled = false;
                grbQMCType.Enabled = false;
                VerUpbtn.Enabled = false;
                Restart.Enabled = false;
                WriteBtn.Enabled = false;
                NowCounter.Enabled = false;
                NowDataShow.Enabled = false;
                lblmemo.Enabled = false;
                txbPRS.Enabled = false;

                if (_task.QMC1MTTypeFlag == true)
                {
                    lblQMCTypeText.Text = Properties.Resources.DataUpdate_form_17;
                    _task.QMCTypeMTFlg_FWUpdate = true;
                }
                else
                {
                    lblQMCTypeText.Text = Properties.Resources.DataUpdate_form_16;
                    _task.QMCTypeMTFlg_FWUpdate = false;
                }
            }
            else
            {
                grbNowVer.Enabled = true;
                grbNewVer.Enabled = true;
                grbQMCType.Enabled = true;
                VerUpbtn.Enabled = true;
                Restart.Enabled = true;
                FileSavebtn.Enabled = true;
                NowCounter.Enabled = true;
                NowDataShow.Enabled = true;
                lblmemo.Enabled = true;
                txbPRS.Enabled = true;

                //機種　自動表示
                Err_Mag = PRSCheck();

                // Any result but NoError, No_Response included, leaves the type label empty.
                if (Err_Mag == Err.NoError)
                {
                    if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
                    {
                        lblQMCTypeText.Text = Properties.Resources.DataUpdate_form_17;  //多点機種選択表示
                    }
                    else                                        //単点：0
                    {
                        lblQMCTypeText.Text = Properties.Resources.DataUpdate_form_16;    //単点機種選択表示
                    }
                }
                else
                {
                   lblQMCTypeText.Text = "";  //機種選択表示
                }
            }

            // The new-version label follows QMCTypeMTFlg_FWUpdate: it shows the multi-point or the
            // single-point update version, or stays empty when that version is null.
            if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
            {
                if (_task.UpdateVerNoStr_MT != null)
                {
                    lblNewVerText.Text = _task.UpdateVerNoStr_MT;
                }
                else
                {
                    lblNewVerText.Text = "";
                }
            }
            else                                    //単点：0
            {
                if (_task.UpdateVerNoStr != null)
                {
                    lblNewVerText.Text = _task.UpdateVerNoStr;
                }
                else
                {
                    lblNewVerText.Text = "";
                }
            }
            // Restart starts hidden; it appears only when txbPRS_KeyUp sees a known PRS number
            // typed in.
            Restart.Visible = false;

            if (QMC1VerDispFlgFW == true)
            {
                if (API.Mid(_task.RD_QMCVER_number_text, 1, 1) == "0")
                {
                    // Shown as "V", the major digits, a dot and the last two characters. The "00"
                    // prefix pads a one-character tail to two, so a tail of "8" becomes "08".
                    lblNowVerText.Text = "V" + API.Mid(_QMC1Version, 2, 1) + "." + API.Right("00" + API.Right(_QMC1Version, 2), 2);
                }
                else
                {
                    lblNowVerText.Text = "V" + API.Mid(_QMC1Version, 1, 2) + "." + API.Right("00" + API.Right(_QMC1Version, 2), 2);
                }
            }
            else
            {
                lblNowVerText.Text = "";
            }


            PCLocalLanguage = API.Left(PCLocalLanguage, 2);                 // ja
            if (PCLocalLanguage == "ja")
            {
                // Indexes as ComStart uses them: 0 the OK suffix, 1 port opening, 2 PRS check, 3
                // boot mode, 4 start command, 5 data, 6 checksum, 8 control prohibition, 9 finish,
                // 10 reset, 11 version. The two branches differ only in the tabs that line up the
                // OK column for each language.
                nowMessage = new string[]
                {
                    "\t\t\tOK\r\n",
                    Properties.Resources.DataUpdate_nowMessage_00 + "\t\t",
                    Properties.Resources.DataUpdate_nowMessage_01 + "\t\t",
                    Properties.Resources.DataUpdate_nowMessage_02 + "\t\t",
                    Properties.Resources.DataUpdate_nowMessage_03 + "\t",
                    Properties.Resources.DataUpdate_nowMessage_04 + "\t\t",
                    Properties.Resources.DataUpdate_nowMessage_05 + "\t\t",
                    Properties.Resources.DataUpdate_nowMessage_06,
                    Properties.Resources.DataUpdate_nowMessage_07 + "\t\t",
                    Properties.Resources.DataUpdate_nowMessage_08 + "\t\t",
                    Properties.Resources.DataUpdate_nowMessage_09 + "\t\t",
                    Properties.Resources.DataUpdate_nowMessage_10 + "\t\t",
                };
            }
            else
            {
                nowMessage = new string[]
                {
                    "\t\t\tOK\r\n",
                    Properties.Resources.DataUpdate_nowMessage_00 + "\t\t\t",
                    Properties.Resources.DataUpdate_nowMessage_01 + "\t",
                    Properties.Resources.DataUpdate_nowMessage_02 + "\t\t",
                    Properties.Resources.DataUpdate_nowMessage_03,
                    Properties.Resources.DataUpdate_nowMessage_04 + "\t",
                    Properties.Resources.DataUpdate_nowMessage_05 + "\t\t",
                    Properties.Resources.DataUpdate_nowMessage_06,
                    Properties.Resources.DataUpdate_nowMessage_07,
                    Properties.Resources.DataUpdate_nowMessage_08,
                    Properties.Resources.DataUpdate_nowMessage_09 + "\t\t",
                    Properties.Resources.DataUpdate_nowMessage_10 + "\t",
                };
            }

        }

        /// <summary>
        /// Closing is refused while a write is running. Otherwise the loader port is closed when
        /// flagged open, and the QMC port only when offline; online it is left as it is.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WritingFlg == false)
            {
                /* ---------------------
                 * ポートの終了
                 * --------------------- */
                if (_task.ComUpdate_ComPortOpen == true)
                {
                    _task.DataUpdateCom.PortClose();
                    _task.ComUpdate_ComPortOpen = false;
                }

                if (_task.OnlineStat != OnlineStatus._Online)
                {
                    if (_task.QMCCom != null)
                    {
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                    }
                }
            }
            else {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Looks for the single-point update file under the user's application data folder: the two
        /// folder names from Common, then "QMC1 Software", the version and the file name. A missing
        /// file is copied from the same layout under the program folder, and Analys then runs on a
        /// new thread. Every failure path sets ReadFileEndFlag, so a waiting caller can stop
        /// waiting.
        /// </summary>
        protected void SetWriteFile()
        {
            try
            {
                // Stops a parse still in progress, so only one Analys run writes BinDataStr and
                // the flags at a time.
                if (ReadNow == true)
                {
                    HexFileAnalize.Abort();
                }

                Hex.clearParseInfo();

                string userFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                string talvilioFolder = Path.Combine(userFolder, Common.SHINKOLORBEVIO_FOLDER);
                string telrelorFolder = Path.Combine(talvilioFolder, Common.DORBETEC_Vxx_FOLDER);
                string qmc1_singleFolder = Path.Combine(telrelorFolder, "QMC1 Software");//ソフト名

                if (Directory.Exists(qmc1_singleFolder) == false)
                {
                    Directory.CreateDirectory(qmc1_singleFolder);
                }
                if (_task.UpdateVerNoStr != null && _task.UpdateVerHexFile != null)
                {
                    string qmc1_updateverFolder, qmc1_hexfile, _defaultqmc1HexFile;

                    qmc1_updateverFolder = Path.Combine(qmc1_singleFolder, _task.UpdateVerNoStr); ;
                    if (Directory.Exists(qmc1_updateverFolder) == false)
                    {
                        Directory.CreateDirectory(qmc1_updateverFolder);
                    }

                    qmc1_hexfile = Path.Combine(qmc1_updateverFolder, _task.UpdateVerHexFile);

                    WriteFileName = qmc1_hexfile;

                    if (File.Exists(WriteFileName) == false)
                    {
                        //実行ファイル直下の書込みファイルをユーザーフォルダへコピーする
                        _defaultqmc1HexFile = Path.Combine(Application.StartupPath, "QMC1 Software");//ソフト名
                        // Missing folders under the program folder are created too, so the later
                        // File.Exists check, rather than a missing directory, decides the outcome.
                        if (Directory.Exists(_defaultqmc1HexFile) == false)
                        {
                            Directory.CreateDirectory(_defaultqmc1HexFile);
                        }

                        _defaultqmc1HexFile = Path.Combine(_defaultqmc1HexFile, _task.UpdateVerNoStr);//バージョン名
                        if (Directory.Exists(_defaultqmc1HexFile) == false)
                        {
                            Directory.CreateDirectory(_defaultqmc1HexFile);
                        }
                        _defaultqmc1HexFile = Path.Combine(_defaultqmc1HexFile, _task.UpdateVerHexFile);

                        if (File.Exists(_defaultqmc1HexFile) == false)
                        {
                            ReadFileEndFlag = true;
                            WriteBtn.Enabled = false;
                            ReadFileOKFlag = false;
                            AddMessage(ErrComment[(int)Err.Hex_File_NoExist]);
                            return;
                        }
                        // The true argument allows overwriting, though this branch runs only when
                        // no user copy exists.
                        File.Copy(_defaultqmc1HexFile, WriteFileName, true);//上書きで

                        if (File.Exists(WriteFileName) == false)
                        {
                            ReadFileEndFlag = true;
                            WriteBtn.Enabled = false;
                            ReadFileOKFlag = false;
                            AddMessage(ErrComment[(int)Err.Hex_File_NoExist]);
                            return;
                        }
                    }

                    // Returns at once; the result arrives later through the flags Analys sets.
                    HexFileAnalize = new Thread(Analys);
                    HexFileAnalize.Start();
                }
                else
                {
                    ReadFileEndFlag = true;
                    WriteBtn.Enabled = false;
                    ReadFileOKFlag = false;
                    AddMessage(ErrComment[(int)Err.Hex_File_NoExist]);
                    return;
                }

            }
            catch (Exception)
            {
                // An exception sets the flags but adds no message and leaves WriteBtn as it was.
                ReadFileEndFlag = true;
                ReadFileOKFlag = false;
            }
        }

        /// <summary>
        /// The same as SetWriteFile for the multi-point unit, using the folder "QMC1 Software_MT"
        /// and the _MT version and file name.
        /// </summary>
        protected void SetWriteFile_MT()
        {
            try
            {
                if (ReadNow == true)
                {
                    HexFileAnalize.Abort();
                }

                Hex.clearParseInfo();

                string userFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                string talvilioFolder = Path.Combine(userFolder, Common.SHINKOLORBEVIO_FOLDER);
                string telrelorFolder = Path.Combine(talvilioFolder, Common.DORBETEC_Vxx_FOLDER);
                string qmc1_multiFolder = Path.Combine(telrelorFolder, "QMC1 Software_MT");//ソフト名

                if (Directory.Exists(qmc1_multiFolder) == false)
                {
                    Directory.CreateDirectory(qmc1_multiFolder);
                }
                if (_task.UpdateVerNoStr_MT != null && _task.UpdateVerHexFile_MT != null)
                {
                    string qmc1_updateverFolder, qmc1_hexfile, _defaultqmc1HexFile;

                    qmc1_updateverFolder = Path.Combine(qmc1_multiFolder, _task.UpdateVerNoStr_MT);
                    if (Directory.Exists(qmc1_updateverFolder) == false)
                    {
                        Directory.CreateDirectory(qmc1_updateverFolder);
                    }

                    qmc1_hexfile = Path.Combine(qmc1_updateverFolder, _task.UpdateVerHexFile_MT);

                    WriteFileName = qmc1_hexfile;

                    if (File.Exists(WriteFileName) == false)
                    {
                        //実行ファイル直下の書込みファイルをユーザーフォルダへコピーする
                        _defaultqmc1HexFile = Path.Combine(Application.StartupPath, "QMC1 Software_MT");//ソフト名
                        if (Directory.Exists(_defaultqmc1HexFile) == false)
                        {
                            Directory.CreateDirectory(_defaultqmc1HexFile);
                        }

                        _defaultqmc1HexFile = Path.Combine(_defaultqmc1HexFile, _task.UpdateVerNoStr_MT);//バージョン名
                        if (Directory.Exists(_defaultqmc1HexFile) == false)
                        {
                            Directory.CreateDirectory(_defaultqmc1HexFile);
                        }
                        _defaultqmc1HexFile = Path.Combine(_defaultqmc1HexFile, _task.UpdateVerHexFile_MT);

                        if (File.Exists(_defaultqmc1HexFile) == false)
                        {
                            ReadFileEndFlag = true;
                            WriteBtn.Enabled = false;
                            ReadFileOKFlag = false;
                            AddMessage(ErrComment[(int)Err.Hex_File_NoExist]);
                            return;
                        }
                        File.Copy(_defaultqmc1HexFile, WriteFileName, true);//上書きで

                        if (File.Exists(WriteFileName) == false)
                        {
                            ReadFileEndFlag = true;
                            WriteBtn.Enabled = false;
                            ReadFileOKFlag = false;
                            AddMessage(ErrComment[(int)Err.Hex_File_NoExist]);
                            return;
                        }
                    }

                    HexFileAnalize = new Thread(Analys);
                    HexFileAnalize.Start();
                }
                else
                {
                    ReadFileEndFlag = true;
                    WriteBtn.Enabled = false;
                    ReadFileOKFlag = false;
                    AddMessage(ErrComment[(int)Err.Hex_File_NoExist]);
                    return;
                }

            }
            catch (Exception)
            {
                ReadFileEndFlag = true;
                ReadFileOKFlag = false;
            }
        }

        /// <summary>
        /// Converts the whole file to uppercase hex, two characters per byte, which is the form
        /// UpdateDataWrite cuts into chunks. An empty file counts as a read error. Only IOException
        /// and UnauthorizedAccessException are caught here, and the finally block always clears
        /// ReadNow.
        /// </summary>
        private void Analys()
        {
            // Counts bytes as a long and converts each with the x2 format. Example: bytes 0x1A and
            // 0x0F become "1a0f", then "1A0F". The FileLord flag set here is what later lets
            // Write_Click start a write.
            long textSize = 0;

            ReadNow = true;

            try
            {
                byte[] bytes;
                StringBuilder rtbStr;
                bytes = File.ReadAllBytes(WriteFileName);

                textSize = bytes.LongLength;
                if (textSize > 0)
                {
                    rtbStr = new StringBuilder();
                    for (long i = 0; i < textSize; i++)
                    {
                        rtbStr.Append(bytes[i].ToString("x2"));
                    }
                    BinDataStr = rtbStr.ToString().ToUpper(); // 小文字を大文字化

                    AddMessage(ErrComment[(int)Err.Hex_File_Read_OK]);
                    FileLord = true;
                    // ReadFileOKFlag is set before ReadFileEndFlag, so a loop that sees the end
                    // flag reads the final result.
                    ReadFileOKFlag = true;
                    ReadFileEndFlag = true;
                }
                else
                {
                    BinDataStr = "";
                    FileLord = false;
                    ReadFileOKFlag = false;
                    ReadFileEndFlag = true;
                    AddMessage(ErrComment[(int)Err.Hex_File_Read_err]);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            { 
                Console.WriteLine(ex.Message + "\n Cannot open file.");
                BinDataStr = "";
                FileLord = false;
                ReadFileOKFlag = false;
                ReadFileEndFlag = true;
                AddMessage(ErrComment[(int)Err.Hex_File_Read_err]);
                return;
            }
            finally
            {
                ReadNow = false;
            }
        }

        private delegate void AddMsg(string message);

        /// <summary>
        /// Invoke re-posts a call from a worker thread to the UI thread and blocks until the text
        /// is appended. This works during VerUpbtn_Click's wait loop because that loop calls
        /// DoEvents.
        /// </summary>
        private void AddMessage(string Message)
        {
            if (this.InvokeRequired)
            {
                AddMsg am = new AddMsg(AddMessage);
                this.Invoke(am, new object[] { Message });
            }
            else
            {
                NowDataShow.AppendText(Message);
            }
        }

        private Err PRSCheck()
        {
            // 戻り値：0 -> コマンド送信失敗　1 -> 受信失敗　2 -> 受信成功　3 -> タイムアウト
            switch (_task.Sendcomm.ConnectChk_DataUpdate())
            {
                // Both failure codes and any unknown code give PRS_No_Disable. Only 3 is kept
                // apart as No_Response, which ComStart's Restart path accepts.
                case 0:
                    return Err.PRS_No_Disable;

                case 1:
                    return Err.PRS_No_Disable;

                case 3:
                    return Err.No_Response;

                case 2:
                    return Err.NoError;

                default:
                    return Err.PRS_No_Disable;
            }
        }

        /// <summary>
        /// Used after the update. It passes only when the read version equals "0014" for a
        /// multi-point unit or "0008" for a single-point unit, the same values VerUpbtn_Click
        /// treats as the newest. Result 3 gives ReadNonresponse, and every other failure sets
        /// _QMC1Version to null and gives Err.Error.
        /// </summary>
        private Err VersionCheck()
        {
            try
            {
                switch (_task.Sendcomm.QMC1VersionChk(1))
                {
                    case 0:
                        _QMC1Version = null;
                        return Err.Error;

                    case 1:
                        _QMC1Version = null;
                        return Err.Error;

                    case 2:
                        _QMC1Version = _task.RD_QMCVER_number_text;

                        if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
                        {
                            // Example: a multi-point read of "0014" passes, while "0013" returns
                            // Err.Error even though the read worked.
                            if (_QMC1Version != null && API.ConvHexToInt("0014") == API.ConvHexToInt(_QMC1Version))
                            {
                                return Err.NoError;
                            }
                            return Err.Error;
                        }
                        else                                    //単点：0
                        {
                            if (_QMC1Version != null && API.ConvHexToInt("0008") == API.ConvHexToInt(_QMC1Version))
                            {
                                return Err.NoError;
                            }
                            return Err.Error;
                        }

                        

                    case 3:
                        _QMC1Version = null;
                        return Err.ReadNonresponse;

                    default:
                        _QMC1Version = null;
                        return Err.Error;
                }
            }
            catch
            {
                return Err.Error;
            }
        }

        private void VerUpbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns at once if an earlier click is still inside this handler, which the
                // DoEvents loop below makes possible.
                if (VerUpBtnBusyFlg == true)
                {
                    return;
                }
                VerUpBtnBusyFlg = true;

                //QMC1-Cxに繋いでボタン押下
                if (_task.QMCCom != null)
                {
                    // The port is closed before the PRS check and again after the version read, so
                    // it is closed before the user is asked to confirm.
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                }

                string QMC1Kind_text;
                string QMC1MaxVer;

                Err Err_Mag;

                // Refreshes the type and version labels. On failure both are cleared, but the
                // handler still goes on to read the version.
                Err_Mag = PRSCheck();
                if (Err_Mag == Err.NoError) //QMC1－Cxであれば
                {
                    if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
                    {
                        lblQMCTypeText.Text = Properties.Resources.DataUpdate_form_17;  //多点機種選択表示
                        if (_task.UpdateVerNoStr_MT != null)
                        {
                            lblNewVerText.Text = _task.UpdateVerNoStr_MT; //バージョン表示追加
                        }
                        else
                        {
                            lblNewVerText.Text = ""; //バージョン表示追加
                        }
                    }
                    else                                        //単点：0
                    {
                        lblQMCTypeText.Text = Properties.Resources.DataUpdate_form_16;    //単点機種選択表示
                        if (_task.UpdateVerNoStr != null)
                        {
                            lblNewVerText.Text = _task.UpdateVerNoStr; //バージョン表示追加
                        }
                        else
                        {
                            lblNewVerText.Text = ""; //バージョン表示追加
                        }
                    }
                }
                else
                {
                    lblQMCTypeText.Text = "";  //機種選択表示
                    lblNewVerText.Text = ""; //バージョン表示追加
                }

                // Result 2 is the only success code; QMC1VerDispFlgFW then also allows ComStart's
                // control-prohibit step.
                if (_task.Sendcomm.QMC1VersionChk(1) == 2) {
                    QMC1VerDispFlgFW = true;
                }
                else
                {
                    QMC1VerDispFlgFW = false;
                }

                if (_task.QMCCom != null)
                {
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                }

                System.Windows.Forms.DialogResult result;
                string RTMesStr;
                string RtCaption = Properties.Resources.msg000;

                if (QMC1VerDispFlgFW == true)
                { 
                    if (API.Mid(_task.RD_QMCVER_number_text, 1, 1) == "0")
                    {
                        lblNowVerText.Text = "V" + API.Mid(_task.RD_QMCVER_number_text, 2, 1) + "." + API.Right("00" + API.Right(_task.RD_QMCVER_number_text, 2), 2);
                    }
                    else
                    {
                        lblNowVerText.Text = "V" + API.Mid(_task.RD_QMCVER_number_text, 1, 2) + "." + API.Right("00" + API.Right(_task.RD_QMCVER_number_text, 2), 2);
                    }
                    _QMC1Version = _task.RD_QMCVER_number_text;
                }
                else
                {
                    // The version is unreadable, so the write stays disabled unless Restart is
                    // both visible and checked, which needs a matching PRS number typed into
                    // txbPRS.
                    _QMC1Version = null;
                    lblNowVerText.Text = "";
                    WriteBtn.Enabled = false;
                    RTMesStr = Properties.Resources.msg165;
                    result = System.Windows.Forms.MessageBox.Show(
                            RTMesStr,
                            RtCaption,
                            MessageBoxButtons.OK);
                    if(Restart.Visible == true && Restart.Checked == true)
                    {
                        WriteBtn.Enabled = true;
                    }
                    else
                    {
                        VerUpBtnBusyFlg = false;
                        return;
                    }
                }

                // Version gate by unit type, using hex comparison. Single-point: "0007" passes;
                // "0008" or higher shows msg163 unless it is exactly "0008" with Restart visible
                // and checked; below "0006" shows msg170. Multi-point uses "0011" and "0014" the
                // same way.
                if (QMC1VerDispFlgFW == true)
                {
                    if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
                    {
                        QMC1Kind_text = "0011";
                        QMC1MaxVer = "0014";
                    }
                    else
                    {
                        QMC1Kind_text = "0006";
                        QMC1MaxVer = "0008";
                    }

                    if (_QMC1Version != null)
                    {
                        if (API.ConvHexToInt(QMC1MaxVer) <= API.ConvHexToInt(_QMC1Version))
                        {
                            if (API.ConvHexToInt(QMC1MaxVer) == API.ConvHexToInt(_QMC1Version) && Restart.Visible == true && Restart.Checked == true)
                            {
                                //特別にメッセージする必要はないと思う。
                            }
                            else
                            {
                                WriteBtn.Enabled = false;
                                RTMesStr = Properties.Resources.msg163;
                                result = System.Windows.Forms.MessageBox.Show(
                                        RTMesStr,
                                        RtCaption,
                                        MessageBoxButtons.OK);
                                VerUpBtnBusyFlg = false;
                                return;
                            }
                        }
                        else if (API.ConvHexToInt(_QMC1Version) < API.ConvHexToInt(QMC1Kind_text))
                        {
                            WriteBtn.Enabled = false;
                            RTMesStr = Properties.Resources.msg170;
                            result = System.Windows.Forms.MessageBox.Show(
                                    RTMesStr,
                                    RtCaption,
                                    MessageBoxButtons.OK);
                            VerUpBtnBusyFlg = false;
                            return;
                        }
                    }
                }
                else
                {
                    if (Restart.Visible == false && Restart.Checked == false)
                    {
                        if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
                        {
                            QMC1Kind_text = "0011";
                            QMC1MaxVer = "0014";
                        }
                        else
                        {
                            QMC1Kind_text = "0006";
                            QMC1MaxVer = "0008";
                        }

                        if (_QMC1Version != null && API.ConvHexToInt(QMC1MaxVer) <= API.ConvHexToInt(_QMC1Version))
                        {
                            WriteBtn.Enabled = false;
                            RTMesStr = Properties.Resources.msg163;
                            result = System.Windows.Forms.MessageBox.Show(
                                    RTMesStr,
                                    RtCaption,
                                    MessageBoxButtons.OK);
                            VerUpBtnBusyFlg = false;
                            return;
                        }
                        else if (_QMC1Version != null && API.ConvHexToInt(_QMC1Version) < API.ConvHexToInt(QMC1Kind_text))
                        {
                            WriteBtn.Enabled = false;
                            RTMesStr = Properties.Resources.msg170;
                            result = System.Windows.Forms.MessageBox.Show(
                                    RTMesStr,
                                    RtCaption,
                                    MessageBoxButtons.OK);
                            VerUpBtnBusyFlg = false;
                            return;
                        }
                    }
                }

                // The user must confirm with Yes; No leaves WriteBtn disabled.
                RTMesStr = Properties.Resources.msg169;
                result = System.Windows.Forms.MessageBox.Show(
                        RTMesStr,
                        RtCaption,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    WriteBtn.Enabled = false;
                    VerUpBtnBusyFlg = false;
                    return;
                }

                NowDataShow.Clear();
                // The same file loading as RereadDatFile. The loaded type is recorded in
                // ReadedDatFileMTFlg, and the loop pumps messages until SetWriteFile or Analys
                // sets ReadFileEndFlag.
                ReadFileEndFlag = false;

                if (_task.QMCTypeMTFlg_FWUpdate == true)    //多点：1
                {
                    SetWriteFile_MT();
                    _task.ReadedDatFileMTFlg = true;
                }
                else
                {
                    SetWriteFile();
                    _task.ReadedDatFileMTFlg = false;
                }
                while (ReadFileEndFlag == false)
                {
                    System.Threading.Thread.Sleep(50);
                    System.Windows.Forms.Application.DoEvents();
                }


                // WriteBtn follows the load result, overriding any earlier enabling above.
                if (ReadFileOKFlag == false)
                {
                    WriteBtn.Enabled = false;
                }
                else
                {
                    WriteBtn.Enabled = true;
                }

                VerUpBtnBusyFlg = false;
            }
            catch
            {
                // Any exception only clears the busy flag, so the button works again; WriteBtn
                // keeps whatever state it had.
                VerUpBtnBusyFlg = false;
            }
        }

        /// <summary>
        /// Creates the data folder if needed and proposes a file name of year, month, day, hour,
        /// minute and second joined by underscores, without zero padding. It hands the chosen path
        /// to DatFileSaveProc; Cancel does nothing.
        /// </summary>
        private void FileSavebtn_Click(object sender, EventArgs e)
        {
            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();

            if (!Directory.Exists(_task.SetDataDir))
            {
                Directory.CreateDirectory(_task.SetDataDir);
            }
            SaveFileDialog1.InitialDirectory = _task.SetDataDir;

            SaveFileDialog1.Filter = "*.dat(Data file)|*.dat";
            SaveFileDialog1.DefaultExt = "dat";
            SaveFileDialog1.FileName = string.Format("{0}_{1}_{2}_{3}_{4}_{5}.dat", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            SaveFileDialog1.RestoreDirectory = true;

            DialogResult DiaResult = SaveFileDialog1.ShowDialog();

            if (DiaResult != DialogResult.OK)
            {
                return;
            }
            _task.DatFileSaveProc(SaveFileDialog1.FileName);
        }

        private void txbPRS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the key, so only digits and control keys such as
            // Backspace reach the box; with MaxLength 4, the entry is at most four digits.
            e.Handled = !Char.IsDigit(e.KeyChar) &&  // 数値ではない
                          !Char.IsControl(e.KeyChar);   // コントロール文字ではない
        }

        private void txbPRS_KeyUp(object sender, KeyEventArgs e)
        {
            // Compares the typed text with the ToString text of either stored PRS number; a match
            // shows the Restart checkbox, and anything else hides it. Hiding does not clear
            // Checked, which is why the code tests Visible and Checked together.
            if ((txbPRS.Text == _task.QMCPRSNo.ToString()) || (txbPRS.Text == _task.QMCPRSNo_MT.ToString()))
            {
                Restart.Visible = true;
            }
            else
            {
                Restart.Visible = false;
            }
        }
    }
}
#endregion

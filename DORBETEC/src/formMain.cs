/*
 * Builds and starts the main window: the constructor sets resource texts, creates sixteen per-slot
 * combo boxes and menu items, creates the shared TaskMgr and the opening dialog, and fills the
 * 16-slot per-device tables in _task from the saved system settings. The Load event then runs
 * initialProc, which creates folders, loads and opens the serial settings and decides a session
 * state (END, READ or SHOW). Depending on that state, Load may read device data on a background
 * thread while polling its progress. Afterwards it creates the sub-dialogs, checks the password,
 * fills the tree view and starts the timer and chart. Every step reads and writes the one _task
 * instance, so the constructor must finish before Load runs.
 */
using ShinkoComm_V205;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DORBETEC
{
    public partial class formMain : Form
    {
        #region 定数

        /// <summary>加算用</summary>
        private ushort[] Bit =
            {
            1, 2, 4, 8, 16, 32, 64, 128,
            256, 512, 1024, 2048, 4096, 8192, 16384, 32768
        };
        #endregion

        #region 変数

        /// <summary>送信対象のチェックボックス</summary>
        private CheckBox[] CkbQtc = new CheckBox[16];

        /// <summary>
        /// One hidden drop-down per slot, built in InitMain; Tag holds the slot index 0-15 so the
        /// shared SelectedIndexChanged handler can tell which slot changed.
        /// </summary>
        private ComboBox[] CbbDev = new ComboBox[16];

        /// <summary>
        /// Per-slot items placed under the device upload menu; Tag carries the slot index and Text
        /// shows the 1-based number.
        /// </summary>
        private ToolStripMenuItem[] TSMUpload = new ToolStripMenuItem[16];

        /// <summary>
        /// Per-slot items placed under the device download menu, tagged and labelled like the
        /// upload items.
        /// </summary>
        private ToolStripMenuItem[] TSMDownload = new ToolStripMenuItem[16];

        /// <summary>
        /// Per-slot parent items under the host flag-clear menu; they have no Click handler and
        /// only hold the Clear and NoClear children.
        /// </summary>
        private ToolStripMenuItem[] TSMHostSetFlagClearDevice = new ToolStripMenuItem[16];

        /// <summary>
        /// Per-slot parent items under the USB flag-clear menu; like the host parents, they only
        /// hold the Clear and NoClear children.
        /// </summary>
        private ToolStripMenuItem[] TSMUSBSetFlagClearDevice = new ToolStripMenuItem[16];

        /// <summary>
        /// Host "clear" child of each slot's parent item; its Tag is the same slot index as the
        /// parent's.
        /// </summary>
        private ToolStripMenuItem[] TSMHostClear = new ToolStripMenuItem[16];

        /// <summary>
        /// Host "no clear" child of each slot's parent item, sharing the parent's slot index in
        /// Tag.
        /// </summary>
        private ToolStripMenuItem[] TSMHostNoClear = new ToolStripMenuItem[16];

        /// <summary>
        /// USB "clear" child of each slot's USB parent item.
        /// </summary>
        private ToolStripMenuItem[] TSMUSBClear = new ToolStripMenuItem[16];

        /// <summary>
        /// USB "no clear" child of each slot's USB parent item.
        /// </summary>
        private ToolStripMenuItem[] TSMUSBNoClear = new ToolStripMenuItem[16];

        /// <summary>
        /// Filled during Load from the resource strings formMain_group_00 to formMain_group_15.
        /// </summary>
        public string[] NodeNamesText = new string[16];
        /// <summary>
        /// Filled during Load as "main group text\group text", with entries numbered across all
        /// main groups in order.
        /// </summary>
        public string[] NodeNamesFullPathText = new string[16];

        #endregion

        /// <summary>
        /// ユーザファイル格納先フォルダ
        /// </summary>
        public string AppDataPath = string.Empty;

        #region フォーム関連

        /// <summary>
        /// 本フォームの起動
        /// </summary>
        public formMain()
        {
            // Any exception during construction shows its message titled with the method name; the
            // steps after the throwing line are skipped.
            try
            {
                InitializeComponent();


                // Texts are set before InitMain so the dynamically added menus sit under menus
                // that already carry their localized captions.
                InitLang_FormMain();

                // InitMain runs before _task exists; this works because its only _task use is
                // inside the context-menu Opening delegate, which reads _task at open time.
                InitMain();
                // Both dialogs receive this same TaskMgr, so settings and status they change are
                // seen by the main form.
                _task = new TaskMgr();
                _trsDlg = new formSubDisp_TRS(_task);
                _openingDlg = new formOpening(_task);
                _openingDlg.BringToFront();
                // Refresh right after Show paints the dialog at once, because the constructor
                // keeps the UI thread busy until it returns.
                _openingDlg.Show();
                _openingDlg.Refresh();


                // When the system settings file is flagged as freshly initialized, the
                // comm-condition panel is shown so settings can be entered first.
                if (_task._systemXML.bInitSystemFileFlag)
                {
                    _openingDlg.pnlCommCondition.Visible = true;
                }

                // Blocks construction while pumping messages, so the opening dialog stays usable
                // until the init flag clears or ForceEnd is set.
                while (_task._systemXML.bInitSystemFileFlag && (!_task.ForceEnd))
                {
                    //待機
                    Application.DoEvents();
                }

                // Connection counts come from the saved settings; Connectdevice is replaced with a
                // new zeroed 16-slot array before the loop below fills it.
                _task.OCK.ConnectCnt = _task._systemXML.Paramater.MaxConnect;
                _task.OCK.VisibleCnt = _task._systemXML.Paramater.SetDeviceNo;
                _task.OCK.Connectdevice = new int[16];


                //QTCQMCver保持データの初期化
                for (int i = 0; i < 16; i++)
                {
                    // Every one of the 16 slots starts with the same version value and the
                    // 4-channel flag set.
                    _task.QTC42Ver[i] = QTC1DeviceVer._QTC42_FromV200;
                    _task.QTC1CH4Flg[i] = true;
                }
                _task.QTCVerupSupportQMCVersionFlag = true;


                //特別な5chQTC1保持データの初期化
                for (int i = 0; i < 16; i++)
                {
                    // All 16 slots start with the special flag cleared.
                    _task.QTC1SpecFlg[i] = false;
                }

                //EqName再読み込み
                for (int i = 0; i < 16; i++)
                {
                    // Saved names fill the first slots and the rest get the default resource text
                    // with a 1-based number; with 3 saved names, slots 3-15 become "msg020 4" to
                    // "msg020 16".
                    if (i < _task._systemXML.Paramater.EqNameList.Count)
                    {
                        _task.EqNames[i] = _task._systemXML.Paramater.EqNameList[i];
                    }
                    else
                    {
                        _task.EqNames[i] = $"{Properties.Resources.msg020} {i + 1}";
                    }
                }

                //接続情報算出
                for (int i = 0; i < 16; i++)
                {
                    // Saved selection strings are parsed into Connectdevice; a missing slot
                    // defaults to its own index and is appended to the saved list. With 2 saved
                    // entries, slots 2-15 get "2" to "15" and the list grows to 16. A non-numeric
                    // saved entry makes int.Parse throw into the catch below.
                    if (i < _task._systemXML.Paramater.CmbSelectDeviceIndexList.Count)
                    {
                        _task.CmbSelectDeviceIndex[i] = _task._systemXML.Paramater.CmbSelectDeviceIndexList[i];
                        _task.OCK.Connectdevice[i] = int.Parse(_task.CmbSelectDeviceIndex[i]);
                    }
                    else
                    {
                        _task.CmbSelectDeviceIndex[i] = i.ToString();
                        _task.SystemXML.Paramater.CmbSelectDeviceIndexList.Add(_task.CmbSelectDeviceIndex[i]);
                        _task.OCK.Connectdevice[i] = int.Parse(_task.CmbSelectDeviceIndex[i]);
                    }
                }

                // Panel names are the container's Name plus ".Panel1" or ".Panel2", so a container
                // named "splitContainer4" yields "splitContainer4.Panel1".
                SplitContainer4_Name = splitContainer4.Name;
                SplitContainer4_Panel1_Name = splitContainer4.Name + ".Panel1";
                SplitContainer4_Panel2_Name = splitContainer4.Name + ".Panel2";

                // Called last, once the layout names above have been recorded.
                SaveSizes();

            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                MessageBox.Show(msg, MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Assigns every fixed caption from the resource file, so the language follows the
        /// resources of the current UI culture.
        /// </summary>
        private void InitLang_FormMain()
        {

            Text = Properties.Resources.Main_000_formMain;
            mnu_File.Text = Properties.Resources.Main_001_mnu_File;
            PrinterPToolStripMenuItem.Text = Properties.Resources.Main_002_PrinterPToolStripMenuItem;
            EndEToolStripMenuItem.Text = Properties.Resources.Main_003_EndEToolStripMenuItem;
            mnu_User.Text = Properties.Resources.Main_008_mnu_User;
            LoggingLToolStripMenuItem.Text = Properties.Resources.Main_009_LoggingLToolStripMenuItem;
            mnu_Start.Text = Properties.Resources.Main_010_mnu_Start;
            mnu_FileStop.Text = Properties.Resources.Main_011_mnu_FileStop;
            CommunicationConditionCToolStripMenuItem.Text = Properties.Resources.Main_015_CommunicationConditionCToolStripMenuItem;
            mnu_Help.Text = Properties.Resources.Main_016_mnu_Help;
            HelpMToolStripMenuItem.Text = Properties.Resources.Main_017_HelpMToolStripMenuItem;
            VersionInformationVToolStripMenuItem.Text = Properties.Resources.Main_018_VersionInformationVToolStripMenuItem;
            // The second version menu item shares the first one's resource string.
            versionInformationVToolStripMenuItem1.Text = Properties.Resources.Main_018_VersionInformationVToolStripMenuItem;
            softwareUpdateUToolStripMenuItem.Text = Properties.Resources.Main_019_dataUpdateToolStripMenuItem;
            sIFFunctionToolStripMenuItem.Text = Properties.Resources.Main_035_PLCcommunication;
            passwordRegistrationPToolStripMenuItem.Text = Properties.Resources.PasswordSet_006_PasswordRegistrationMenuItem;

            tabPageMain.Text = Properties.Resources.Main_020_tabOne;
            tabPageGraph.Text = Properties.Resources.Main_021_tabChart;

            uploadUToolStripMenuItem.Text = Properties.Resources.Menu_upload;
            downloadDToolStripMenuItem.Text = Properties.Resources.Menu_download;
            deviceuploadGToolStripMenuItem.Text = Properties.Resources.Menu_upload1;
            devicedowloadGToolStripMenuItem.Text = Properties.Resources.Menu_download1;
            fileLoadLToolStripMenuItem.Text = Properties.Resources.Menu_fileload;
            fileSaveSToolStripMenuItem.Text = Properties.Resources.Menu_filesave;
            communicationConditionAutoSearchSToolStripMenuItem.Text = Properties.Resources.Menu_autosearch;
            hostSetValueChangeFlagClearSelectionHToolStripMenuItem.Text = Properties.Resources.Menu_HostChangFlagClear;
            USBSetValueChangeFlagClearSelectionUToolStripMenuItem.Text = Properties.Resources.Menu_USBChangFlagClear;
            SettingValueCopyOnTheScreenCToolStripMenuItem.Text = Properties.Resources.SubDisp_File_036_MenuTitle;
            communicationErrorMToolStripMenuItem.Text = Properties.Resources.Menu_Error;
            modelChangeOToolStripMenuItem.Text = Properties.Resources.Menu_modelchange;
            LblNumber.Text = Properties.Resources.LblNumber;

            lblCommPort.Text = Properties.Resources.Main_024_Label4;
            lblCommProtocol.Text = Properties.Resources.Main_029_Label1;
            lblCommNo.Text = Properties.Resources.Main_031_Label;
            lblCommSpeed.Text = Properties.Resources.Main_025_Label3;
            lblCommDatabitParity.Text = Properties.Resources.Main_030_Label5;
            lblMaxConnect.Text = Properties.Resources.Main_023_Label7;
            ckbStartOnline.Text = Properties.Resources.Main_046_ckbStartOnline;
            lblCommStopbit.Text = Properties.Resources.Main_032_stopbit;
            setSynchronizationIToolStripMenuItem1.Text = (Properties.Resources.Main_041_SetSynchronization);
            enabledSynSet.Text = (Properties.Resources.Main_042_Enabled);
            DisabledSynSet.Text = (Properties.Resources.Main_043_Disabled);
            lblErrDisp.Text = Properties.Resources.Main_034_lblErrDisp;
            btnOnlineOffline.Text = Properties.Resources.Main_001_onlineoffline;

            lblQMC1Type.Text = Properties.Resources.lblQMC1Type;
            dataClearRToolStripMenuItem.Text = Properties.Resources.Menu_dataclear;
            ckbAllPort.Text = Properties.Resources.ckbAllPort;

            btnDeviceMng.Text = Properties.Resources.btnDeviceMng;


            // 多言語対応接続モジュール表示
            lblConnectModuleNoText.Text = Properties.Resources.Main_ConnectModuleNo;


            // 8ポートベースのテキストエリアの場合、Properties変更で”AutoSize : True”、”MaximumSize : 348, 0”等を設定しても
            // 反映されない為、画面オープン時に設定を行うように変更
            USBmemolbl.Text = Properties.Resources.Main_045_USBmemo;
            // A height of 0 in MaximumSize leaves height unlimited, so with AutoSize the label
            // wraps at 341 pixels and grows downward.
            USBmemolbl.MaximumSize = new Size(341, 0);
            USBmemolbl.AutoSize = true;

        }

        /// <summary>
        /// Prepares the grid and creates, per slot 0-15, one combo box and the upload, download and
        /// flag-clear menu items, wiring each to a shared handler that reads the slot from Tag.
        /// </summary>
        private void InitMain()
        {
            //データグリッドの処理追加
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // With EnableResizing the header height is not recomputed automatically, so doubling
            // it here takes effect.
            dataGridView1.ColumnHeadersHeight *= 2;
            dataGridView1.MouseDown += new MouseEventHandler(DataGridView1_MouseDown);


            InitializeContextMenu();
            // Each pass builds every per-slot control for slot i; all sixteen are created even if
            // fewer devices are shown.
            for (int i = 0; i < 16; i++)
            {
                CbbDev[i] = new ComboBox();
                CbbDev[i].DropDownStyle = ComboBoxStyle.DropDownList;
                CbbDev[i].Visible = false;
                CbbDev[i].Tag = i;
                // Items are labelled 1 to 16, so SelectedIndex k stands for the label "DeviceName
                // k+1".
                for (int j = 1; j <= 16; j++)
                {
                    CbbDev[i].Items.Add(Properties.Resources.DeviceName + " " + j);
                }
                CbbDev[i].SelectedIndexChanged += new EventHandler(CbbDev_SelectedIndexChanged);

                CbbDev[i].ContextMenuStrip = CreateContextMenu(CbbDev[i]);
                // The context menu opens only while offline; in any other online state the Opening
                // event is cancelled.
                CbbDev[i].ContextMenuStrip.Opening += delegate (object sender, CancelEventArgs e)
                {
                    if (_task.OnlineStat != OnlineStatus._Offline)
                    {
                        e.Cancel = true;
                    }
                    return;
                };


                TSMUpload[i] = new ToolStripMenuItem();
                TSMUpload[i].Tag = i;
                TSMUpload[i].Click += new EventHandler(TSMUpload_Click);
                // Tag keeps the 0-based slot while the caption shows the 1-based number, e.g. slot
                // 0 reads "DeviceName 1".
                TSMUpload[i].Text = Properties.Resources.DeviceName + " " + (i + 1);
                deviceuploadGToolStripMenuItem.DropDownItems.AddRange
                    (new ToolStripItem[] { TSMUpload[i] });

                TSMDownload[i] = new ToolStripMenuItem();
                TSMDownload[i].Tag = i;
                TSMDownload[i].Click += new EventHandler(TSMDownload_Click);
                TSMDownload[i].Text = Properties.Resources.DeviceName + " " + (i + 1);
                devicedowloadGToolStripMenuItem.DropDownItems.AddRange
                    (new ToolStripItem[] { TSMDownload[i] });

                // No Click handler is attached here; only the children below act on a click.
                TSMHostSetFlagClearDevice[i] = new ToolStripMenuItem();

                TSMHostSetFlagClearDevice[i].Tag = i;
                TSMHostSetFlagClearDevice[i].Text = Properties.Resources.DeviceName + " " + (i + 1);
                hostSetValueChangeFlagClearSelectionHToolStripMenuItem.DropDownItems.AddRange
                    (new ToolStripItem[] { TSMHostSetFlagClearDevice[i] });

                TSMHostClear[i] = new ToolStripMenuItem();
                TSMHostClear[i].Tag = i;
                // Clear and NoClear children carry the same Tag as their parent, so their handlers
                // get the slot directly from the clicked item.
                TSMHostClear[i].Click += new EventHandler(TSMHostClear_Click);
                TSMHostClear[i].Text = Properties.Resources.Menu_ChangeClear;
                TSMHostSetFlagClearDevice[i].DropDownItems.AddRange
                    (new ToolStripItem[] { TSMHostClear[i] });

                TSMHostNoClear[i] = new ToolStripMenuItem();
                TSMHostNoClear[i].Tag = i;
                TSMHostNoClear[i].Click += new EventHandler(TSMHostNoClear_Click);
                TSMHostNoClear[i].Text = Properties.Resources.Menu_ChangeNoClear;
                TSMHostSetFlagClearDevice[i].DropDownItems.AddRange
                    (new ToolStripItem[] { TSMHostNoClear[i] });

                TSMUSBSetFlagClearDevice[i] = new ToolStripMenuItem();
                TSMUSBSetFlagClearDevice[i].Tag = i;
                TSMUSBSetFlagClearDevice[i].Text = Properties.Resources.DeviceName + " " + (i + 1);
                USBSetValueChangeFlagClearSelectionUToolStripMenuItem.DropDownItems.AddRange
                    (new ToolStripItem[] { TSMUSBSetFlagClearDevice[i] });

                TSMUSBClear[i] = new ToolStripMenuItem();
                TSMUSBClear[i].Tag = i;
                TSMUSBClear[i].Click += new EventHandler(TSMUSBClear_Click);
                TSMUSBClear[i].Text = Properties.Resources.Menu_ChangeClear;
                TSMUSBSetFlagClearDevice[i].DropDownItems.AddRange
                    (new ToolStripItem[] { TSMUSBClear[i] });

                TSMUSBNoClear[i] = new ToolStripMenuItem();
                TSMUSBNoClear[i].Tag = i;
                TSMUSBNoClear[i].Click += new EventHandler(TSMUSBNoClear_Click);
                TSMUSBNoClear[i].Text = Properties.Resources.Menu_ChangeNoClear;
                TSMUSBSetFlagClearDevice[i].DropDownItems.AddRange
                    (new ToolStripItem[] { TSMUSBNoClear[i] });
            }

        }
        /// <summary>
        /// 本ソフトウェアを使用した際の起動プロセスをここに記載
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formMain_Load(object sender, EventArgs e)
        {
            // Any exception during loading shows its message and leaves the form in whatever state
            // it reached.
            try
            {
                //基本処理
                ECState session = initialProc();
                // The device chosen for display starts as the connection number loaded from
                // settings.
                _task.OCK.MainSelectEqNo = _task.OCK.ConnectNo;
                int no = _task.OCK.ConnectNo;

                //極論システムファイルが正確に存在しない場合、起動すらさせないためこちらに移動。
                _task.ReadStat = false;
                _task.RDFStat = ERDFs._NoneFile;
                for (ushort i = 0; i < 16; i++)
                {
                    _task.RDFStat_EachQTCDevice[i] = ERDFs._NoneFile;
                }
                _task.OnlineStat = OnlineStatus._Offline;
                //システムファイルが見つからない場合
                if (session == ECState.END)
                {
                    Close();
                    return;
                }
                //オフラインの場合
                if (session == ECState.READ)
                {
                    _openingDlg.cmbCommDatabitParity.Enabled = false;
                    _openingDlg.cmbCommNo.Enabled = false;
                    _openingDlg.cmbCommPort.Enabled = false;
                    _openingDlg.cmbCommSpeed.Enabled = false;
                    _openingDlg.cmbCommStopbit.Enabled = false;
                    _openingDlg.ckbStartOnline.Enabled = false;
                    _openingDlg.ckbAllPort.Enabled = false;
                    if (_task.QMCCom != null)
                    {
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                    }
                }

                //データ読み込み
                foreach (short val in _task.RunItemArr.ToList())
                {
                    if ((session != ECState.SHOW) && (_task.RDFStat != ERDFs._QMCFile))
                    {
                        _openingDlg.cmbCommDatabitParity.Enabled = false;
                        _openingDlg.cmbCommNo.Enabled = false;
                        _openingDlg.cmbCommPort.Enabled = false;
                        _openingDlg.ckbAllPort.Enabled = false;
                        _openingDlg.cmbCommSpeed.Enabled = false;
                        _openingDlg.cmbCommStopbit.Enabled = false;
                        _openingDlg.ckbStartOnline.Enabled = false;

                        // The read uses the item list for online reading; its error flag is
                        // cleared right after the start so that only errors from this read are
                        // seen below.
                        _task.ThreadReadStart(no, _task.GetItemList(EListType._OnlineRD), false, 0);
                        _task.UploadComunicationError = false;

                        //Task終了を待機
                        while (_task.ThreadReadState == 0)
                        {
                            if (_task.ForceEnd)
                            {
                                Close();
                                return;
                            }

                            _openingDlg.ProgressValue = (int)_task._dProgressValue;
                            _openingDlg.toolStripStatusLabelState.Text = Properties.Resources.msg147 + (int)_task._dProgressValue + "%...";
                            System.Threading.Thread.Sleep(100);              // 0.1秒間待機
                            Application.DoEvents();
                        }
                        //終了(thread動作終了 boolean値) or オンライン全停止
                        if (_task.ThreadReadState == EThreadState.Abort || _task.UploadComunicationError)
                        {
                            _task.UploadComunicationError = false;
                            _task.ReadStat = false;
                            _task.RDFStat = ERDFs._NoneFile;
                            for (ushort i = 0; i < 16; i++)
                            {
                                _task.RDFStat_EachQTCDevice[i] = ERDFs._NoneFile;
                            }
                            _task.OnlineStat = OnlineStatus._Offline;
                        }
                        else
                        {
                            _task.ReadStat = true;
                            _task.RDFStat = ERDFs._QMCFile;
                            for (ushort i = 0; i < 16; i++)
                            {
                                _task.RDFStat_EachQTCDevice[i] = ERDFs._QMCFile;
                            }
                            _task.OnlineStat = OnlineStatus._OfflineToOnlineDuring;
                        }
                    }

                }
                //強制終了
                if (_task.ForceEnd)
                {
                    Close();
                    return;
                }
                graph1.DebugMode = false;

                //監視項目パラチェック
                for (ushort i = 0; i < 16; i++)
                {
                    // Checks 16 slots by 4 items, 64 calls in all, before the graph is built from
                    // that data.
                    for (ushort j = 0; j < 4; j++)
                    {
                        _task.ParaCheck(i, j);
                    }
                }
                InitializeGraph();
                GraphDataSet();

                //ダイアログボックス作成
                _SIFSettingDlg = new formSIF(_task);
                _StatusFlgDlg = new formStatusFlag(_task);

                _StatusFlgDlgQMC = new formStatusFlagQMC1(_task);    //QMCステータスフラグ

                _ComErrorDlg = new formError(_task);

                // EndFlag is set before Close and the reference is cleared afterwards, so the
                // opening dialog is not used again.
                if ((_openingDlg != null) && (_openingDlg.IsDisposed == false))
                {
                    _openingDlg.EndFlag = true;
                    _openingDlg.Close();
                    _openingDlg = null;
                }
                //パスワード領域
                string passWord = _task.SystemXML.Paramater.Password;
                string passWordEnable = _task.SystemXML.Paramater.PasswordEnable;
                // The prompt appears only when a password is stored and the enable field equals
                // the hash of "False"; any result other than OK closes the form.
                if (!string.IsNullOrEmpty(passWord))
                {
                    if (passWordEnable == API.HashPassword("False"))
                    {
                        formPasswordInput formPasswordInput = new formPasswordInput(passWord);
                        //モーダルでフォーム画面を開きパスワードが正確でなければシャットダウン
                        DialogResult result = formPasswordInput.ShowDialog(this);
                        if (result != DialogResult.OK)
                        {
                            Close();
                            return;
                        }

                    }
                }

                // SetDeviceNo is a 1-based count while SelectedIndex is 0-based, so 4 selects
                // index 3; a value of 0 gives -1 and clears the selection.
                CbbNumber.SelectedIndex = _task.SystemXML.Paramater.SetDeviceNo - 1;
                UpdateConnectModuleNo();

                // チェックボックス状態遷移フラグ
                DeviceCmbChangeFormLoadedFlg = true;



                //QMC1型式設定値取得
                if (_task.SystemXML.Paramater.QMC1Type == "QMC1-MT")
                {
                    CbbQMC1Type.SelectedIndex = 1;
                    _task.QMC1MTTypeFlag = true;
                    btnOnlineOffline.Visible = true;
                }
                else
                {
                    CbbQMC1Type.SelectedIndex = 0;
                    _task.QMC1MTTypeFlag = false;
                    btnOnlineOffline.Visible = true;
                }


                // チェックボックス状態遷移フラグ
                _task.QMC1TypeCmbChangeFormLoadedFlg = true;


                //再読み込み
                if (_task.OnlineStat == OnlineStatus._Offline)
                {
                    // Regular reading starts only when still offline after the startup read; a
                    // successful startup read has already moved the state on.
                    _task.ThreadRegularReadingStart();
                }

                #region リソース文字列操作用
                var rm = Properties.Resources.ResourceManager;
                for (ushort i = 0; i < 16; i++)
                {
                    // Resource keys use a two-digit index, so i = 3 reads "formMain_group_03".
                    NodeNamesText[i] = rm.GetString($"formMain_group_{i:00}");
                }

                ushort counter = 0;
                for (ushort index = 0; index < 7; index++)
                {
                    for (ushort indexCnt = 0; indexCnt < _task.ChildGroupNodeNo[index]; indexCnt++)
                    {
                        // The counter runs across all seven main groups. With ChildGroupNodeNo
                        // beginning {3, 2}, entries 0-2 fall under formMain_groupMain_00 and
                        // entries 3-4 under formMain_groupMain_01.
                        NodeNamesFullPathText[counter] = $"{rm.GetString($"formMain_groupMain_{index:00}")}\\{rm.GetString($"formMain_group_{counter:00}")}";
                        counter++;
                    }
                }

                //合計22パターンを作成し、事前登録しておく。
                for (ushort i = 0; i < 22; i++)
                {
                    // Builds 22 pairs of four-digit codes: i = 0 gives "0182" and "0200", and i =
                    // 21 gives "0203" and "0221".
                    _task.Comstring_Setdata_Old[i] = (182 + i).ToString("0000");
                    _task.Comstring_Setdata_Replace[i] = (200 + i).ToString("0000");
                }

                #endregion

                //TreeView初期化
                InitializeTreeView();

                // Runs after InitializeTreeView so the nodes it loads go into the prepared tree,
                // which is then fully expanded.
                Treeview1LoadProc();

                treeView1.ExpandAll();

                //起動完了
                _bInitFlag = true;
                // The form is enabled only after the init flag is set, so input can reach handlers
                // only once loading has finished.
                Enabled = true;

                //リフレッシュタイマ開始
                tmRefresh.Start();

                //Form Resize時
                Resize += new EventHandler(formMain_Resize);

                //グラフ表示
                if (_task.OnlineStat == OnlineStatus._Offline)
                {
                    // Both branches start the chart with the same argument. Offline sets the
                    // chart's Online flag and checks Start; otherwise Online is false, Stop is
                    // checked and Start is disabled.
                    graph1.StartChart(true);
                    _task._graphSystemInfor.Online = true;
                    mnu_Start.Checked = true;
                    mnu_FileStop.Checked = false;
                }
                else
                {
                    graph1.StartChart(true);
                    _task._graphSystemInfor.Online = false;
                    mnu_Start.Checked = false;
                    mnu_Start.Enabled = false;
                    mnu_FileStop.Checked = true;
                }

                //同期オフ
                enabledSynSet.Checked = false;
                DisabledSynSet.Checked = true;

                // 占有ポート全表示チェックボックスの値を反映する
                FormLoadingFlg = true;
                ckbAllPort.Checked = _task.SystemXML.Paramater.AllPortCheck;
                FormLoadingFlg = false;

                if (ckbAllPort.Checked == false)
                {
                    // When unchecked, the list shows the port names the system reports; if none
                    // are found, "COM1" is added so the list is never empty.
                    string[] ArrayPortName = System.IO.Ports.SerialPort.GetPortNames();
                    cmbCommPort.Items.Clear();
                    if (ArrayPortName.Count() > 0)
                    {
                        for (int ix = 0; ix < ArrayPortName.Length; ix++)
                        {
                            cmbCommPort.Items.Add(ArrayPortName[ix]);
                        }
                    }
                    else
                    {
                        cmbCommPort.Items.Add("COM1");
                    }
                }
                else
                {
                    ckbAllPort_CheckedChanged(ckbAllPort, EventArgs.Empty);
                }

            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                MessageBox.Show(msg, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Relays every resize to ResizeControls; this handler is attached only at the end of
        /// formMain_Load.
        /// </summary>
        private void formMain_Resize(object sender, EventArgs e)
        {
            ResizeControls();
        }

        /// <summary>
        /// フォームロード時の初期設定
        /// </summary>
        /// <returns></returns>

        private ECState initialProc()
        {
            // READ is only the starting value; the checks at the end pick SHOW or READ, and END is
            // returned early on failure.
            ECState session = ECState.READ;

            //通信クラス宣言
            _task.QMCCom = new STDComm();

            #region フォルダ作成

            //マイドキュメント確認
            string userPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            //MY DOCUMENT + データファイル保存場所
            string FolderVendor = Path.Combine(userPath, "EXAMPLE DEVICES");
            //MY DOCUMENT + データファイル保存場所 + (TELRELOR-QMC101M)
            DORBETECFolderPath = Path.Combine(FolderVendor, Common.DORBETEC_Vxx_FOLDER);
            //TELRELOR-QMC101Mファイル内 ロギングフォルダ保存場所
            string loggingPath = Path.Combine(DORBETECFolderPath, Common.LOGGING_FOLDER);
            //TELRELOR-QMC101Mファイル内 設定ファイルフォルダ保存場所
            string setDataPath = Path.Combine(DORBETECFolderPath, Common.SETDATA_FOLDER);
            //TELRELOR-QMC101Mファイル内　SIFファイルフォルダ保存場所
            string sifDataPath = Path.Combine(DORBETECFolderPath, Common.SIFDATA_FOLDER);

            //フォルダが存在しない場合は自動生成
            var dirs = new List<string>
            {
                FolderVendor,
                DORBETECFolderPath,
                loggingPath,
                setDataPath,
                sifDataPath
            };

            // Parents come first in the list; Directory.CreateDirectory also creates any missing
            // parents and leaves existing folders alone.
            foreach (string dir in dirs.ToList())
            {
                //存在していない場合は新規作成
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }

            //ロギングファイル格納先
            _task.LoggingDir = loggingPath;
            //設定ファイル格納先
            _task.SetDataDir = setDataPath;
            //SIFファイル格納先
            _task.SIFDataDir = sifDataPath;
            #endregion

            #region フォルダ作成
            //コンピュータ内データ確認
            string computerPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            //COMPUTER DATA + データファイル保存場所
            string FolderVendorComputer = Path.Combine(computerPath, "EXAMPLE DEVICES");
            //COMPUTER DATA + データファイル保存場所 + (TELRELOR-QMC101M)
            AppDataPath = Path.Combine(FolderVendorComputer, Common.DORBETEC_Vxx_FOLDER);

            //フォルダが存在しない場合は自動生成
            if (!Directory.Exists(AppDataPath))
            {
                //存在していない場合は新規作成
                Directory.CreateDirectory(AppDataPath);
            }

            #endregion

            // Copies the saved serial settings into OCK.Com, which LoadComSet reads below.
            ComXMLtoDevice();

            //監視項目辞書ファイル読込
            _task.CreateDictionary();

            _task.MonitorVer = Common.GetAssemblyVersion();
            _task.Live = true;

            // Pumps pending messages and pauses 100 ms before the protocol is updated.
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(100);

            _task.Protocol_Update(false);

            _task.LoadComSet(_task.OCK.Com.Protocol,
                             _task.OCK.Com.Port,
                             _task.OCK.Com.Speed,
                             _task.OCK.Com.Parity,
                             _task.OCK.Com.Databit,
                             _task.OCK.Com.Stopbit,
                             _task.OCK.Com.TimeOut,
                             _task.OCK.Com.Sendwait);

            // Without a usable port handle an error is shown, Live is cleared and END makes Load
            // close the form.
            if (!_task.ComPortHandle)
            {
                MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
                _task.Live = false;
                return ECState.END;
            }

            // Its result decides whether the connection check below is tried.
            bool result = _task.ComHandleChk(_task.OCK.Com.Port);

            bool errflag = false;

            //QMC1-MTフラグ取得
            if (_task.SystemXML.Paramater.QMC1Type == "QMC1-MT")
            {
                _task.QMC1MTTypeFlag = true;
            }
            else
            {
                _task.QMC1MTTypeFlag = false;
            }

            //オンラインから起動
            if (result && _task.SystemXML.Paramater.ValueRead == 0)
            {
                //装置接続確認
                int QNo = _task.OCK.ConnectNo;
                switch (_task.Sendcomm.ConnectChk(QNo, true))
                {
                    case 1:
                        MessageBox.Show(Properties.Resources.msg160, Properties.Resources.msg000, MessageBoxButtons.OK);

                        if (_task.QMCCom != null)
                        {
                            if (_task.ComPortOpen)
                            {
                                _task.QMCCom.PortClose();
                                _task.ComPortOpen = false;
                            }
                        }
                        break;
                    case 2:
                        if (_task.QMC1USBErrorFixFlag || !_task.QMC1MTTypeFlag)
                        {
                            errflag = true;
                            _task.RunItemArr.Add((short)QNo);
                        }
                        break;
                }

                if (_task.ForceEnd)
                {
                    return ECState.END;
                }
            }
            // READ is kept only when ValueRead is 0 and result 2 set errflag. For example,
            // ValueRead 0 with result 2 on a non-MT type returns READ, so Load reads the queued
            // device; any other case returns SHOW.
            if ((_task.SystemXML.Paramater.ValueRead != 0) || (_task.ComPortHandle == false) || errflag == false)
            {
                session = ECState.SHOW;
            }
            else
            {
                session = ECState.READ;
            }

            return session;
        }

        /// <summary>
        /// Protocol is always 3 and data bits always "8", whatever is saved. Unknown parity text
        /// falls back to Even, and a stop-bit text other than "1" or "2" leaves Stopbit unchanged.
        /// The device timeout, comm timeout and send wait are also fixed here regardless of the
        /// saved settings.
        /// </summary>
        private void ComXMLtoDevice()
        {
            _task.OCK.Com.Port = _task.SystemXML.Paramater.CommPort;
            _task.OCK.Com.Protocol = 3;
            _task.OCK.ConnectNo = _task.SystemXML.Paramater.CommNo;
            _task.OCK.Com.Speed = _task.SystemXML.Paramater.CommSpeed;
            switch (_task.SystemXML.Paramater.CommDatabitParity)
            {
                case "8 none":
                    _task.OCK.Com.Parity = Parity.None;
                    _task.OCK.Com.Databit = "8";
                    break;
                case "8 even":
                    _task.OCK.Com.Parity = Parity.Even;
                    _task.OCK.Com.Databit = "8";
                    break;
                case "8 odd":
                    _task.OCK.Com.Parity = Parity.Odd;
                    _task.OCK.Com.Databit = "8";
                    break;
                default:
                    _task.OCK.Com.Parity = Parity.Even;
                    _task.OCK.Com.Databit = "8";
                    break;
            }
            switch (_task.SystemXML.Paramater.CommStopbit)
            {
                case "1": _task.OCK.Com.Stopbit = StopBits.One; break;
                case "2": _task.OCK.Com.Stopbit = StopBits.Two; break;
            }

            _task.DeviceTimeout = 1000;
            _task.OCK.Com.TimeOut = 1200;
            _task.OCK.Com.Sendwait = 0;
        }

        #endregion
    }
}

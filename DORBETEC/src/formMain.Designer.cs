namespace DORBETEC
{
	public partial class formMain : System.Windows.Forms.Form
    {
        private const int CH1No = 1;
        private const int CH2No = 2;
        private const int CH3No = 3;
        private const int CH4No = 4;
        private const int HeatColdCtrlIndex = 1;

        //Form は、コンポーネント一覧に後処理を実行するために dispose をオーバーライドします。
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
			base.Dispose(disposing);
		}

        // Written by hand as plain designer-style code; formMain has no resx. The texts of menus,
        // labels and buttons are set at run time by InitLang_FormMain.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tmRefresh = new System.Windows.Forms.Timer(this.components);
            this.timerCount = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceuploadGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devicedowloadGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileLoadLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrinterPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EndEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_User = new System.Windows.Forms.ToolStripMenuItem();
            this.LoggingLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Start = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_FileStop = new System.Windows.Forms.ToolStripMenuItem();
            this.CommunicationConditionCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.communicationConditionAutoSearchSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.communicationErrorMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hostSetValueChangeFlagClearSelectionHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.USBSetValueChangeFlagClearSelectionUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setSynchronizationIToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.enabledSynSet = new System.Windows.Forms.ToolStripMenuItem();
            this.DisabledSynSet = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingValueCopyOnTheScreenCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelChangeOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataClearRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sIFFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.softwareUpdateUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordRegistrationPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.VersionInformationVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionInformationVToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOnlineOffline = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblReadStatus = new System.Windows.Forms.Label();
            this.lblErrDisp = new System.Windows.Forms.Label();
            this.LblNumber = new System.Windows.Forms.Label();
            this.CbbNumber = new System.Windows.Forms.ComboBox();
            this.lblQMC1Type = new System.Windows.Forms.Label();
            this.CbbQMC1Type = new System.Windows.Forms.ComboBox();
            this.lblConnectModuleNoText = new System.Windows.Forms.Label();
            this.lblConnectModuleNo = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tabPageGraph = new System.Windows.Forms.TabPage();
            this.graph1 = new ShinkoTechChart.Graph();
            this.pnlCommCondition = new System.Windows.Forms.Panel();
            this.lblCommPort = new System.Windows.Forms.Label();
            this.cmbCommPort = new System.Windows.Forms.ComboBox();
            this.ckbAllPort = new System.Windows.Forms.CheckBox();
            this.lblCommSpeed = new System.Windows.Forms.Label();
            this.cmbCommSpeed = new System.Windows.Forms.ComboBox();
            this.lblCommDatabitParity = new System.Windows.Forms.Label();
            this.cmbCommDatabitParity = new System.Windows.Forms.ComboBox();
            this.lblCommStopbit = new System.Windows.Forms.Label();
            this.cmbCommStopbit = new System.Windows.Forms.ComboBox();
            this.lblCommNo = new System.Windows.Forms.Label();
            this.cmbCommNo = new System.Windows.Forms.ComboBox();
            this.lblCommProtocol = new System.Windows.Forms.Label();
            this.cmbCommProtocol = new System.Windows.Forms.ComboBox();
            this.lblMaxConnect = new System.Windows.Forms.Label();
            this.numMaxConnect = new System.Windows.Forms.NumericUpDown();
            this.lblReading = new System.Windows.Forms.Label();
            this.cmbValueRead = new System.Windows.Forms.ComboBox();
            this.ckbStartOnline = new System.Windows.Forms.CheckBox();
            this.USBmemolbl = new System.Windows.Forms.Label();
            this.btnDeviceMng = new System.Windows.Forms.Button();
            this.btnComSetting = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tmRefresh: 200 ms, so the error label's "after 1 second" is 5 ticks. Load starts it.
            // 
            this.tmRefresh.Interval = 200;
            this.tmRefresh.Tick += new System.EventHandler(this.tmRefresh_Tick);
            // 
            // timerCount: started when going online over USB; 60 ticks to the USB timeout.
            // 
            this.timerCount.Interval = 1000;
            this.timerCount.Tick += new System.EventHandler(this.timerCount_Tick);
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_File,
            this.mnu_User,
            this.mnu_Help});
            this.mnuMain.Name = "mnuMain";
            // 
            // mnu_File
            // 
            this.mnu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadUToolStripMenuItem,
            this.downloadDToolStripMenuItem,
            this.deviceuploadGToolStripMenuItem,
            this.devicedowloadGToolStripMenuItem,
            this.fileLoadLToolStripMenuItem,
            this.fileSaveSToolStripMenuItem,
            this.PrinterPToolStripMenuItem,
            this.EndEToolStripMenuItem});
            this.mnu_File.Name = "mnu_File";
            this.uploadUToolStripMenuItem.Name = "uploadUToolStripMenuItem";
            this.uploadUToolStripMenuItem.Click += new System.EventHandler(this.uploadUToolStripMenuItem_Click);
            this.downloadDToolStripMenuItem.Name = "downloadDToolStripMenuItem";
            this.downloadDToolStripMenuItem.Click += new System.EventHandler(this.downloadDToolStripMenuItem_Click);
            this.deviceuploadGToolStripMenuItem.Name = "deviceuploadGToolStripMenuItem";
            this.devicedowloadGToolStripMenuItem.Name = "devicedowloadGToolStripMenuItem";
            this.fileLoadLToolStripMenuItem.Name = "fileLoadLToolStripMenuItem";
            this.fileLoadLToolStripMenuItem.Click += new System.EventHandler(this.fileLoadLToolStripMenuItem_Click);
            this.fileSaveSToolStripMenuItem.Name = "fileSaveSToolStripMenuItem";
            this.fileSaveSToolStripMenuItem.Click += new System.EventHandler(this.fileSaveSToolStripMenuItem_Click);
            this.PrinterPToolStripMenuItem.Name = "PrinterPToolStripMenuItem";
            this.PrinterPToolStripMenuItem.Click += new System.EventHandler(this.PrinterPToolStripMenuItem_Click);
            this.EndEToolStripMenuItem.Name = "EndEToolStripMenuItem";
            this.EndEToolStripMenuItem.Click += new System.EventHandler(this.EndEToolStripMenuItem_Click);
            // 
            // mnu_User
            // 
            this.mnu_User.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoggingLToolStripMenuItem,
            this.CommunicationConditionCToolStripMenuItem,
            this.communicationConditionAutoSearchSToolStripMenuItem,
            this.communicationErrorMToolStripMenuItem,
            this.hostSetValueChangeFlagClearSelectionHToolStripMenuItem,
            this.USBSetValueChangeFlagClearSelectionUToolStripMenuItem,
            this.setSynchronizationIToolStripMenuItem1,
            this.SettingValueCopyOnTheScreenCToolStripMenuItem,
            this.modelChangeOToolStripMenuItem,
            this.dataClearRToolStripMenuItem,
            this.sIFFunctionToolStripMenuItem,
            this.softwareUpdateUToolStripMenuItem,
            this.passwordRegistrationPToolStripMenuItem});
            this.mnu_User.Name = "mnu_User";
            this.LoggingLToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Start,
            this.mnu_FileStop});
            this.LoggingLToolStripMenuItem.Name = "LoggingLToolStripMenuItem";
            this.mnu_Start.Name = "mnu_Start";
            this.mnu_Start.Click += new System.EventHandler(this.mnu_Start_Click);
            this.mnu_FileStop.Name = "mnu_FileStop";
            this.mnu_FileStop.Click += new System.EventHandler(this.mnu_FileStop_Click);
            this.CommunicationConditionCToolStripMenuItem.Name = "CommunicationConditionCToolStripMenuItem";
            this.CommunicationConditionCToolStripMenuItem.Click += new System.EventHandler(this.CommunicationConditionCToolStripMenuItem_Click);
            this.communicationConditionAutoSearchSToolStripMenuItem.Name = "communicationConditionAutoSearchSToolStripMenuItem";
            this.communicationConditionAutoSearchSToolStripMenuItem.Click += new System.EventHandler(this.communicationConditionAutoSearchToolStripMenuItemToolStripMenuItem_Click);
            this.communicationErrorMToolStripMenuItem.Name = "communicationErrorMToolStripMenuItem";
            this.communicationErrorMToolStripMenuItem.Click += new System.EventHandler(this.communicationErrorMToolStripMenuItem_Click);
            this.hostSetValueChangeFlagClearSelectionHToolStripMenuItem.Name = "hostSetValueChangeFlagClearSelectionHToolStripMenuItem";
            this.USBSetValueChangeFlagClearSelectionUToolStripMenuItem.Name = "USBSetValueChangeFlagClearSelectionUToolStripMenuItem";
            this.setSynchronizationIToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enabledSynSet,
            this.DisabledSynSet});
            this.setSynchronizationIToolStripMenuItem1.Name = "setSynchronizationIToolStripMenuItem1";
            this.enabledSynSet.Name = "enabledSynSet";
            this.enabledSynSet.Click += new System.EventHandler(this.enabledToolStripMenuItem_Click);
            this.DisabledSynSet.Name = "DisabledSynSet";
            this.DisabledSynSet.Click += new System.EventHandler(this.DisabledSynSet_Click);
            this.SettingValueCopyOnTheScreenCToolStripMenuItem.Name = "SettingValueCopyOnTheScreenCToolStripMenuItem";
            this.SettingValueCopyOnTheScreenCToolStripMenuItem.Click += new System.EventHandler(this.SettingValueCopyOnTheScreenCToolStripMenuItem_Click);
            this.modelChangeOToolStripMenuItem.Name = "modelChangeOToolStripMenuItem";
            this.modelChangeOToolStripMenuItem.Click += new System.EventHandler(this.modelChangeToolStripMenuItem_Click);
            this.dataClearRToolStripMenuItem.Name = "dataClearRToolStripMenuItem";
            this.dataClearRToolStripMenuItem.Click += new System.EventHandler(this.dataClearRToolStripMenuItem_Click);
            this.sIFFunctionToolStripMenuItem.Name = "sIFFunctionToolStripMenuItem";
            this.sIFFunctionToolStripMenuItem.Click += new System.EventHandler(this.sIFFunctionToolStripMenuItem_Click);
            this.softwareUpdateUToolStripMenuItem.Name = "softwareUpdateUToolStripMenuItem";
            this.softwareUpdateUToolStripMenuItem.Click += new System.EventHandler(this.softwareUpdateUToolStripMenuItem_Click);
            this.passwordRegistrationPToolStripMenuItem.Name = "passwordRegistrationPToolStripMenuItem";
            this.passwordRegistrationPToolStripMenuItem.Click += new System.EventHandler(this.passwordRegistrationPToolStripMenuItem_Click);
            // 
            // mnu_Help. HelpM has no handler: no help file exists. VersionInformationV has no
            // handler either; versionInformationV...1 has the same text and the handler, so only
            // that one is shown.
            // 
            this.mnu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpMToolStripMenuItem,
            this.ToolStripSeparator7,
            this.VersionInformationVToolStripMenuItem,
            this.versionInformationVToolStripMenuItem1});
            this.mnu_Help.Name = "mnu_Help";
            this.HelpMToolStripMenuItem.Name = "HelpMToolStripMenuItem";
            this.ToolStripSeparator7.Name = "ToolStripSeparator7";
            this.VersionInformationVToolStripMenuItem.Name = "VersionInformationVToolStripMenuItem";
            this.VersionInformationVToolStripMenuItem.Visible = false;
            this.versionInformationVToolStripMenuItem1.Name = "versionInformationVToolStripMenuItem1";
            this.versionInformationVToolStripMenuItem1.Click += new System.EventHandler(this.versionInformationVToolStripMenuItem1_Click);
            // 
            // top strip
            // 
            this.btnOnlineOffline.Location = new System.Drawing.Point(8, 30);
            this.btnOnlineOffline.Name = "btnOnlineOffline";
            this.btnOnlineOffline.Size = new System.Drawing.Size(130, 32);
            this.btnOnlineOffline.Click += new System.EventHandler(this.btnOnlineOffline_Click);
            this.groupBox1.Controls.Add(this.lblReadStatus);
            this.groupBox1.Location = new System.Drawing.Point(146, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 40);
            this.lblReadStatus.Location = new System.Drawing.Point(6, 13);
            this.lblReadStatus.Name = "lblReadStatus";
            this.lblReadStatus.Size = new System.Drawing.Size(188, 22);
            this.lblReadStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrDisp.ForeColor = System.Drawing.Color.Red;
            this.lblErrDisp.Location = new System.Drawing.Point(354, 38);
            this.lblErrDisp.Name = "lblErrDisp";
            this.lblErrDisp.Size = new System.Drawing.Size(150, 20);
            this.lblErrDisp.Visible = false;
            this.LblNumber.Location = new System.Drawing.Point(510, 38);
            this.LblNumber.Name = "LblNumber";
            this.LblNumber.Size = new System.Drawing.Size(90, 20);
            this.LblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbbNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbNumber.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16"});
            this.CbbNumber.Location = new System.Drawing.Point(604, 36);
            this.CbbNumber.Name = "CbbNumber";
            this.CbbNumber.Size = new System.Drawing.Size(50, 21);
            this.CbbNumber.SelectedIndexChanged += new System.EventHandler(this.CbbNumber_SelectedIndexChanged_1);
            this.lblQMC1Type.Location = new System.Drawing.Point(660, 38);
            this.lblQMC1Type.Name = "lblQMC1Type";
            this.lblQMC1Type.Size = new System.Drawing.Size(90, 20);
            this.lblQMC1Type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbbQMC1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbQMC1Type.Items.AddRange(new object[] {
            "QMC1-Cx",
            "QMC1-MT"});
            this.CbbQMC1Type.Location = new System.Drawing.Point(754, 36);
            this.CbbQMC1Type.Name = "CbbQMC1Type";
            this.CbbQMC1Type.Size = new System.Drawing.Size(90, 21);
            this.CbbQMC1Type.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.lblConnectModuleNoText.Location = new System.Drawing.Point(850, 38);
            this.lblConnectModuleNoText.Name = "lblConnectModuleNoText";
            this.lblConnectModuleNoText.Size = new System.Drawing.Size(130, 20);
            this.lblConnectModuleNoText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblConnectModuleNo.Location = new System.Drawing.Point(984, 38);
            this.lblConnectModuleNo.Name = "lblConnectModuleNo";
            this.lblConnectModuleNo.Size = new System.Drawing.Size(36, 20);
            this.lblConnectModuleNo.Click += new System.EventHandler(this.lblConnectModuleNo_Click);
            // 
            // tabControl1: index 0 is the grid page, index 1 the graph
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageMain);
            this.tabControl1.Controls.Add(this.tabPageGraph);
            this.tabControl1.Location = new System.Drawing.Point(0, 68);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1024, 632);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPageMain.Controls.Add(this.splitContainer3);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageGraph.Controls.Add(this.graph1);
            this.tabPageGraph.Name = "tabPageGraph";
            // 
            // splitContainer3: tree and grid above, help text below; splitContainer4: tree | grid.
            // Their contents are sized only by the panel Resize handlers.
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
            this.splitContainer3.Panel2.Controls.Add(this.richTextBox1);
            this.splitContainer3.Size = new System.Drawing.Size(1016, 606);
            this.splitContainer3.SplitterDistance = 490;
            this.splitContainer3.Panel1.Resize += new System.EventHandler(this.splitContainer3_Panel1_Resize);
            this.splitContainer3.Panel2.Resize += new System.EventHandler(this.splitContainer3_Panel2_Resize);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.treeView1);
            this.splitContainer4.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer4.Size = new System.Drawing.Size(1011, 485);
            this.splitContainer4.SplitterDistance = 230;
            this.splitContainer4.Panel1.Resize += new System.EventHandler(this.splitContainer4_Panel1_Resize);
            this.splitContainer4.Panel2.Resize += new System.EventHandler(this.splitContainer4_Panel2_Resize);
            // 
            // treeView1: the nodes are added at run time (InitializeTreeView)
            // 
            this.treeView1.Name = "treeView1";
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.Enter += new System.EventHandler(this.treeView1_Enter);
            this.treeView1.Leave += new System.EventHandler(this.treeView1_Leave);
            // 
            // dataGridView1: the columns and rows are built at run time. No "new row" line: the
            // page refresh tests RowCount (formMain.GridUpdate.cs).
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseUp);
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyUp);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.graph1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph1.Name = "graph1";
            // 
            // pnlCommCondition: the communication conditions, shown over the tabs by the menu
            // item and hidden again by btnComSetting
            // 
            this.pnlCommCondition.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.pnlCommCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCommCondition.Controls.Add(this.lblCommPort);
            this.pnlCommCondition.Controls.Add(this.cmbCommPort);
            this.pnlCommCondition.Controls.Add(this.ckbAllPort);
            this.pnlCommCondition.Controls.Add(this.lblCommProtocol);
            this.pnlCommCondition.Controls.Add(this.cmbCommProtocol);
            this.pnlCommCondition.Controls.Add(this.lblCommNo);
            this.pnlCommCondition.Controls.Add(this.cmbCommNo);
            this.pnlCommCondition.Controls.Add(this.lblCommSpeed);
            this.pnlCommCondition.Controls.Add(this.cmbCommSpeed);
            this.pnlCommCondition.Controls.Add(this.lblCommDatabitParity);
            this.pnlCommCondition.Controls.Add(this.cmbCommDatabitParity);
            this.pnlCommCondition.Controls.Add(this.lblCommStopbit);
            this.pnlCommCondition.Controls.Add(this.cmbCommStopbit);
            this.pnlCommCondition.Controls.Add(this.lblMaxConnect);
            this.pnlCommCondition.Controls.Add(this.numMaxConnect);
            this.pnlCommCondition.Controls.Add(this.lblReading);
            this.pnlCommCondition.Controls.Add(this.cmbValueRead);
            this.pnlCommCondition.Controls.Add(this.ckbStartOnline);
            this.pnlCommCondition.Controls.Add(this.USBmemolbl);
            this.pnlCommCondition.Controls.Add(this.btnDeviceMng);
            this.pnlCommCondition.Controls.Add(this.btnComSetting);
            this.pnlCommCondition.Location = new System.Drawing.Point(300, 100);
            this.pnlCommCondition.Name = "pnlCommCondition";
            this.pnlCommCondition.Size = new System.Drawing.Size(380, 340);
            this.pnlCommCondition.Visible = false;
            this.lblCommPort.Location = new System.Drawing.Point(12, 15);
            this.lblCommPort.Name = "lblCommPort";
            this.lblCommPort.Size = new System.Drawing.Size(170, 20);
            this.cmbCommPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommPort.Location = new System.Drawing.Point(190, 12);
            this.cmbCommPort.Name = "cmbCommPort";
            this.cmbCommPort.Size = new System.Drawing.Size(120, 21);
            this.ckbAllPort.Location = new System.Drawing.Point(12, 40);
            this.ckbAllPort.Name = "ckbAllPort";
            this.ckbAllPort.Size = new System.Drawing.Size(350, 22);
            this.ckbAllPort.CheckedChanged += new System.EventHandler(this.ckbAllPort_CheckedChanged);
            this.lblCommSpeed.Location = new System.Drawing.Point(12, 127);
            this.lblCommSpeed.Name = "lblCommSpeed";
            this.lblCommSpeed.Size = new System.Drawing.Size(170, 20);
            this.cmbCommSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommSpeed.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600"});
            this.cmbCommSpeed.Location = new System.Drawing.Point(190, 124);
            this.cmbCommSpeed.Name = "cmbCommSpeed";
            this.cmbCommSpeed.Size = new System.Drawing.Size(120, 21);
            this.lblCommDatabitParity.Location = new System.Drawing.Point(12, 155);
            this.lblCommDatabitParity.Name = "lblCommDatabitParity";
            this.lblCommDatabitParity.Size = new System.Drawing.Size(170, 20);
            this.cmbCommDatabitParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommDatabitParity.Items.AddRange(new object[] {
            "8 none",
            "8 even",
            "8 odd"});
            this.cmbCommDatabitParity.Location = new System.Drawing.Point(190, 152);
            this.cmbCommDatabitParity.Name = "cmbCommDatabitParity";
            this.cmbCommDatabitParity.Size = new System.Drawing.Size(120, 21);
            this.lblCommStopbit.Location = new System.Drawing.Point(12, 183);
            this.lblCommStopbit.Name = "lblCommStopbit";
            this.lblCommStopbit.Size = new System.Drawing.Size(170, 20);
            this.cmbCommStopbit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommStopbit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbCommStopbit.Location = new System.Drawing.Point(190, 180);
            this.cmbCommStopbit.Name = "cmbCommStopbit";
            this.cmbCommStopbit.Size = new System.Drawing.Size(120, 21);
            this.lblCommNo.Location = new System.Drawing.Point(12, 99);
            this.lblCommNo.Name = "lblCommNo";
            this.lblCommNo.Size = new System.Drawing.Size(170, 20);
            this.cmbCommNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommNo.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16"});
            this.cmbCommNo.Location = new System.Drawing.Point(190, 96);
            this.cmbCommNo.Name = "cmbCommNo";
            this.cmbCommNo.Size = new System.Drawing.Size(120, 21);
            this.lblCommProtocol.Location = new System.Drawing.Point(12, 71);
            this.lblCommProtocol.Name = "lblCommProtocol";
            this.lblCommProtocol.Size = new System.Drawing.Size(170, 20);
            this.cmbCommProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommProtocol.Items.AddRange(new object[] {
            "Modbus RTU"});
            this.cmbCommProtocol.Location = new System.Drawing.Point(190, 68);
            this.cmbCommProtocol.Name = "cmbCommProtocol";
            this.cmbCommProtocol.Size = new System.Drawing.Size(120, 21);
            this.lblMaxConnect.Location = new System.Drawing.Point(12, 211);
            this.lblMaxConnect.Name = "lblMaxConnect";
            this.lblMaxConnect.Size = new System.Drawing.Size(170, 20);
            this.numMaxConnect.Location = new System.Drawing.Point(190, 208);
            this.numMaxConnect.Maximum = new decimal(new int[] { 95, 0, 0, 0 });
            this.numMaxConnect.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxConnect.Name = "numMaxConnect";
            this.numMaxConnect.ReadOnly = true;
            this.numMaxConnect.Size = new System.Drawing.Size(60, 20);
            // lblReading and cmbValueRead: the older start-reading choice, now ckbStartOnline.
            // Nothing reads them.
            this.lblReading.Location = new System.Drawing.Point(12, 239);
            this.lblReading.Name = "lblReading";
            this.lblReading.Size = new System.Drawing.Size(170, 20);
            this.lblReading.Visible = false;
            this.cmbValueRead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValueRead.Location = new System.Drawing.Point(190, 236);
            this.cmbValueRead.Name = "cmbValueRead";
            this.cmbValueRead.Size = new System.Drawing.Size(120, 21);
            this.cmbValueRead.Visible = false;
            this.ckbStartOnline.Location = new System.Drawing.Point(12, 238);
            this.ckbStartOnline.Name = "ckbStartOnline";
            this.ckbStartOnline.Size = new System.Drawing.Size(350, 22);
            this.USBmemolbl.Location = new System.Drawing.Point(12, 266);
            this.USBmemolbl.Name = "USBmemolbl";
            this.btnDeviceMng.Location = new System.Drawing.Point(12, 300);
            this.btnDeviceMng.Name = "btnDeviceMng";
            this.btnDeviceMng.Size = new System.Drawing.Size(170, 28);
            this.btnDeviceMng.Click += new System.EventHandler(this.btnDeviceMng_Click);
            this.btnComSetting.Location = new System.Drawing.Point(290, 300);
            this.btnComSetting.Name = "btnComSetting";
            this.btnComSetting.Size = new System.Drawing.Size(75, 28);
            this.btnComSetting.Text = "OK";
            this.btnComSetting.Click += new System.EventHandler(this.btnComSetting_Click_1);
            // 
            // formMain. Its Name is how formSubDisp_TRS finds it in Application.OpenForms.
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.pnlCommCondition);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOnlineOffline);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblErrDisp);
            this.Controls.Add(this.LblNumber);
            this.Controls.Add(this.CbbNumber);
            this.Controls.Add(this.lblQMC1Type);
            this.Controls.Add(this.CbbQMC1Type);
            this.Controls.Add(this.lblConnectModuleNoText);
            this.Controls.Add(this.lblConnectModuleNo);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "formMain";
            this.Load += new System.EventHandler(this.formMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formMain_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.MenuStrip mnuMain;
        internal System.Windows.Forms.ToolStripMenuItem mnu_File;
        private System.Windows.Forms.ToolStripMenuItem uploadUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileLoadLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileSaveSToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem PrinterPToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem EndEToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnu_User;
        internal System.Windows.Forms.ToolStripMenuItem LoggingLToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnu_Start;
        internal System.Windows.Forms.ToolStripMenuItem mnu_FileStop;
        internal System.Windows.Forms.ToolStripMenuItem CommunicationConditionCToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnu_Help;
        internal System.Windows.Forms.ToolStripMenuItem HelpMToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator7;
        internal System.Windows.Forms.ToolStripMenuItem VersionInformationVToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageMain;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOnlineOffline;
        internal System.Windows.Forms.Label lblReadStatus;
        private System.Windows.Forms.TabPage tabPageGraph;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Timer tmRefresh;
        private System.Windows.Forms.ToolStripMenuItem communicationConditionAutoSearchSToolStripMenuItem;
        internal System.Windows.Forms.Label lblErrDisp;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripMenuItem hostSetValueChangeFlagClearSelectionHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem USBSetValueChangeFlagClearSelectionUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sIFFunctionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionInformationVToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem softwareUpdateUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setSynchronizationIToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem enabledSynSet;
        private System.Windows.Forms.ToolStripMenuItem DisabledSynSet;
        private System.Windows.Forms.ToolStripMenuItem communicationErrorMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceuploadGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem devicedowloadGToolStripMenuItem;
        internal System.Windows.Forms.Panel pnlCommCondition;
        internal System.Windows.Forms.ComboBox cmbCommStopbit;
        internal System.Windows.Forms.Label lblCommStopbit;
        internal System.Windows.Forms.ComboBox cmbCommProtocol;
        internal System.Windows.Forms.Label lblCommNo;
        internal System.Windows.Forms.ComboBox cmbCommDatabitParity;
        internal System.Windows.Forms.Label lblCommDatabitParity;
        internal System.Windows.Forms.Button btnComSetting;
        internal System.Windows.Forms.NumericUpDown numMaxConnect;
        internal System.Windows.Forms.ComboBox cmbValueRead;
        internal System.Windows.Forms.ComboBox cmbCommSpeed;
        internal System.Windows.Forms.ComboBox cmbCommPort;
        internal System.Windows.Forms.Label lblReading;
        internal System.Windows.Forms.Label lblCommSpeed;
        internal System.Windows.Forms.Label lblCommPort;
        internal System.Windows.Forms.Label lblMaxConnect;
        internal System.Windows.Forms.Label lblCommProtocol;
        internal System.Windows.Forms.ComboBox cmbCommNo;
        private System.Windows.Forms.ComboBox CbbNumber;
        private System.Windows.Forms.Label LblNumber;
        private System.Windows.Forms.ToolStripMenuItem modelChangeOToolStripMenuItem;
        private ShinkoTechChart.Graph graph1;
        private System.Windows.Forms.Timer timerCount;
        private System.Windows.Forms.CheckBox ckbAllPort;
        internal System.Windows.Forms.Button btnDeviceMng;
        private System.Windows.Forms.ToolStripMenuItem dataClearRToolStripMenuItem;
        private System.Windows.Forms.ComboBox CbbQMC1Type;
        private System.Windows.Forms.Label lblQMC1Type;
        private System.Windows.Forms.Label lblConnectModuleNoText;
        internal System.Windows.Forms.Label lblConnectModuleNo;
        private System.Windows.Forms.ToolStripMenuItem SettingValueCopyOnTheScreenCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem passwordRegistrationPToolStripMenuItem;
        internal System.Windows.Forms.CheckBox ckbStartOnline;
        internal System.Windows.Forms.Label USBmemolbl;

        private bool _bInitFlag;
        private bool _bCloseFlag;
        private formOpening _openingDlg;
        private formStatusFlag _StatusFlgDlg;
        private formStatusFlagQMC1 _StatusFlgDlgQMC;
        private formError _ComErrorDlg;
        private System.Collections.Generic.List<ControlPositionType> _frmF0;
        private System.Collections.Generic.List<ControlPositionType> _frmF1;
        private System.Collections.Generic.List<ControlPositionType> _frmF2;
        private System.Collections.Generic.List<ControlPositionType> _frmF3;
        private System.Collections.Generic.List<ControlPositionType> _frmF4;
        private System.Collections.Generic.List<ControlPositionType> _frmF5;
        private float _frmWidth;
        private float _frmHeight;
        private string SplitContainer4_Name;
        private string SplitContainer4_Panel1_Name;
        private string SplitContainer4_Panel2_Name;
        private bool StartRegularThreadFlg;
        private bool errorDisFlg;
        private int ComErrorNo;
        private bool TenkeySetFlg;
        private bool DeviceCmbChangeFormLoadedFlg;
        private ThreadWriteOneItem _writeOneItemThread;
        private bool FormLoadingFlg;
        public formSubDisp_TRS _trsDlg;
        public formComAutoSearch ComautoSearchDispDlg;
        public DataUpdateForm DataUpdateDlg;
        public formSIF _SIFSettingDlg;
        public System.Windows.Forms.OpenFileDialog openDlg;
        public string DORBETECFolderPath;
        private System.Windows.Forms.ContextMenuStrip InstrumentCopyContextMenu;
	}

}

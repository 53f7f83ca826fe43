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

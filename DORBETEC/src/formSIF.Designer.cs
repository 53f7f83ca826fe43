namespace DORBETEC
{
    partial class formSIF
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSIF));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grbAllModule = new System.Windows.Forms.GroupBox();
            this.btnAllWrite = new System.Windows.Forms.Button();
            this.btnAllRead = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_System = new System.Windows.Forms.TabPage();
            this.grbCopy = new System.Windows.Forms.GroupBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.grbcopyto = new System.Windows.Forms.GroupBox();
            this.btnAllNoSelect = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.ckbModule16 = new System.Windows.Forms.CheckBox();
            this.ckbModule15 = new System.Windows.Forms.CheckBox();
            this.ckbModule14 = new System.Windows.Forms.CheckBox();
            this.ckbModule13 = new System.Windows.Forms.CheckBox();
            this.ckbModule12 = new System.Windows.Forms.CheckBox();
            this.ckbModule11 = new System.Windows.Forms.CheckBox();
            this.ckbModule10 = new System.Windows.Forms.CheckBox();
            this.ckbModule9 = new System.Windows.Forms.CheckBox();
            this.ckbModule8 = new System.Windows.Forms.CheckBox();
            this.ckbModule7 = new System.Windows.Forms.CheckBox();
            this.ckbModule6 = new System.Windows.Forms.CheckBox();
            this.ckbModule5 = new System.Windows.Forms.CheckBox();
            this.ckbModule4 = new System.Windows.Forms.CheckBox();
            this.ckbModule3 = new System.Windows.Forms.CheckBox();
            this.ckbModule2 = new System.Windows.Forms.CheckBox();
            this.ckbModule1 = new System.Windows.Forms.CheckBox();
            this.grbcopyfrom = new System.Windows.Forms.GroupBox();
            this.cmbModuleNo = new System.Windows.Forms.ComboBox();
            this.grbLoadSave = new System.Windows.Forms.GroupBox();
            this.grbSave = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.grbLoad = new System.Windows.Forms.GroupBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.grbRead = new System.Windows.Forms.GroupBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnNext_System = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblConnectModuleNo = new System.Windows.Forms.Label();
            this.lblConnectModuleNoText = new System.Windows.Forms.Label();
            this.txbModuleCount = new System.Windows.Forms.TextBox();
            this.lblModuleCountName = new System.Windows.Forms.Label();
            this.lblStartTimeUnit = new System.Windows.Forms.Label();
            this.lblTimeUnit = new System.Windows.Forms.Label();
            this.txbStartTime = new System.Windows.Forms.TextBox();
            this.txbTime = new System.Windows.Forms.TextBox();
            this.txbAddress = new System.Windows.Forms.TextBox();
            this.lblStartTimeName = new System.Windows.Forms.Label();
            this.lblTimeName = new System.Windows.Forms.Label();
            this.lblAddressName = new System.Windows.Forms.Label();
            this.tabPage_Monitor = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblAdd_M = new System.Windows.Forms.Label();
            this.lblAddName_M = new System.Windows.Forms.Label();
            this.dataGridView_M = new System.Windows.Forms.DataGridView();
            this.grbRemain = new System.Windows.Forms.GroupBox();
            this.lblRemain_M = new System.Windows.Forms.Label();
            this.lblTen_M = new System.Windows.Forms.Label();
            this.lblRemainName_M = new System.Windows.Forms.Label();
            this.btnBack_M = new System.Windows.Forms.Button();
            this.btnNext_M = new System.Windows.Forms.Button();
            this.tabPage_Setting = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblRemain_S = new System.Windows.Forms.Label();
            this.lblTen_S = new System.Windows.Forms.Label();
            this.lblRemainName_S = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblAdd_S = new System.Windows.Forms.Label();
            this.lblAddName_S = new System.Windows.Forms.Label();
            this.dataGridView_Set = new System.Windows.Forms.DataGridView();
            this.btnBack_S = new System.Windows.Forms.Button();
            this.btnNext_S = new System.Windows.Forms.Button();
            this.tabPage_PLC = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblAdd_PLC = new System.Windows.Forms.Label();
            this.lblAddName_PLC = new System.Windows.Forms.Label();
            this.lblmemoRW = new System.Windows.Forms.Label();
            this.lblmemoRO = new System.Windows.Forms.Label();
            this.btnWrite = new System.Windows.Forms.Button();
            this.dataGridView_PLC = new System.Windows.Forms.DataGridView();
            this.btnBack_PLC = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tmRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grbAllModule.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_System.SuspendLayout();
            this.grbCopy.SuspendLayout();
            this.grbcopyto.SuspendLayout();
            this.grbcopyfrom.SuspendLayout();
            this.grbLoadSave.SuspendLayout();
            this.grbSave.SuspendLayout();
            this.grbLoad.SuspendLayout();
            this.grbRead.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_Monitor.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_M)).BeginInit();
            this.grbRemain.SuspendLayout();
            this.tabPage_Setting.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Set)).BeginInit();
            this.tabPage_PLC.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PLC)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.grbAllModule);
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(846, 535);
            this.splitContainer1.SplitterDistance = 148;
            this.splitContainer1.TabIndex = 0;
            // 
            // grbAllModule
            // 
            this.grbAllModule.Controls.Add(this.btnAllWrite);
            this.grbAllModule.Controls.Add(this.btnAllRead);
            this.grbAllModule.Location = new System.Drawing.Point(5, 380);
            this.grbAllModule.Name = "grbAllModule";
            this.grbAllModule.Size = new System.Drawing.Size(140, 151);
            this.grbAllModule.TabIndex = 48;
            this.grbAllModule.TabStop = false;
            this.grbAllModule.Text = "全モジュール";
            // 
            // btnAllWrite
            // 
            this.btnAllWrite.BackColor = System.Drawing.Color.Transparent;
            this.btnAllWrite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllWrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAllWrite.Location = new System.Drawing.Point(8, 88);
            this.btnAllWrite.Name = "btnAllWrite";
            this.btnAllWrite.Size = new System.Drawing.Size(124, 52);
            this.btnAllWrite.TabIndex = 183;
            this.btnAllWrite.Tag = "1";
            this.btnAllWrite.Text = "転送";
            this.btnAllWrite.UseVisualStyleBackColor = false;
            this.btnAllWrite.Click += new System.EventHandler(this.btnAllWrite_Click);
            // 
            // btnAllRead
            // 
            this.btnAllRead.BackColor = System.Drawing.Color.Transparent;
            this.btnAllRead.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllRead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAllRead.Location = new System.Drawing.Point(8, 26);
            this.btnAllRead.Name = "btnAllRead";
            this.btnAllRead.Size = new System.Drawing.Size(124, 52);
            this.btnAllRead.TabIndex = 182;
            this.btnAllRead.Tag = "1";
            this.btnAllRead.Text = "読取り";
            this.btnAllRead.UseVisualStyleBackColor = false;
            this.btnAllRead.Click += new System.EventHandler(this.btnAllRead_Click);
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.SystemColors.Control;
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(143, 371);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.Enter += new System.EventHandler(this.treeView1_Enter);
            this.treeView1.Leave += new System.EventHandler(this.treeView1_Leave);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_System);
            this.tabControl1.Controls.Add(this.tabPage_Monitor);
            this.tabControl1.Controls.Add(this.tabPage_Setting);
            this.tabControl1.Controls.Add(this.tabPage_PLC);
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(688, 529);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_System
            // 
            this.tabPage_System.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_System.Controls.Add(this.grbCopy);
            this.tabPage_System.Controls.Add(this.grbLoadSave);
            this.tabPage_System.Controls.Add(this.btnNext_System);
            this.tabPage_System.Controls.Add(this.groupBox1);
            this.tabPage_System.Location = new System.Drawing.Point(4, 25);
            this.tabPage_System.Name = "tabPage_System";
            this.tabPage_System.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_System.Size = new System.Drawing.Size(680, 500);
            this.tabPage_System.TabIndex = 0;
            this.tabPage_System.Text = "System";
            // 
            // grbCopy
            // 
            this.grbCopy.Controls.Add(this.btnCopy);
            this.grbCopy.Controls.Add(this.grbcopyto);
            this.grbCopy.Controls.Add(this.grbcopyfrom);
            this.grbCopy.Location = new System.Drawing.Point(6, 169);
            this.grbCopy.Name = "grbCopy";
            this.grbCopy.Size = new System.Drawing.Size(668, 177);
            this.grbCopy.TabIndex = 185;
            this.grbCopy.TabStop = false;
            this.grbCopy.Text = "モジュールの設定値コピー";
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.Transparent;
            this.btnCopy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCopy.Location = new System.Drawing.Point(25, 119);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(136, 37);
            this.btnCopy.TabIndex = 184;
            this.btnCopy.Tag = "1";
            this.btnCopy.Text = "設定値コピー";
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // grbcopyto
            // 
            this.grbcopyto.Controls.Add(this.btnAllNoSelect);
            this.grbcopyto.Controls.Add(this.btnAllSelect);
            this.grbcopyto.Controls.Add(this.ckbModule16);
            this.grbcopyto.Controls.Add(this.ckbModule15);
            this.grbcopyto.Controls.Add(this.ckbModule14);
            this.grbcopyto.Controls.Add(this.ckbModule13);
            this.grbcopyto.Controls.Add(this.ckbModule12);
            this.grbcopyto.Controls.Add(this.ckbModule11);
            this.grbcopyto.Controls.Add(this.ckbModule10);
            this.grbcopyto.Controls.Add(this.ckbModule9);
            this.grbcopyto.Controls.Add(this.ckbModule8);
            this.grbcopyto.Controls.Add(this.ckbModule7);
            this.grbcopyto.Controls.Add(this.ckbModule6);
            this.grbcopyto.Controls.Add(this.ckbModule5);
            this.grbcopyto.Controls.Add(this.ckbModule4);
            this.grbcopyto.Controls.Add(this.ckbModule3);
            this.grbcopyto.Controls.Add(this.ckbModule2);
            this.grbcopyto.Controls.Add(this.ckbModule1);
            this.grbcopyto.Location = new System.Drawing.Point(189, 13);
            this.grbcopyto.Name = "grbcopyto";
            this.grbcopyto.Size = new System.Drawing.Size(473, 158);
            this.grbcopyto.TabIndex = 1;
            this.grbcopyto.TabStop = false;
            this.grbcopyto.Text = "コピー先";
            // 
            // btnAllNoSelect
            // 
            this.btnAllNoSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnAllNoSelect.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllNoSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAllNoSelect.Location = new System.Drawing.Point(361, 16);
            this.btnAllNoSelect.Name = "btnAllNoSelect";
            this.btnAllNoSelect.Size = new System.Drawing.Size(108, 27);
            this.btnAllNoSelect.TabIndex = 185;
            this.btnAllNoSelect.Tag = "1";
            this.btnAllNoSelect.Text = "全削除";
            this.btnAllNoSelect.UseVisualStyleBackColor = false;
            this.btnAllNoSelect.Click += new System.EventHandler(this.btnAllNoSelect_Click);
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnAllSelect.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAllSelect.Location = new System.Drawing.Point(244, 16);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(108, 27);
            this.btnAllSelect.TabIndex = 184;
            this.btnAllSelect.Tag = "1";
            this.btnAllSelect.Text = "全選択";
            this.btnAllSelect.UseVisualStyleBackColor = false;
            this.btnAllSelect.Click += new System.EventHandler(this.button1_Click);
            // 
            // ckbModule16
            // 
            this.ckbModule16.AutoSize = true;
            this.ckbModule16.Location = new System.Drawing.Point(362, 130);
            this.ckbModule16.Name = "ckbModule16";
            this.ckbModule16.Size = new System.Drawing.Size(102, 20);
            this.ckbModule16.TabIndex = 38;
            this.ckbModule16.Text = "モジュール 16";
            this.ckbModule16.UseVisualStyleBackColor = true;
            // 
            // ckbModule15
            // 
            this.ckbModule15.AutoSize = true;
            this.ckbModule15.Location = new System.Drawing.Point(362, 104);
            this.ckbModule15.Name = "ckbModule15";
            this.ckbModule15.Size = new System.Drawing.Size(102, 20);
            this.ckbModule15.TabIndex = 37;
            this.ckbModule15.Text = "モジュール 15";
            this.ckbModule15.UseVisualStyleBackColor = true;
            // 
            // ckbModule14
            // 
            this.ckbModule14.AutoSize = true;
            this.ckbModule14.Location = new System.Drawing.Point(362, 78);
            this.ckbModule14.Name = "ckbModule14";
            this.ckbModule14.Size = new System.Drawing.Size(102, 20);
            this.ckbModule14.TabIndex = 36;
            this.ckbModule14.Text = "モジュール 14";
            this.ckbModule14.UseVisualStyleBackColor = true;
            // 
            // ckbModule13
            // 
            this.ckbModule13.AutoSize = true;
            this.ckbModule13.Location = new System.Drawing.Point(362, 52);
            this.ckbModule13.Name = "ckbModule13";
            this.ckbModule13.Size = new System.Drawing.Size(102, 20);
            this.ckbModule13.TabIndex = 35;
            this.ckbModule13.Text = "モジュール 13";
            this.ckbModule13.UseVisualStyleBackColor = true;
            // 
            // ckbModule12
            // 
            this.ckbModule12.AutoSize = true;
            this.ckbModule12.Location = new System.Drawing.Point(245, 130);
            this.ckbModule12.Name = "ckbModule12";
            this.ckbModule12.Size = new System.Drawing.Size(102, 20);
            this.ckbModule12.TabIndex = 34;
            this.ckbModule12.Text = "モジュール 12";
            this.ckbModule12.UseVisualStyleBackColor = true;
            // 
            // ckbModule11
            // 
            this.ckbModule11.AutoSize = true;
            this.ckbModule11.Location = new System.Drawing.Point(245, 104);
            this.ckbModule11.Name = "ckbModule11";
            this.ckbModule11.Size = new System.Drawing.Size(102, 20);
            this.ckbModule11.TabIndex = 33;
            this.ckbModule11.Text = "モジュール 11";
            this.ckbModule11.UseVisualStyleBackColor = true;
            // 
            // ckbModule10
            // 
            this.ckbModule10.AutoSize = true;
            this.ckbModule10.Location = new System.Drawing.Point(245, 78);
            this.ckbModule10.Name = "ckbModule10";
            this.ckbModule10.Size = new System.Drawing.Size(102, 20);
            this.ckbModule10.TabIndex = 32;
            this.ckbModule10.Text = "モジュール 10";
            this.ckbModule10.UseVisualStyleBackColor = true;
            // 
            // ckbModule9
            // 
            this.ckbModule9.AutoSize = true;
            this.ckbModule9.Location = new System.Drawing.Point(245, 52);
            this.ckbModule9.Name = "ckbModule9";
            this.ckbModule9.Size = new System.Drawing.Size(95, 20);
            this.ckbModule9.TabIndex = 31;
            this.ckbModule9.Text = "モジュール 9";
            this.ckbModule9.UseVisualStyleBackColor = true;
            // 
            // ckbModule8
            // 
            this.ckbModule8.AutoSize = true;
            this.ckbModule8.Location = new System.Drawing.Point(128, 130);
            this.ckbModule8.Name = "ckbModule8";
            this.ckbModule8.Size = new System.Drawing.Size(95, 20);
            this.ckbModule8.TabIndex = 30;
            this.ckbModule8.Text = "モジュール 8";
            this.ckbModule8.UseVisualStyleBackColor = true;
            // 
            // ckbModule7
            // 
            this.ckbModule7.AutoSize = true;
            this.ckbModule7.Location = new System.Drawing.Point(128, 104);
            this.ckbModule7.Name = "ckbModule7";
            this.ckbModule7.Size = new System.Drawing.Size(95, 20);
            this.ckbModule7.TabIndex = 29;
            this.ckbModule7.Text = "モジュール 7";
            this.ckbModule7.UseVisualStyleBackColor = true;
            // 
            // ckbModule6
            // 
            this.ckbModule6.AutoSize = true;
            this.ckbModule6.Location = new System.Drawing.Point(128, 78);
            this.ckbModule6.Name = "ckbModule6";
            this.ckbModule6.Size = new System.Drawing.Size(95, 20);
            this.ckbModule6.TabIndex = 28;
            this.ckbModule6.Text = "モジュール 6";
            this.ckbModule6.UseVisualStyleBackColor = true;
            // 
            // ckbModule5
            // 
            this.ckbModule5.AutoSize = true;
            this.ckbModule5.Location = new System.Drawing.Point(128, 52);
            this.ckbModule5.Name = "ckbModule5";
            this.ckbModule5.Size = new System.Drawing.Size(95, 20);
            this.ckbModule5.TabIndex = 27;
            this.ckbModule5.Text = "モジュール 5";
            this.ckbModule5.UseVisualStyleBackColor = true;
            // 
            // ckbModule4
            // 
            this.ckbModule4.AutoSize = true;
            this.ckbModule4.Location = new System.Drawing.Point(11, 130);
            this.ckbModule4.Name = "ckbModule4";
            this.ckbModule4.Size = new System.Drawing.Size(95, 20);
            this.ckbModule4.TabIndex = 26;
            this.ckbModule4.Text = "モジュール 4";
            this.ckbModule4.UseVisualStyleBackColor = true;
            // 
            // ckbModule3
            // 
            this.ckbModule3.AutoSize = true;
            this.ckbModule3.Location = new System.Drawing.Point(11, 104);
            this.ckbModule3.Name = "ckbModule3";
            this.ckbModule3.Size = new System.Drawing.Size(95, 20);
            this.ckbModule3.TabIndex = 25;
            this.ckbModule3.Text = "モジュール 3";
            this.ckbModule3.UseVisualStyleBackColor = true;
            // 
            // ckbModule2
            // 
            this.ckbModule2.AutoSize = true;
            this.ckbModule2.Location = new System.Drawing.Point(11, 78);
            this.ckbModule2.Name = "ckbModule2";
            this.ckbModule2.Size = new System.Drawing.Size(95, 20);
            this.ckbModule2.TabIndex = 24;
            this.ckbModule2.Text = "モジュール 2";
            this.ckbModule2.UseVisualStyleBackColor = true;
            // 
            // ckbModule1
            // 
            this.ckbModule1.AutoSize = true;
            this.ckbModule1.Location = new System.Drawing.Point(11, 52);
            this.ckbModule1.Name = "ckbModule1";
            this.ckbModule1.Size = new System.Drawing.Size(95, 20);
            this.ckbModule1.TabIndex = 23;
            this.ckbModule1.Text = "モジュール 1";
            this.ckbModule1.UseVisualStyleBackColor = true;
            // 
            // grbcopyfrom
            // 
            this.grbcopyfrom.Controls.Add(this.cmbModuleNo);
            this.grbcopyfrom.Location = new System.Drawing.Point(12, 32);
            this.grbcopyfrom.Name = "grbcopyfrom";
            this.grbcopyfrom.Size = new System.Drawing.Size(161, 64);
            this.grbcopyfrom.TabIndex = 0;
            this.grbcopyfrom.TabStop = false;
            this.grbcopyfrom.Text = "コピー元";
            // 
            // cmbModuleNo
            // 
            this.cmbModuleNo.BackColor = System.Drawing.SystemColors.Window;
            this.cmbModuleNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModuleNo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbModuleNo.FormattingEnabled = true;
            this.cmbModuleNo.Location = new System.Drawing.Point(13, 26);
            this.cmbModuleNo.Name = "cmbModuleNo";
            this.cmbModuleNo.Size = new System.Drawing.Size(136, 24);
            this.cmbModuleNo.TabIndex = 145;
            this.cmbModuleNo.SelectedIndexChanged += new System.EventHandler(this.cmbModuleNo_SelectedIndexChanged);
            // 
            // grbLoadSave
            // 
            this.grbLoadSave.Controls.Add(this.grbSave);
            this.grbLoadSave.Controls.Add(this.grbLoad);
            this.grbLoadSave.Controls.Add(this.grbRead);
            this.grbLoadSave.Location = new System.Drawing.Point(6, 351);
            this.grbLoadSave.Name = "grbLoadSave";
            this.grbLoadSave.Size = new System.Drawing.Size(668, 103);
            this.grbLoadSave.TabIndex = 184;
            this.grbLoadSave.TabStop = false;
            // 
            // grbSave
            // 
            this.grbSave.Controls.Add(this.btnSave);
            this.grbSave.Location = new System.Drawing.Point(447, 18);
            this.grbSave.Name = "grbSave";
            this.grbSave.Size = new System.Drawing.Size(213, 70);
            this.grbSave.TabIndex = 49;
            this.grbSave.TabStop = false;
            this.grbSave.Text = "ファイルへ書込";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(6, 22);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(201, 37);
            this.btnSave.TabIndex = 182;
            this.btnSave.Tag = "1";
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grbLoad
            // 
            this.grbLoad.Controls.Add(this.btnLoad);
            this.grbLoad.Location = new System.Drawing.Point(228, 18);
            this.grbLoad.Name = "grbLoad";
            this.grbLoad.Size = new System.Drawing.Size(213, 70);
            this.grbLoad.TabIndex = 48;
            this.grbLoad.TabStop = false;
            this.grbLoad.Text = "ファイルから読出";
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.Transparent;
            this.btnLoad.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnLoad.Location = new System.Drawing.Point(6, 22);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(201, 37);
            this.btnLoad.TabIndex = 182;
            this.btnLoad.Tag = "1";
            this.btnLoad.Text = "読出し";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // grbRead
            // 
            this.grbRead.Controls.Add(this.btnRead);
            this.grbRead.Location = new System.Drawing.Point(9, 18);
            this.grbRead.Name = "grbRead";
            this.grbRead.Size = new System.Drawing.Size(213, 70);
            this.grbRead.TabIndex = 47;
            this.grbRead.TabStop = false;
            this.grbRead.Text = "QMC1より読取り";
            // 
            // btnRead
            // 
            this.btnRead.BackColor = System.Drawing.Color.Transparent;
            this.btnRead.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRead.Location = new System.Drawing.Point(6, 22);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(201, 37);
            this.btnRead.TabIndex = 182;
            this.btnRead.Tag = "1";
            this.btnRead.Text = "読取り";
            this.btnRead.UseVisualStyleBackColor = false;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnNext_System
            // 
            this.btnNext_System.BackColor = System.Drawing.Color.Transparent;
            this.btnNext_System.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext_System.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNext_System.Location = new System.Drawing.Point(552, 456);
            this.btnNext_System.Name = "btnNext_System";
            this.btnNext_System.Size = new System.Drawing.Size(122, 37);
            this.btnNext_System.TabIndex = 183;
            this.btnNext_System.Tag = "1";
            this.btnNext_System.Text = "次に進む";
            this.btnNext_System.UseVisualStyleBackColor = false;
            this.btnNext_System.Click += new System.EventHandler(this.btnNext_System_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblConnectModuleNo);
            this.groupBox1.Controls.Add(this.lblConnectModuleNoText);
            this.groupBox1.Controls.Add(this.txbModuleCount);
            this.groupBox1.Controls.Add(this.lblModuleCountName);
            this.groupBox1.Controls.Add(this.lblStartTimeUnit);
            this.groupBox1.Controls.Add(this.lblTimeUnit);
            this.groupBox1.Controls.Add(this.txbStartTime);
            this.groupBox1.Controls.Add(this.txbTime);
            this.groupBox1.Controls.Add(this.txbAddress);
            this.groupBox1.Controls.Add(this.lblStartTimeName);
            this.groupBox1.Controls.Add(this.lblTimeName);
            this.groupBox1.Controls.Add(this.lblAddressName);
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(668, 161);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            // 
            // lblConnectModuleNo
            // 
            this.lblConnectModuleNo.BackColor = System.Drawing.Color.White;
            this.lblConnectModuleNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblConnectModuleNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConnectModuleNo.Location = new System.Drawing.Point(620, 19);
            this.lblConnectModuleNo.Name = "lblConnectModuleNo";
            this.lblConnectModuleNo.Size = new System.Drawing.Size(43, 22);
            this.lblConnectModuleNo.TabIndex = 193;
            this.lblConnectModuleNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblConnectModuleNo.Click += new System.EventHandler(this.lblConnectModuleNo_Click);
            // 
            // lblConnectModuleNoText
            // 
            this.lblConnectModuleNoText.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblConnectModuleNoText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConnectModuleNoText.Location = new System.Drawing.Point(467, 22);
            this.lblConnectModuleNoText.Name = "lblConnectModuleNoText";
            this.lblConnectModuleNoText.Size = new System.Drawing.Size(145, 20);
            this.lblConnectModuleNoText.TabIndex = 53;
            this.lblConnectModuleNoText.Text = "/接続台数";
            this.lblConnectModuleNoText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txbModuleCount
            // 
            this.txbModuleCount.BackColor = System.Drawing.Color.White;
            this.txbModuleCount.Location = new System.Drawing.Point(387, 20);
            this.txbModuleCount.MaxLength = 16;
            this.txbModuleCount.Name = "txbModuleCount";
            this.txbModuleCount.Size = new System.Drawing.Size(74, 22);
            this.txbModuleCount.TabIndex = 52;
            this.txbModuleCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbModuleCount.Click += new System.EventHandler(this.txbModuleCount_Click);
            this.txbModuleCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbModuleCount_KeyPress);
            this.txbModuleCount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txbModuleCount_KeyUp);
            this.txbModuleCount.Validated += new System.EventHandler(this.txbModuleCount_Validated);
            // 
            // lblModuleCountName
            // 
            this.lblModuleCountName.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblModuleCountName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModuleCountName.Location = new System.Drawing.Point(6, 21);
            this.lblModuleCountName.Name = "lblModuleCountName";
            this.lblModuleCountName.Size = new System.Drawing.Size(375, 20);
            this.lblModuleCountName.TabIndex = 51;
            this.lblModuleCountName.Text = "SIF機能でPLCに接続するQTC1モジュール台数";
            this.lblModuleCountName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartTimeUnit
            // 
            this.lblStartTimeUnit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblStartTimeUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartTimeUnit.Location = new System.Drawing.Point(467, 126);
            this.lblStartTimeUnit.Name = "lblStartTimeUnit";
            this.lblStartTimeUnit.Size = new System.Drawing.Size(67, 15);
            this.lblStartTimeUnit.TabIndex = 50;
            this.lblStartTimeUnit.Text = "秒";
            this.lblStartTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTimeUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTimeUnit.Location = new System.Drawing.Point(467, 92);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Size = new System.Drawing.Size(67, 15);
            this.lblTimeUnit.TabIndex = 49;
            this.lblTimeUnit.Text = "ms";
            this.lblTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txbStartTime
            // 
            this.txbStartTime.BackColor = System.Drawing.Color.White;
            this.txbStartTime.Location = new System.Drawing.Point(387, 122);
            this.txbStartTime.MaxLength = 255;
            this.txbStartTime.Name = "txbStartTime";
            this.txbStartTime.Size = new System.Drawing.Size(74, 22);
            this.txbStartTime.TabIndex = 48;
            this.txbStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbStartTime.Click += new System.EventHandler(this.txbStartTime_Click);
            this.txbStartTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbStartTime_KeyPress);
            this.txbStartTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txbStartTime_KeyUp);
            this.txbStartTime.Validated += new System.EventHandler(this.txbStartTime_Validated);
            // 
            // txbTime
            // 
            this.txbTime.BackColor = System.Drawing.Color.White;
            this.txbTime.Location = new System.Drawing.Point(387, 88);
            this.txbTime.MaxLength = 3000;
            this.txbTime.Name = "txbTime";
            this.txbTime.Size = new System.Drawing.Size(74, 22);
            this.txbTime.TabIndex = 47;
            this.txbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbTime.Click += new System.EventHandler(this.txbTime_Click);
            this.txbTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbTime_KeyPress);
            this.txbTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txbTime_KeyUp);
            this.txbTime.Validated += new System.EventHandler(this.txbTime_Validated);
            // 
            // txbAddress
            // 
            this.txbAddress.BackColor = System.Drawing.Color.White;
            this.txbAddress.Location = new System.Drawing.Point(387, 54);
            this.txbAddress.MaxLength = 65535;
            this.txbAddress.Name = "txbAddress";
            this.txbAddress.Size = new System.Drawing.Size(74, 22);
            this.txbAddress.TabIndex = 46;
            this.txbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbAddress.Click += new System.EventHandler(this.txbAddress_Click);
            this.txbAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbAddress_KeyPress);
            this.txbAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txbAddress_KeyUp);
            this.txbAddress.Validated += new System.EventHandler(this.txbAddress_Validated);
            // 
            // lblStartTimeName
            // 
            this.lblStartTimeName.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblStartTimeName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartTimeName.Location = new System.Drawing.Point(6, 121);
            this.lblStartTimeName.Name = "lblStartTimeName";
            this.lblStartTimeName.Size = new System.Drawing.Size(289, 20);
            this.lblStartTimeName.TabIndex = 45;
            this.lblStartTimeName.Text = "PLC通信開始待ち時間";
            this.lblStartTimeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeName
            // 
            this.lblTimeName.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTimeName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTimeName.Location = new System.Drawing.Point(6, 89);
            this.lblTimeName.Name = "lblTimeName";
            this.lblTimeName.Size = new System.Drawing.Size(289, 20);
            this.lblTimeName.TabIndex = 44;
            this.lblTimeName.Text = "PLC応答待ち時間";
            this.lblTimeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddressName
            // 
            this.lblAddressName.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblAddressName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAddressName.Location = new System.Drawing.Point(6, 55);
            this.lblAddressName.Name = "lblAddressName";
            this.lblAddressName.Size = new System.Drawing.Size(289, 20);
            this.lblAddressName.TabIndex = 43;
            this.lblAddressName.Text = "PLCレジスタの開始番号";
            this.lblAddressName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_Monitor
            // 
            this.tabPage_Monitor.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Monitor.Controls.Add(this.groupBox5);
            this.tabPage_Monitor.Controls.Add(this.dataGridView_M);
            this.tabPage_Monitor.Controls.Add(this.grbRemain);
            this.tabPage_Monitor.Controls.Add(this.btnBack_M);
            this.tabPage_Monitor.Controls.Add(this.btnNext_M);
            this.tabPage_Monitor.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Monitor.Name = "tabPage_Monitor";
            this.tabPage_Monitor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Monitor.Size = new System.Drawing.Size(680, 500);
            this.tabPage_Monitor.TabIndex = 1;
            this.tabPage_Monitor.Text = "Monitor Items";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblAdd_M);
            this.groupBox5.Controls.Add(this.lblAddName_M);
            this.groupBox5.Location = new System.Drawing.Point(8, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(267, 42);
            this.groupBox5.TabIndex = 200;
            this.groupBox5.TabStop = false;
            // 
            // lblAdd_M
            // 
            this.lblAdd_M.BackColor = System.Drawing.Color.White;
            this.lblAdd_M.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAdd_M.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAdd_M.Location = new System.Drawing.Point(203, 12);
            this.lblAdd_M.Name = "lblAdd_M";
            this.lblAdd_M.Size = new System.Drawing.Size(58, 24);
            this.lblAdd_M.TabIndex = 192;
            this.lblAdd_M.Text = "1000";
            this.lblAdd_M.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAddName_M
            // 
            this.lblAddName_M.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblAddName_M.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAddName_M.Location = new System.Drawing.Point(10, 13);
            this.lblAddName_M.Name = "lblAddName_M";
            this.lblAddName_M.Size = new System.Drawing.Size(185, 23);
            this.lblAddName_M.TabIndex = 191;
            this.lblAddName_M.Text = "モジュール開始番号";
            this.lblAddName_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView_M
            // 
            this.dataGridView_M.AllowUserToAddRows = false;
            this.dataGridView_M.AllowUserToDeleteRows = false;
            this.dataGridView_M.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_M.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_M.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_M.Location = new System.Drawing.Point(9, 53);
            this.dataGridView_M.Name = "dataGridView_M";
            this.dataGridView_M.Size = new System.Drawing.Size(665, 394);
            this.dataGridView_M.TabIndex = 192;
            this.dataGridView_M.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_M_CellMouseUp);
            this.dataGridView_M.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_M_CellValueChanged);
            // 
            // grbRemain
            // 
            this.grbRemain.Controls.Add(this.lblRemain_M);
            this.grbRemain.Controls.Add(this.lblTen_M);
            this.grbRemain.Controls.Add(this.lblRemainName_M);
            this.grbRemain.Location = new System.Drawing.Point(383, 3);
            this.grbRemain.Name = "grbRemain";
            this.grbRemain.Size = new System.Drawing.Size(291, 42);
            this.grbRemain.TabIndex = 191;
            this.grbRemain.TabStop = false;
            // 
            // lblRemain_M
            // 
            this.lblRemain_M.BackColor = System.Drawing.Color.White;
            this.lblRemain_M.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRemain_M.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRemain_M.Location = new System.Drawing.Point(163, 12);
            this.lblRemain_M.Name = "lblRemain_M";
            this.lblRemain_M.Size = new System.Drawing.Size(58, 24);
            this.lblRemain_M.TabIndex = 194;
            this.lblRemain_M.Text = "2";
            this.lblRemain_M.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTen_M
            // 
            this.lblTen_M.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTen_M.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTen_M.Location = new System.Drawing.Point(227, 14);
            this.lblTen_M.Name = "lblTen_M";
            this.lblTen_M.Size = new System.Drawing.Size(58, 23);
            this.lblTen_M.TabIndex = 193;
            this.lblTen_M.Text = "点";
            this.lblTen_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemainName_M
            // 
            this.lblRemainName_M.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblRemainName_M.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRemainName_M.Location = new System.Drawing.Point(10, 14);
            this.lblRemainName_M.Name = "lblRemainName_M";
            this.lblRemainName_M.Size = new System.Drawing.Size(147, 23);
            this.lblRemainName_M.TabIndex = 191;
            this.lblRemainName_M.Text = "モニタ項目残り";
            this.lblRemainName_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBack_M
            // 
            this.btnBack_M.BackColor = System.Drawing.Color.Transparent;
            this.btnBack_M.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBack_M.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBack_M.Location = new System.Drawing.Point(424, 456);
            this.btnBack_M.Name = "btnBack_M";
            this.btnBack_M.Size = new System.Drawing.Size(122, 37);
            this.btnBack_M.TabIndex = 185;
            this.btnBack_M.Tag = "1";
            this.btnBack_M.Text = "前に戻る";
            this.btnBack_M.UseVisualStyleBackColor = false;
            this.btnBack_M.Click += new System.EventHandler(this.btnBack_M_Click);
            // 
            // btnNext_M
            // 
            this.btnNext_M.BackColor = System.Drawing.Color.Transparent;
            this.btnNext_M.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnNext_M.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNext_M.Location = new System.Drawing.Point(552, 456);
            this.btnNext_M.Name = "btnNext_M";
            this.btnNext_M.Size = new System.Drawing.Size(122, 37);
            this.btnNext_M.TabIndex = 184;
            this.btnNext_M.Tag = "1";
            this.btnNext_M.Text = "次に進む";
            this.btnNext_M.UseVisualStyleBackColor = false;
            this.btnNext_M.Click += new System.EventHandler(this.btnNext_M_Click);
            // 
            // tabPage_Setting
            // 
            this.tabPage_Setting.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Setting.Controls.Add(this.groupBox3);
            this.tabPage_Setting.Controls.Add(this.groupBox6);
            this.tabPage_Setting.Controls.Add(this.dataGridView_Set);
            this.tabPage_Setting.Controls.Add(this.btnBack_S);
            this.tabPage_Setting.Controls.Add(this.btnNext_S);
            this.tabPage_Setting.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Setting.Name = "tabPage_Setting";
            this.tabPage_Setting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Setting.Size = new System.Drawing.Size(680, 500);
            this.tabPage_Setting.TabIndex = 2;
            this.tabPage_Setting.Text = "Setting Items";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblRemain_S);
            this.groupBox3.Controls.Add(this.lblTen_S);
            this.groupBox3.Controls.Add(this.lblRemainName_S);
            this.groupBox3.Location = new System.Drawing.Point(383, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(291, 42);
            this.groupBox3.TabIndex = 202;
            this.groupBox3.TabStop = false;
            // 
            // lblRemain_S
            // 
            this.lblRemain_S.BackColor = System.Drawing.Color.White;
            this.lblRemain_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRemain_S.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRemain_S.Location = new System.Drawing.Point(163, 12);
            this.lblRemain_S.Name = "lblRemain_S";
            this.lblRemain_S.Size = new System.Drawing.Size(58, 24);
            this.lblRemain_S.TabIndex = 194;
            this.lblRemain_S.Text = "1000";
            this.lblRemain_S.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTen_S
            // 
            this.lblTen_S.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTen_S.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTen_S.Location = new System.Drawing.Point(227, 14);
            this.lblTen_S.Name = "lblTen_S";
            this.lblTen_S.Size = new System.Drawing.Size(58, 23);
            this.lblTen_S.TabIndex = 193;
            this.lblTen_S.Text = "点";
            this.lblTen_S.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemainName_S
            // 
            this.lblRemainName_S.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblRemainName_S.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRemainName_S.Location = new System.Drawing.Point(10, 14);
            this.lblRemainName_S.Name = "lblRemainName_S";
            this.lblRemainName_S.Size = new System.Drawing.Size(147, 23);
            this.lblRemainName_S.TabIndex = 191;
            this.lblRemainName_S.Text = "設定項目残り";
            this.lblRemainName_S.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblAdd_S);
            this.groupBox6.Controls.Add(this.lblAddName_S);
            this.groupBox6.Location = new System.Drawing.Point(8, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(267, 42);
            this.groupBox6.TabIndex = 201;
            this.groupBox6.TabStop = false;
            // 
            // lblAdd_S
            // 
            this.lblAdd_S.BackColor = System.Drawing.Color.White;
            this.lblAdd_S.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAdd_S.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAdd_S.Location = new System.Drawing.Point(203, 12);
            this.lblAdd_S.Name = "lblAdd_S";
            this.lblAdd_S.Size = new System.Drawing.Size(58, 24);
            this.lblAdd_S.TabIndex = 192;
            this.lblAdd_S.Text = "1000";
            this.lblAdd_S.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAddName_S
            // 
            this.lblAddName_S.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblAddName_S.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAddName_S.Location = new System.Drawing.Point(10, 13);
            this.lblAddName_S.Name = "lblAddName_S";
            this.lblAddName_S.Size = new System.Drawing.Size(185, 23);
            this.lblAddName_S.TabIndex = 191;
            this.lblAddName_S.Text = "モジュール開始番号";
            this.lblAddName_S.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView_Set
            // 
            this.dataGridView_Set.AllowUserToAddRows = false;
            this.dataGridView_Set.AllowUserToDeleteRows = false;
            this.dataGridView_Set.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Set.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_Set.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Set.Location = new System.Drawing.Point(9, 53);
            this.dataGridView_Set.Name = "dataGridView_Set";
            this.dataGridView_Set.Size = new System.Drawing.Size(665, 394);
            this.dataGridView_Set.TabIndex = 196;
            this.dataGridView_Set.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Set_CellMouseUp);
            this.dataGridView_Set.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Set_CellValueChanged);
            // 
            // btnBack_S
            // 
            this.btnBack_S.BackColor = System.Drawing.Color.Transparent;
            this.btnBack_S.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBack_S.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBack_S.Location = new System.Drawing.Point(424, 456);
            this.btnBack_S.Name = "btnBack_S";
            this.btnBack_S.Size = new System.Drawing.Size(122, 37);
            this.btnBack_S.TabIndex = 194;
            this.btnBack_S.Tag = "1";
            this.btnBack_S.Text = "前に戻る";
            this.btnBack_S.UseVisualStyleBackColor = false;
            this.btnBack_S.Click += new System.EventHandler(this.btnBack_S_Click);
            // 
            // btnNext_S
            // 
            this.btnNext_S.BackColor = System.Drawing.Color.Transparent;
            this.btnNext_S.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnNext_S.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNext_S.Location = new System.Drawing.Point(552, 456);
            this.btnNext_S.Name = "btnNext_S";
            this.btnNext_S.Size = new System.Drawing.Size(122, 37);
            this.btnNext_S.TabIndex = 193;
            this.btnNext_S.Tag = "1";
            this.btnNext_S.Text = "次に進む";
            this.btnNext_S.UseVisualStyleBackColor = false;
            this.btnNext_S.Click += new System.EventHandler(this.btnNext_S_Click);
            // 
            // tabPage_PLC
            // 
            this.tabPage_PLC.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_PLC.Controls.Add(this.groupBox4);
            this.tabPage_PLC.Controls.Add(this.lblmemoRW);
            this.tabPage_PLC.Controls.Add(this.lblmemoRO);
            this.tabPage_PLC.Controls.Add(this.btnWrite);
            this.tabPage_PLC.Controls.Add(this.dataGridView_PLC);
            this.tabPage_PLC.Controls.Add(this.btnBack_PLC);
            this.tabPage_PLC.Location = new System.Drawing.Point(4, 25);
            this.tabPage_PLC.Name = "tabPage_PLC";
            this.tabPage_PLC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_PLC.Size = new System.Drawing.Size(680, 500);
            this.tabPage_PLC.TabIndex = 3;
            this.tabPage_PLC.Text = "PLC Register";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblAdd_PLC);
            this.groupBox4.Controls.Add(this.lblAddName_PLC);
            this.groupBox4.Location = new System.Drawing.Point(8, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(267, 42);
            this.groupBox4.TabIndex = 202;
            this.groupBox4.TabStop = false;
            // 
            // lblAdd_PLC
            // 
            this.lblAdd_PLC.BackColor = System.Drawing.Color.White;
            this.lblAdd_PLC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAdd_PLC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAdd_PLC.Location = new System.Drawing.Point(203, 12);
            this.lblAdd_PLC.Name = "lblAdd_PLC";
            this.lblAdd_PLC.Size = new System.Drawing.Size(58, 24);
            this.lblAdd_PLC.TabIndex = 192;
            this.lblAdd_PLC.Text = "1000";
            this.lblAdd_PLC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAddName_PLC
            // 
            this.lblAddName_PLC.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblAddName_PLC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAddName_PLC.Location = new System.Drawing.Point(10, 13);
            this.lblAddName_PLC.Name = "lblAddName_PLC";
            this.lblAddName_PLC.Size = new System.Drawing.Size(185, 23);
            this.lblAddName_PLC.TabIndex = 191;
            this.lblAddName_PLC.Text = "モジュール開始番号";
            this.lblAddName_PLC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblmemoRW
            // 
            this.lblmemoRW.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblmemoRW.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblmemoRW.Location = new System.Drawing.Point(6, 474);
            this.lblmemoRW.Name = "lblmemoRW";
            this.lblmemoRW.Size = new System.Drawing.Size(222, 23);
            this.lblmemoRW.TabIndex = 201;
            this.lblmemoRW.Text = "\u3000 R/W：Read/Write";
            this.lblmemoRW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblmemoRO
            // 
            this.lblmemoRO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblmemoRO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblmemoRO.Location = new System.Drawing.Point(6, 452);
            this.lblmemoRO.Name = "lblmemoRO";
            this.lblmemoRO.Size = new System.Drawing.Size(222, 23);
            this.lblmemoRO.TabIndex = 200;
            this.lblmemoRO.Text = "※ RO：Read only";
            this.lblmemoRO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnWrite
            // 
            this.btnWrite.BackColor = System.Drawing.Color.Transparent;
            this.btnWrite.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnWrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnWrite.Location = new System.Drawing.Point(551, 10);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(122, 37);
            this.btnWrite.TabIndex = 198;
            this.btnWrite.Tag = "1";
            this.btnWrite.Text = "転送";
            this.btnWrite.UseVisualStyleBackColor = false;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // dataGridView_PLC
            // 
            this.dataGridView_PLC.AllowUserToAddRows = false;
            this.dataGridView_PLC.AllowUserToDeleteRows = false;
            this.dataGridView_PLC.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_PLC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_PLC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_PLC.Location = new System.Drawing.Point(9, 53);
            this.dataGridView_PLC.Name = "dataGridView_PLC";
            this.dataGridView_PLC.Size = new System.Drawing.Size(665, 394);
            this.dataGridView_PLC.TabIndex = 197;
            // 
            // btnBack_PLC
            // 
            this.btnBack_PLC.BackColor = System.Drawing.Color.Transparent;
            this.btnBack_PLC.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBack_PLC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBack_PLC.Location = new System.Drawing.Point(552, 456);
            this.btnBack_PLC.Name = "btnBack_PLC";
            this.btnBack_PLC.Size = new System.Drawing.Size(122, 37);
            this.btnBack_PLC.TabIndex = 195;
            this.btnBack_PLC.Tag = "1";
            this.btnBack_PLC.Text = "前に戻る";
            this.btnBack_PLC.UseVisualStyleBackColor = false;
            this.btnBack_PLC.Click += new System.EventHandler(this.btnBack_PLC_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "file.png");
            // 
            // tmRefresh
            // 
            this.tmRefresh.Interval = 500;
            this.tmRefresh.Tick += new System.EventHandler(this.tmRefresh_Tick);
            // 
            // formSIF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(846, 535);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(862, 574);
            this.MinimumSize = new System.Drawing.Size(862, 574);
            this.Name = "formSIF";
            this.Text = "formSIF";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formSIF_FormClosing);
            this.Load += new System.EventHandler(this.formSIF_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.grbAllModule.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_System.ResumeLayout(false);
            this.grbCopy.ResumeLayout(false);
            this.grbcopyto.ResumeLayout(false);
            this.grbcopyto.PerformLayout();
            this.grbcopyfrom.ResumeLayout(false);
            this.grbLoadSave.ResumeLayout(false);
            this.grbSave.ResumeLayout(false);
            this.grbLoad.ResumeLayout(false);
            this.grbRead.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage_Monitor.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_M)).EndInit();
            this.grbRemain.ResumeLayout(false);
            this.tabPage_Setting.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Set)).EndInit();
            this.tabPage_PLC.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PLC)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_System;
        private System.Windows.Forms.TabPage tabPage_Monitor;
        private System.Windows.Forms.TabPage tabPage_Setting;
        private System.Windows.Forms.TabPage tabPage_PLC;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.Label lblStartTimeName;
        internal System.Windows.Forms.Label lblTimeName;
        internal System.Windows.Forms.Label lblAddressName;
        private System.Windows.Forms.TextBox txbStartTime;
        private System.Windows.Forms.TextBox txbTime;
        private System.Windows.Forms.TextBox txbAddress;
        internal System.Windows.Forms.Button btnNext_System;
        internal System.Windows.Forms.Button btnBack_M;
        internal System.Windows.Forms.Button btnNext_M;
        private System.Windows.Forms.GroupBox grbRemain;
        internal System.Windows.Forms.Label lblTen_M;
        internal System.Windows.Forms.Label lblRemainName_M;
        public System.Windows.Forms.DataGridView dataGridView_M;
        public System.Windows.Forms.DataGridView dataGridView_Set;
        internal System.Windows.Forms.Button btnBack_S;
        internal System.Windows.Forms.Button btnNext_S;
        private System.Windows.Forms.GroupBox grbLoadSave;
        private System.Windows.Forms.GroupBox grbSave;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grbLoad;
        internal System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.GroupBox grbRead;
        internal System.Windows.Forms.Button btnRead;
        internal System.Windows.Forms.Button btnWrite;
        public System.Windows.Forms.DataGridView dataGridView_PLC;
        internal System.Windows.Forms.Button btnBack_PLC;
        private System.Windows.Forms.Timer tmRefresh;
        internal System.Windows.Forms.Label lblStartTimeUnit;
        internal System.Windows.Forms.Label lblTimeUnit;
        private System.Windows.Forms.GroupBox groupBox5;
        internal System.Windows.Forms.Label lblAdd_M;
        internal System.Windows.Forms.Label lblAddName_M;
        internal System.Windows.Forms.Label lblmemoRW;
        internal System.Windows.Forms.Label lblmemoRO;
        private System.Windows.Forms.GroupBox groupBox6;
        internal System.Windows.Forms.Label lblAdd_S;
        internal System.Windows.Forms.Label lblAddName_S;
        private System.Windows.Forms.GroupBox groupBox4;
        internal System.Windows.Forms.Label lblAdd_PLC;
        internal System.Windows.Forms.Label lblAddName_PLC;
        private System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.Label lblTen_S;
        internal System.Windows.Forms.Label lblRemainName_S;
        internal System.Windows.Forms.Label lblRemain_M;
        internal System.Windows.Forms.Label lblRemain_S;
        private System.Windows.Forms.TextBox txbModuleCount;
        internal System.Windows.Forms.Label lblModuleCountName;
        private System.Windows.Forms.GroupBox grbAllModule;
        internal System.Windows.Forms.Button btnAllRead;
        internal System.Windows.Forms.Button btnAllWrite;
        private System.Windows.Forms.GroupBox grbCopy;
        private System.Windows.Forms.GroupBox grbcopyfrom;
        internal System.Windows.Forms.ComboBox cmbModuleNo;
        private System.Windows.Forms.GroupBox grbcopyto;
        private System.Windows.Forms.CheckBox ckbModule1;
        private System.Windows.Forms.CheckBox ckbModule2;
        private System.Windows.Forms.CheckBox ckbModule3;
        private System.Windows.Forms.CheckBox ckbModule4;
        private System.Windows.Forms.CheckBox ckbModule16;
        private System.Windows.Forms.CheckBox ckbModule15;
        private System.Windows.Forms.CheckBox ckbModule14;
        private System.Windows.Forms.CheckBox ckbModule13;
        private System.Windows.Forms.CheckBox ckbModule12;
        private System.Windows.Forms.CheckBox ckbModule11;
        private System.Windows.Forms.CheckBox ckbModule10;
        private System.Windows.Forms.CheckBox ckbModule9;
        private System.Windows.Forms.CheckBox ckbModule8;
        private System.Windows.Forms.CheckBox ckbModule7;
        private System.Windows.Forms.CheckBox ckbModule6;
        private System.Windows.Forms.CheckBox ckbModule5;
        internal System.Windows.Forms.Button btnAllNoSelect;
        internal System.Windows.Forms.Button btnAllSelect;
        internal System.Windows.Forms.Button btnCopy;
        internal System.Windows.Forms.Label lblConnectModuleNoText;
        internal System.Windows.Forms.Label lblConnectModuleNo;
    }
}

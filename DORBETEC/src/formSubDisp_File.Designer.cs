using DORBETEC.Properties;
using System;
using System.Windows.Forms;

namespace DORBETEC {
    partial class formSubDisp_File {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSubDisp_File));
            this.btnCancelPt = new System.Windows.Forms.Button();
            this.btnOKPt = new System.Windows.Forms.Button();
            this.P_cmbChannelCopy = new System.Windows.Forms.ComboBox();
            this.P_cmbChannelEnd = new System.Windows.Forms.ComboBox();
            this.P_cmbInstrumentEnd = new System.Windows.Forms.ComboBox();
            this.P_cmbInstrumentCopy = new System.Windows.Forms.ComboBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.btnPattern = new System.Windows.Forms.Button();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.cmbInstrumentEnd = new System.Windows.Forms.ComboBox();
            this.btnOKCh = new System.Windows.Forms.Button();
            this.btnCancelCh = new System.Windows.Forms.Button();
            this.cmbInstrumentCopy = new System.Windows.Forms.ComboBox();
            this.grbChannel = new System.Windows.Forms.GroupBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.btnChannel = new System.Windows.Forms.Button();
            this.grbPattern = new System.Windows.Forms.GroupBox();
            this.grbChannel.SuspendLayout();
            this.grbPattern.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancelPt
            // 
            resources.ApplyResources(this.btnCancelPt, "btnCancelPt");
            this.btnCancelPt.Name = "btnCancelPt";
            this.btnCancelPt.Tag = "4";
            this.btnCancelPt.UseVisualStyleBackColor = true;
            this.btnCancelPt.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOKPt
            // 
            resources.ApplyResources(this.btnOKPt, "btnOKPt");
            this.btnOKPt.Name = "btnOKPt";
            this.btnOKPt.Tag = "3";
            this.btnOKPt.UseVisualStyleBackColor = true;
            this.btnOKPt.Click += new System.EventHandler(this.btnOKPt_Click);
            // 
            // P_cmbChannelCopy
            // 
            this.P_cmbChannelCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P_cmbChannelCopy.FormattingEnabled = true;
            this.P_cmbChannelCopy.Items.AddRange(new object[] {
            resources.GetString("P_cmbChannelCopy.Items"),
            resources.GetString("P_cmbChannelCopy.Items1"),
            resources.GetString("P_cmbChannelCopy.Items2"),
            resources.GetString("P_cmbChannelCopy.Items3"),
            resources.GetString("P_cmbChannelCopy.Items4"),
            resources.GetString("P_cmbChannelCopy.Items5"),
            resources.GetString("P_cmbChannelCopy.Items6"),
            resources.GetString("P_cmbChannelCopy.Items7"),
            resources.GetString("P_cmbChannelCopy.Items8"),
            resources.GetString("P_cmbChannelCopy.Items9"),
            resources.GetString("P_cmbChannelCopy.Items10"),
            resources.GetString("P_cmbChannelCopy.Items11"),
            resources.GetString("P_cmbChannelCopy.Items12"),
            resources.GetString("P_cmbChannelCopy.Items13"),
            resources.GetString("P_cmbChannelCopy.Items14"),
            resources.GetString("P_cmbChannelCopy.Items15")});
            resources.ApplyResources(this.P_cmbChannelCopy, "P_cmbChannelCopy");
            this.P_cmbChannelCopy.Name = "P_cmbChannelCopy";
            this.P_cmbChannelCopy.SelectedIndexChanged += new System.EventHandler(this.P_cmbPtCopy_SelectedIndexChanged);
            // 
            // P_cmbChannelEnd
            // 
            this.P_cmbChannelEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P_cmbChannelEnd.FormattingEnabled = true;
            this.P_cmbChannelEnd.Items.AddRange(new object[] {
            resources.GetString("P_cmbChannelEnd.Items"),
            resources.GetString("P_cmbChannelEnd.Items1"),
            resources.GetString("P_cmbChannelEnd.Items2"),
            resources.GetString("P_cmbChannelEnd.Items3"),
            resources.GetString("P_cmbChannelEnd.Items4"),
            resources.GetString("P_cmbChannelEnd.Items5"),
            resources.GetString("P_cmbChannelEnd.Items6"),
            resources.GetString("P_cmbChannelEnd.Items7"),
            resources.GetString("P_cmbChannelEnd.Items8"),
            resources.GetString("P_cmbChannelEnd.Items9"),
            resources.GetString("P_cmbChannelEnd.Items10"),
            resources.GetString("P_cmbChannelEnd.Items11"),
            resources.GetString("P_cmbChannelEnd.Items12"),
            resources.GetString("P_cmbChannelEnd.Items13"),
            resources.GetString("P_cmbChannelEnd.Items14"),
            resources.GetString("P_cmbChannelEnd.Items15")});
            resources.ApplyResources(this.P_cmbChannelEnd, "P_cmbChannelEnd");
            this.P_cmbChannelEnd.Name = "P_cmbChannelEnd";
            this.P_cmbChannelEnd.SelectedIndexChanged += new System.EventHandler(this.P_cmbPtEnd_SelectedIndexChanged);
            // 
            // P_cmbInstrumentEnd
            // 
            this.P_cmbInstrumentEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P_cmbInstrumentEnd.FormattingEnabled = true;
            resources.ApplyResources(this.P_cmbInstrumentEnd, "P_cmbInstrumentEnd");
            this.P_cmbInstrumentEnd.Name = "P_cmbInstrumentEnd";
            this.P_cmbInstrumentEnd.SelectedIndexChanged += new System.EventHandler(this.P_cmbChEnd_SelectedIndexChanged);
            // 
            // P_cmbInstrumentCopy
            // 
            this.P_cmbInstrumentCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P_cmbInstrumentCopy.FormattingEnabled = true;
            resources.ApplyResources(this.P_cmbInstrumentCopy, "P_cmbInstrumentCopy");
            this.P_cmbInstrumentCopy.Name = "P_cmbInstrumentCopy";
            this.P_cmbInstrumentCopy.SelectedIndexChanged += new System.EventHandler(this.P_cmbChCopy_SelectedIndexChanged);
            // 
            // Label11
            // 
            resources.ApplyResources(this.Label11, "Label11");
            this.Label11.Name = "Label11";
            // 
            // Label10
            // 
            resources.ApplyResources(this.Label10, "Label10");
            this.Label10.Name = "Label10";
            // 
            // btnPattern
            // 
            resources.ApplyResources(this.btnPattern, "btnPattern");
            this.btnPattern.Name = "btnPattern";
            this.btnPattern.Tag = "3";
            this.btnPattern.UseVisualStyleBackColor = true;
            this.btnPattern.Click += new System.EventHandler(this.btnPattern_Click);
            // 
            // Label6
            // 
            resources.ApplyResources(this.Label6, "Label6");
            this.Label6.Name = "Label6";
            // 
            // Label7
            // 
            resources.ApplyResources(this.Label7, "Label7");
            this.Label7.Name = "Label7";
            // 
            // Label8
            // 
            resources.ApplyResources(this.Label8, "Label8");
            this.Label8.Name = "Label8";
            // 
            // cmbInstrumentEnd
            // 
            this.cmbInstrumentEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstrumentEnd.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInstrumentEnd, "cmbInstrumentEnd");
            this.cmbInstrumentEnd.Name = "cmbInstrumentEnd";
            this.cmbInstrumentEnd.SelectedIndexChanged += new System.EventHandler(this.cmbChEnd_SelectedIndexChanged);
            // 
            // btnOKCh
            // 
            resources.ApplyResources(this.btnOKCh, "btnOKCh");
            this.btnOKCh.Name = "btnOKCh";
            this.btnOKCh.Tag = "1";
            this.btnOKCh.UseVisualStyleBackColor = true;
            this.btnOKCh.Click += new System.EventHandler(this.btnOKCh_Click);
            // 
            // btnCancelCh
            // 
            this.btnCancelCh.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancelCh, "btnCancelCh");
            this.btnCancelCh.Name = "btnCancelCh";
            this.btnCancelCh.Tag = "2";
            this.btnCancelCh.UseVisualStyleBackColor = true;
            this.btnCancelCh.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbInstrumentCopy
            // 
            this.cmbInstrumentCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstrumentCopy.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInstrumentCopy, "cmbInstrumentCopy");
            this.cmbInstrumentCopy.Name = "cmbInstrumentCopy";
            this.cmbInstrumentCopy.SelectedIndexChanged += new System.EventHandler(this.cmbChCopy_SelectedIndexChanged);
            // 
            // grbChannel
            // 
            this.grbChannel.BackColor = System.Drawing.Color.Transparent;
            this.grbChannel.Controls.Add(this.btnOKCh);
            this.grbChannel.Controls.Add(this.cmbInstrumentEnd);
            this.grbChannel.Controls.Add(this.cmbInstrumentCopy);
            this.grbChannel.Controls.Add(this.btnCancelCh);
            this.grbChannel.Controls.Add(this.Label5);
            this.grbChannel.Controls.Add(this.Label3);
            this.grbChannel.Controls.Add(this.Label4);
            this.grbChannel.Controls.Add(this.Label2);
            resources.ApplyResources(this.grbChannel, "grbChannel");
            this.grbChannel.Name = "grbChannel";
            this.grbChannel.TabStop = false;
            // 
            // Label5
            // 
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // Label2
            // 
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.Name = "Label2";
            // 
            // Label9
            // 
            resources.ApplyResources(this.Label9, "Label9");
            this.Label9.Name = "Label9";
            // 
            // btnChannel
            // 
            resources.ApplyResources(this.btnChannel, "btnChannel");
            this.btnChannel.Name = "btnChannel";
            this.btnChannel.Tag = "1";
            this.btnChannel.UseVisualStyleBackColor = true;
            this.btnChannel.Click += new System.EventHandler(this.btnChannel_Click);
            // 
            // grbPattern
            // 
            this.grbPattern.BackColor = System.Drawing.Color.Transparent;
            this.grbPattern.Controls.Add(this.btnCancelPt);
            this.grbPattern.Controls.Add(this.btnOKPt);
            this.grbPattern.Controls.Add(this.P_cmbChannelCopy);
            this.grbPattern.Controls.Add(this.P_cmbChannelEnd);
            this.grbPattern.Controls.Add(this.P_cmbInstrumentEnd);
            this.grbPattern.Controls.Add(this.P_cmbInstrumentCopy);
            this.grbPattern.Controls.Add(this.Label11);
            this.grbPattern.Controls.Add(this.Label10);
            this.grbPattern.Controls.Add(this.Label6);
            this.grbPattern.Controls.Add(this.Label7);
            this.grbPattern.Controls.Add(this.Label8);
            this.grbPattern.Controls.Add(this.Label9);
            resources.ApplyResources(this.grbPattern, "grbPattern");
            this.grbPattern.Name = "grbPattern";
            this.grbPattern.TabStop = false;
            // 
            // formSubDisp_File
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnPattern);
            this.Controls.Add(this.btnChannel);
            this.Controls.Add(this.grbPattern);
            this.Controls.Add(this.grbChannel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSubDisp_File";
            this.Load += new System.EventHandler(this.formSubDisp_File_Load);
            this.grbChannel.ResumeLayout(false);
            this.grbChannel.PerformLayout();
            this.grbPattern.ResumeLayout(false);
            this.grbPattern.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.Button btnCancelPt;
        internal System.Windows.Forms.Button btnOKPt;
        internal System.Windows.Forms.ComboBox P_cmbChannelCopy;
        internal System.Windows.Forms.ComboBox P_cmbChannelEnd;
        internal System.Windows.Forms.ComboBox P_cmbInstrumentEnd;
        internal System.Windows.Forms.ComboBox P_cmbInstrumentCopy;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Button btnPattern;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.ComboBox cmbInstrumentEnd;
        internal System.Windows.Forms.Button btnOKCh;
        internal System.Windows.Forms.Button btnCancelCh;
        internal System.Windows.Forms.ComboBox cmbInstrumentCopy;
        internal System.Windows.Forms.GroupBox grbChannel;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Button btnChannel;

        private TaskMgr _task;
        internal System.Windows.Forms.GroupBox grbPattern;

        private void InitLang_formSubDisp_File() {
            #region コントロール

            this.Text = Resources.SubDisp_File_000_formSubDisp_File;
            btnCancelCh.Text = Resources.SubDisp_File_001_btnCancelCh;
            btnCancelPt.Text = Resources.SubDisp_File_002_btnCancelPt;
            btnChannel.Text = Resources.SubDisp_File_003_btnChannel;
            btnOKCh.Text = Resources.SubDisp_File_004_btnOKCh;
            btnOKPt.Text = Resources.SubDisp_File_005_btnOKPt;
            btnPattern.Text = Resources.SubDisp_File_006_btnPattern;
            grbChannel.Text = Resources.SubDisp_File_007_grbChannel;
            grbPattern.Text = Resources.SubDisp_File_008_grbPattern;
            Label10.Text = Resources.SubDisp_File_009_Label10;
            Label11.Text = Resources.SubDisp_File_010_Label11;
            Label2.Text = Resources.SubDisp_File_011_Label2;
            Label3.Text = Resources.SubDisp_File_012_Label3;
            Label4.Text = Resources.SubDisp_File_013_Label4;
            Label5.Text = Resources.SubDisp_File_014_Label5;
            Label6.Text = Resources.SubDisp_File_015_Label6;
            Label7.Text = Resources.SubDisp_File_016_Label7;
            Label8.Text = Resources.SubDisp_File_017_Label8;
            Label9.Text = Resources.SubDisp_File_018_Label9;

            #endregion

            #region コンボ

            P_cmbChannelCopy.Items.Clear();
            P_cmbChannelCopy.Items.AddRange(new object[] {
                Resources.SubDisp_File_020_P_cmbPtCopy_Items1,
                Resources.SubDisp_File_021_P_cmbPtCopy_Items2,
                Resources.SubDisp_File_022_P_cmbPtCopy_Items3,
                Resources.SubDisp_File_023_P_cmbPtCopy_Items4});

            P_cmbChannelEnd.Items.Clear();
            P_cmbChannelEnd.Items.AddRange(new object[] {
                Resources.SubDisp_File_020_P_cmbPtCopy_Items1,
                Resources.SubDisp_File_021_P_cmbPtCopy_Items2,
                Resources.SubDisp_File_022_P_cmbPtCopy_Items3,
                Resources.SubDisp_File_023_P_cmbPtCopy_Items4});

            #endregion
        }


        public formSubDisp_File(TaskMgr task) {
            InitializeComponent();

            InitLang_formSubDisp_File();

            _task = task;
        }

        private void formSubDisp_File_Load(object sender, System.EventArgs e) {
            // 初期化
            cmbInstrumentCopy.Items.Clear();
            cmbInstrumentEnd.Items.Clear();
            P_cmbInstrumentCopy.Items.Clear();
            P_cmbInstrumentEnd.Items.Clear();
            P_cmbChannelCopy.Items.Clear();
            P_cmbChannelEnd.Items.Clear();

            // セット可能な機器をコンボに追加
            int nIdNo;
            for (short i = 0; i < _task.OCK.VisibleCnt; i++) {
                nIdNo = _task.OCK.Connectdevice[i];
                if (!cmbInstrumentCopy.Items.Contains(_task.EqNames[nIdNo])) {
                    this.cmbInstrumentCopy.Items.Add(_task.EqNames[nIdNo]);
                    this.cmbInstrumentEnd.Items.Add(_task.EqNames[nIdNo]);
                    P_cmbInstrumentCopy.Items.Add(_task.EqNames[nIdNo]);
                    P_cmbInstrumentEnd.Items.Add(_task.EqNames[nIdNo]);
                }
            }
            cmbInstrumentCopy.SelectedIndex = 0;
            cmbInstrumentEnd.SelectedIndex = 0;

            P_cmbInstrumentCopy.SelectedIndexChanged -= cmbChCopy_SelectedIndexChanged;
            P_cmbInstrumentEnd.SelectedIndexChanged -= cmbChEnd_SelectedIndexChanged;

            P_cmbInstrumentCopy.SelectedIndex = 0;
            P_cmbInstrumentEnd.SelectedIndex = 0;

            P_cmbInstrumentCopy.SelectedIndexChanged += cmbChCopy_SelectedIndexChanged;
            P_cmbInstrumentEnd.SelectedIndexChanged += cmbChEnd_SelectedIndexChanged;

            // 初期機器CH
            int nSelCopyCh = Array.IndexOf(_task.EqNames, this.P_cmbInstrumentCopy.Text);
            int nSelEndCh = Array.IndexOf(_task.EqNames, this.P_cmbInstrumentEnd.Text);

            AddItemsToComboBox(this.P_cmbChannelCopy, _task.Sendcomm.QTC1_4CHor2CHCheck(nSelCopyCh));
            AddItemsToComboBox(this.P_cmbChannelEnd, _task.Sendcomm.QTC1_4CHor2CHCheck(nSelEndCh));
            P_cmbChannelCopy.SelectedIndex = 0;
            P_cmbChannelEnd.SelectedIndex = 0;

            // ボタン
            this.btnOKCh.Enabled = false;
            this.btnOKPt.Enabled = false;

            // GroupBox表示初期値
            this.grbChannel.Visible = true;
            this.grbPattern.Visible = false;
        }

        private void AddItemsToComboBox(ComboBox comboBox, bool is4CH) {
            // 初期化
            comboBox.Items.Clear();
            if (is4CH) {
                comboBox.Items.AddRange(new object[] {
                    Resources.SubDisp_File_020_P_cmbPtCopy_Items1,
                    Resources.SubDisp_File_021_P_cmbPtCopy_Items2,
                    Resources.SubDisp_File_022_P_cmbPtCopy_Items3,
                    Resources.SubDisp_File_023_P_cmbPtCopy_Items4
                });
            } else {
                comboBox.Items.AddRange(new object[] {
                    Resources.SubDisp_File_020_P_cmbPtCopy_Items1,
                    Resources.SubDisp_File_021_P_cmbPtCopy_Items2
                });
            }

            comboBox.SelectedIndex = 0;
        }

        /// <summary> キャンセル </summary>
        private void btnCancel_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        /// <summary> チャンネルコピー表示へ </summary>
        private void btnChannel_Click(object sender, System.EventArgs e) {
            this.grbChannel.Visible = true;
            this.grbPattern.Visible = false;
        }

        /// <summary> ファイルコピー表示へ </summary>
        private void btnPattern_Click(object sender, System.EventArgs e) {
            this.grbChannel.Visible = false;
            this.grbPattern.Visible = true;
        }

        // コピー
        private void cmbChCopy_SelectedIndexChanged(object sender, System.EventArgs e) {
            cmbCh_SelectedIndexChangedCore();
        }

        // ペースト
        private void cmbChEnd_SelectedIndexChanged(object sender, System.EventArgs e) {
            cmbCh_SelectedIndexChangedCore();
        }

        // インストゥルメントのコンボボックスが変更されたときの共通処理
        private void cmbCh_SelectedIndexChangedCore() {
            bool btnEnable = true;

            // コピー元とペースト先のインストゥルメントが同じ場合はコピーできないのでOKボタンを無効にする
            if (this.cmbInstrumentCopy.Text == this.cmbInstrumentEnd.Text) {
                btnEnable = false;
            }
            this.btnOKCh.Enabled = btnEnable;
        }

        // コピー元インストゥルメント(ファイルコピー)
        private void P_cmbChCopy_SelectedIndexChanged(object sender, System.EventArgs e) {
            int nEqNo = Array.IndexOf(_task.EqNames, this.P_cmbInstrumentCopy.Text);
            AddItemsToComboBox(this.P_cmbChannelCopy, _task.QTC1CH4Flg[nEqNo]);
            P_cmbCh_SelectedIndexChangedCore();
        }

        // ペースト先インストゥルメント(ファイルコピー)
        private void P_cmbChEnd_SelectedIndexChanged(object sender, System.EventArgs e) {
            int nEqNo = Array.IndexOf(_task.EqNames, this.P_cmbInstrumentEnd.Text);
            AddItemsToComboBox(this.P_cmbChannelEnd, _task.QTC1CH4Flg[nEqNo]);
            P_cmbCh_SelectedIndexChangedCore();
        }

        // コピー(ファイルコピー)
        private void P_cmbPtCopy_SelectedIndexChanged(object sender, System.EventArgs e) {
            P_cmbCh_SelectedIndexChangedCore();
        }

        // ペースト(ファイルコピー)
        private void P_cmbPtEnd_SelectedIndexChanged(object sender, System.EventArgs e) {
            P_cmbCh_SelectedIndexChangedCore();
        }

        // インストゥルメントのコンボボックスが変更されたときの共通処理(ファイルコピー)
        private void P_cmbCh_SelectedIndexChangedCore() {
            bool btnEnable = false;

            // コピー元とペースト先のインストゥルメントとチャンネルが
            // どちらも同じ場合はファイルコピーできないのでOKボタンを無効にする
            if ((this.P_cmbInstrumentCopy.Text != this.P_cmbInstrumentEnd.Text) ||
                (this.P_cmbChannelCopy.Text != this.P_cmbChannelEnd.Text)) {
                btnEnable = true;
            }
            this.btnOKPt.Enabled = btnEnable;
        }

        /// <summary> 機器コピーのOKボタン </summary>
        private void btnOKCh_Click(object sender, System.EventArgs e) {
            // コピー元とペースト先の機器
            int nSelCopyCh = Array.IndexOf(_task.EqNames, this.cmbInstrumentCopy.Text);
            int nSelEndCh = Array.IndexOf(_task.EqNames, this.cmbInstrumentEnd.Text);

            this.btnPattern.Enabled = false;
            this.btnOKCh.Enabled = false;

            string msg = string.Format(Resources.SubDisp_File_040_msg, nSelCopyCh + 1, nSelEndCh + 1);
            DialogResult ret = MessageBox.Show(msg, Resources.msg000, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == DialogResult.Yes) {
                _task.InstrumentCopy(nSelCopyCh, nSelEndCh);
            }

            this.btnPattern.Enabled = true;
            this.btnOKCh.Enabled = true;
        }

        private void CopyEnableCheck(int nEqNo, int ChannelNo, int szCom) {
            switch (ChannelNo) {
            case 1:
                break;
            case 2:
            case 3:
            case 4:
                break;
            }
        }

        /// <summary> ファイルコピーのOKボタン </summary>
        private void btnOKPt_Click(object sender, System.EventArgs e) {

            // コピー元とペースト先の機器
            int nSelCopyCh = Array.IndexOf(_task.EqNames, this.P_cmbInstrumentCopy.Text);
            int nSelEndCh = Array.IndexOf(_task.EqNames, this.P_cmbInstrumentEnd.Text);

            int nSelCopyPt = Math.Max(1, this.P_cmbChannelCopy.SelectedIndex + 1);
            int nSelEndPt = Math.Max(1, this.P_cmbChannelEnd.SelectedIndex + 1);

            this.btnPattern.Enabled = false;
            this.btnOKPt.Enabled = false;

            string msg = string.Format(Resources.SubDisp_File_041_msg, nSelCopyCh + 1, nSelCopyPt, nSelEndCh + 1, nSelEndPt);
            DialogResult ret = MessageBox.Show(msg, Resources.msg000, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == DialogResult.Yes) {
                _task.ChanelCopy(nSelCopyCh, nSelEndCh, nSelCopyPt, nSelEndPt);
            }
            
            this.btnPattern.Enabled = true;
            this.btnOKPt.Enabled = true;
        }
    }
}

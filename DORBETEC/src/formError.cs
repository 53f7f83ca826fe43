/*
 * Shows the communication error list held in the TaskMgr as a read-only six-column grid. The
 * constructor builds the grid, sets the headers and column weights, and starts a 500 ms timer.
 * Each tick checks FormErrorUpdateReq, clears it and rebuilds every row with LoadProc. A user
 * close only hides the form, and the timer keeps running while it is hidden, so the list is
 * current when the form is shown again.
 */
using System;
using System.Windows.Forms;

namespace DORBETEC
{
    /// <summary>
    /// 通信エラー履歴フォーム
    /// (the words the device refused in the last write: _task.ComErrorLst, ComErrorNo entries)
    /// </summary>
    public class formError : System.Windows.Forms.Form
    {
        private TaskMgr _task = null;   // taskMgr

        #region"コンポーネント"
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        internal System.Windows.Forms.DataGridView dgvError;
        internal System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Timer tmRefresh;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvError = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.tmRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvError)).BeginInit();
            this.SuspendLayout();
            //
            // dgvError
            //
            this.dgvError.AllowUserToAddRows = false;
            this.dgvError.AllowUserToDeleteRows = false;
            this.dgvError.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvError.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvError.BackgroundColor = System.Drawing.Color.White;
            this.dgvError.ColumnCount = 6;
            this.dgvError.Location = new System.Drawing.Point(12, 12);
            this.dgvError.Name = "dgvError";
            this.dgvError.ReadOnly = true;
            this.dgvError.RowHeadersVisible = false;
            this.dgvError.Size = new System.Drawing.Size(660, 300);
            this.dgvError.TabIndex = 0;
            //
            // btnClose
            //
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(558, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(114, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // tmRefresh
            //
            this.tmRefresh.Interval = 500;
            this.tmRefresh.Tick += new System.EventHandler(this.tmRefresh_Tick);
            //
            // formError
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(186, 215, 166);
            this.ClientSize = new System.Drawing.Size(684, 362);
            this.Controls.Add(this.dgvError);
            this.Controls.Add(this.btnClose);
            this.Name = "formError";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formError_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvError)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 多重化対応
        /// </summary>
        private void InitLang_formError()
        {
            this.Text = Properties.Resources.formError_00;
            // Columns 0 to 5 exist only because InitializeComponent set ColumnCount to 6, so this
            // method must run after it.
            dgvError.Columns[0].HeaderText = Properties.Resources.formError_01;  // No.
            dgvError.Columns[1].HeaderText = Properties.Resources.formError_02;  // 機器
            dgvError.Columns[2].HeaderText = Properties.Resources.formError_03;  // 項目
            dgvError.Columns[3].HeaderText = Properties.Resources.formError_04;  // CH
            dgvError.Columns[4].HeaderText = Properties.Resources.formError_05;  // エラー
            dgvError.Columns[5].HeaderText = Properties.Resources.formError_06;  // メモ
            btnClose.Text = Properties.Resources.formError_07;
            // These are relative widths for Fill mode. They sum to 660, the grid's width, so each
            // weight is close to its column's pixel width.
            float[] weights = { 40, 100, 200, 50, 140, 130 };
            for (int i = 0; i < weights.Length; i++)
            {
                dgvError.Columns[i].FillWeight = weights[i];
            }
        }

        public formError(TaskMgr task)
        {
            InitializeComponent();
            InitLang_formError();
            _task = task;
            // The write threads only raise FormErrorUpdateReq; the timer picks it up.
            tmRefresh.Start();
        }

        /// <summary>
        /// エラー一覧を再表示する
        /// </summary>
        public void LoadProc()
        {
            // The grid is cleared first so that each reload replaces the rows instead of appending
            // duplicates.
            dgvError.Rows.Clear();
            // ComErrorNo bounds the rows: list entries beyond it are ignored, and when it is zero
            // the grid stays empty.
            for (int i = 0; i < _task.ComErrorNo; i++)
            {
                ushort kmk = _task.ComErrorLst.KmkIndex[i];
                ushort ch = _task.ComErrorLst.CHIndex[i];
                ushort memo = _task.ComErrorLst.MemoStrIndex[i];
                Ecst err = _task.ComErrorLst.ErrorIndex[i];
                // Item 0 has one name per channel (Com_0000..0003), as in DatFileSaveProc.
                int nName = (kmk == 0 && ch > 0) ? ch - 1 : kmk;
                // Ecst 1..5 are the device's NG answers; formError_ComError_00..04 name them.
                string szErr = (err >= Ecst._NonCmd && err <= Ecst._KeyStat)
                    ? Properties.Resources.ResourceManager.GetString("formError_ComError_" + ((int)err - 1).ToString("00"))
                    : err.ToString();
                // Example: entry 0 with DeviceIndex 2, item 5, channel 1 and memo 3 gives "1",
                // formError_09 + " 3", "5 " + Com_0005, "CH1", the error text and
                // formError_memo_03. Item 0 on channel 2 takes the name Com_0001. An Ecst value of
                // 1 maps to formError_ComError_00; values outside 1 to 5 show their enum name.
                dgvError.Rows.Add(
                    (i + 1).ToString(),
                    Properties.Resources.formError_09 + " " + (_task.ComErrorLst.DeviceIndex[i] + 1).ToString(),
                    kmk.ToString() + " " + Properties.Resources.ResourceManager.GetString("Com_" + nName.ToString("0000")),
                    (ch == 0) ? "" : "CH" + ch.ToString(),
                    szErr,
                    (memo == 0) ? "" : Properties.Resources.ResourceManager.GetString("formError_memo_" + memo.ToString("00")));
            }
        }

        private void tmRefresh_Tick(object sender, EventArgs e)
        {
            if (_task.FormErrorUpdateReq)
            {
                // The flag is cleared before the reload, so a request raised while LoadProc runs
                // stays set and is handled on the next tick.
                _task.FormErrorUpdateReq = false;
                LoadProc();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// The form is created once by formMain and shown again, so a user close only hides it.
        /// </summary>
        private void formError_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Other close reasons are not canceled, so the form really closes.
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}

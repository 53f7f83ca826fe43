/*
 * Shows the 16 bits of the hub's flag word, and the word itself, in a two-column, 17-row grid.
 * LoadProc fills the grid from _task.QMC_flag at once and starts a 500 ms timer that repeats the
 * copy. A user close stops the timer and hides the form, so updates resume only through LoadProc.
 * The device number set through SetDevice plays no part in the display.
 */
using System;
using System.Windows.Forms;

namespace DORBETEC
{
    /// <summary>
    /// QMCステータスフラグフォーム
    /// (the bits of the hub's flag word, item 219, kept in _task.QMC_flag by the regular reading)
    /// </summary>
    public class formStatusFlagQMC1 : System.Windows.Forms.Form
    {
        private TaskMgr _task = null;   // taskMgr
        private ushort _nDevice = 0;    // 機器番号 (the hub has one flag word; only kept)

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
        internal System.Windows.Forms.DataGridView dgvFlag;
        private System.Windows.Forms.Timer tmRefresh;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvFlag = new System.Windows.Forms.DataGridView();
            this.tmRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFlag)).BeginInit();
            this.SuspendLayout();
            //
            // dgvFlag
            //
            this.dgvFlag.AllowUserToAddRows = false;
            this.dgvFlag.AllowUserToDeleteRows = false;
            this.dgvFlag.AllowUserToResizeRows = false;
            this.dgvFlag.BackgroundColor = System.Drawing.Color.White;
            this.dgvFlag.ColumnCount = 2;
            this.dgvFlag.Dock = DockStyle.Fill;
            this.dgvFlag.Name = "dgvFlag";
            this.dgvFlag.ReadOnly = true;
            this.dgvFlag.RowHeadersVisible = false;
            this.dgvFlag.RowTemplate.Height = 18;
            this.dgvFlag.TabIndex = 0;
            //
            // tmRefresh
            //
            this.tmRefresh.Interval = 500;
            this.tmRefresh.Tick += new System.EventHandler(this.tmRefresh_Tick);
            //
            // formStatusFlagQMC1
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(340, 335);
            this.Controls.Add(this.dgvFlag);
            this.MaximizeBox = false;
            this.Name = "formStatusFlagQMC1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formStatusFlagQMC1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFlag)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 多重化対応 (rows: the 16 bits of item 219, then the word)
        /// </summary>
        private void InitLang_formStatusFlagQMC1()
        {
            this.Text = Properties.Resources.formStatusQMC_00;
            dgvFlag.Columns[0].HeaderText = Properties.Resources.formStatusQMC_01;
            dgvFlag.Columns[0].Width = 240;
            dgvFlag.Columns[1].HeaderText = Properties.Resources.formStatusQMC_02;
            dgvFlag.Columns[1].Width = 80;
            for (int bit = 0; bit < 16; bit++)
            {
                dgvFlag.Rows.Add(Properties.Resources.ResourceManager.GetString("formStatusFlgQMC_" + bit.ToString("00")));
            }
            // This row is added last so the word lands in row 16, the index UpdateFlag writes to.
            dgvFlag.Rows.Add(Properties.Resources.formStatusFlgQMC_All);
        }

        public formStatusFlagQMC1(TaskMgr task)
        {
            InitializeComponent();
            InitLang_formStatusFlagQMC1();
            _task = task;
        }

        /// <summary>
        /// 対象機器番号
        /// </summary>
        public ushort SetDevice
        {
            set { _nDevice = value; }
        }

        /// <summary>
        /// 表示を更新し、定周期更新を開始する
        /// </summary>
        public void LoadProc()
        {
            // The grid is filled before the timer starts, so it is not empty during the first 500
            // ms.
            UpdateFlag();
            tmRefresh.Start();
        }

        private void UpdateFlag()
        {
            bool[] bits = _task.QMC_flag.BitData;
            for (int bit = 0; bit < 16; bit++)
            {
                // The row index equals the bit number: bit 0 is row 0 and bit 15 is row 15.
                dgvFlag.Rows[bit].Cells[1].Value = bits[bit] ? "ON" : "";
            }
            // The value is masked to the low 16 bits and shown as four hex digits. An IntData of
            // 0x8001 gives "8001", and -1 gives "FFFF".
            dgvFlag.Rows[16].Cells[1].Value = (_task.QMC_flag.IntData & 0xFFFF).ToString("X4");
        }

        private void tmRefresh_Tick(object sender, EventArgs e)
        {
            UpdateFlag();
        }

        /// <summary>
        /// The form is created once by formMain and shown again, so a user close only hides it.
        /// </summary>
        private void formStatusFlagQMC1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped for every close reason, and only LoadProc restarts it.
            tmRefresh.Stop();
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}

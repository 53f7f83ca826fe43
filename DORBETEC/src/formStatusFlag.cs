/*
 * Shows one device's status bits as a grid: a name column plus one column per channel (0 to 3),
 * and 34 rows holding 16 bits and a hex word for each of two state words. SetDevice picks the
 * device. LoadProc fills the grid and starts a 500 ms timer, and each tick copies that device's
 * Mon1_StateFlag and Mon2_StateFlag again. A user close stops the timer and hides the form, so
 * updates resume only through LoadProc.
 */
using System;
using System.Windows.Forms;

namespace DORBETEC
{
    /// <summary>
    /// ステータスフラグフォーム
    /// (the bits of items 103 and 104 of one device, per channel: Mon1_/Mon2_StateFlag)
    /// </summary>
    public class formStatusFlag : System.Windows.Forms.Form
    {
        private TaskMgr _task = null;   // taskMgr
        private ushort _nDevice = 0;    // 機器番号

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
            this.dgvFlag.ColumnCount = 5;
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
            // formStatusFlag
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(520, 660);
            this.Controls.Add(this.dgvFlag);
            this.MaximizeBox = false;
            this.Name = "formStatusFlag";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formStatusFlag_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFlag)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 多重化対応 (rows: the 16 bits of item 103 and its word, then the same for item 104)
        /// </summary>
        private void InitLang_formStatusFlag()
        {
            dgvFlag.Columns[0].Width = 240;
            for (int ch = 0; ch < 4; ch++)
            {
                // Columns 1 to 4 hold channels 0 to 3. Column 0 holds the row names and gets no
                // header text here.
                dgvFlag.Columns[ch + 1].HeaderText = Properties.Resources.ResourceManager.GetString("formStatus_" + ch.ToString("00"));
                dgvFlag.Columns[ch + 1].Width = 65;
            }
            // This adds 17 rows per word, 34 in all. Rows 0-15 and 17-32 are bits, and rows 16 and
            // 33 are the whole words; UpdateFlag indexes this layout as w * 17 + bit.
            foreach (string szHead in new string[] { "formStatusFlg_", "formStatusFlg2_" })
            {
                for (int bit = 0; bit < 16; bit++)
                {
                    dgvFlag.Rows.Add(Properties.Resources.ResourceManager.GetString(szHead + bit.ToString("00")));
                }
                dgvFlag.Rows.Add(Properties.Resources.ResourceManager.GetString(szHead + "All"));
            }
        }

        public formStatusFlag(TaskMgr task)
        {
            InitializeComponent();
            InitLang_formStatusFlag();
            _task = task;
        }

        /// <summary>
        /// 対象機器番号 (0-15)
        /// </summary>
        public ushort SetDevice
        {
            // This only stores the number. Call ReloadDeviceNo or LoadProc afterwards to update
            // the title and the grid.
            set { _nDevice = value; }
        }

        /// <summary>
        /// 表示を更新し、定周期更新を開始する
        /// </summary>
        public void LoadProc()
        {
            ReloadDeviceNo();
            tmRefresh.Start();
        }

        /// <summary>
        /// 機器番号の変更を反映する (a device without four channels has no CH3/CH4)
        /// </summary>
        public void ReloadDeviceNo()
        {
            this.Text = Properties.Resources.formError_09 + " " + (_nDevice + 1).ToString();
            // Columns 3 and 4 are the third and fourth channels. They are hidden, not removed, so
            // UpdateFlag still writes them.
            dgvFlag.Columns[3].Visible = _task.QTC1CH4Flg[_nDevice];
            dgvFlag.Columns[4].Visible = _task.QTC1CH4Flg[_nDevice];
            UpdateFlag();
        }

        /// <summary>
        /// The regular reading keeps Mon1_/Mon2_StateFlag current; this only copies them out.
        /// </summary>
        private void UpdateFlag()
        {
            for (int ch = 0; ch < 4; ch++)
            {
                StateMgr[] flags = { _task.Mon1_StateFlag[_nDevice, ch], _task.Mon2_StateFlag[_nDevice, ch] };
                for (int w = 0; w < 2; w++)
                {
                    bool[] bits = flags[w].BitData;
                    for (int bit = 0; bit < 16; bit++)
                    {
                        // Example: word 1, bit 3 goes to row 20; word 0, bit 15 goes to row 15.
                        dgvFlag.Rows[w * 17 + bit].Cells[ch + 1].Value = bits[bit] ? "ON" : "";
                    }
                    // Only the low 16 bits are shown, as four hex digits. An IntData of 0x1A05
                    // reads "1A05", and -1 reads "FFFF".
                    dgvFlag.Rows[w * 17 + 16].Cells[ch + 1].Value = (flags[w].IntData & 0xFFFF).ToString("X4");
                }
            }
        }

        private void tmRefresh_Tick(object sender, EventArgs e)
        {
            UpdateFlag();
        }

        /// <summary>
        /// The form is created once by formMain and shown again, so a user close only hides it.
        /// </summary>
        private void formStatusFlag_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped on every close, and only LoadProc starts it again.
            tmRefresh.Stop();
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}

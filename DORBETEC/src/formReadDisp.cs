/*
 * Progress window for a read or write run. The worker sets Message and ProgressValue, reads
 * CancelFlag between items and finishes with CloseScreen. The Cancel button and the close box both
 * only set the cancel flag. A user close is refused until CloseScreen has set _bCloseScreen.
 */
using System;
using System.Windows.Forms;

namespace DORBETEC
{
    /// <summary>
    /// 読込み/書込み中フォーム
    /// (created and shown on the ThreadRead/ThreadWrite worker thread, which pumps it with
    /// Application.DoEvents between items and polls CancelFlag)
    /// </summary>
    public class formReadDisp : System.Windows.Forms.Form
    {
        private TaskMgr _task = null;   // taskMgr
        private bool _bCancelFlag = false;  // キャンセルボタンフラグ
        private bool _bRewriteFlg = false;  // 再書込み中 (set by ThreadWrite; not shown)
        private bool _bCloseScreen = false; // CloseScreenによる終了

        #region"コンポーネント"
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label lblMsg;
        internal System.Windows.Forms.ProgressBar pgbProgress;
        internal System.Windows.Forms.Label lblpercent;
        internal System.Windows.Forms.Button Cmd_Cancel;

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.pgbProgress = new System.Windows.Forms.ProgressBar();
            this.lblpercent = new System.Windows.Forms.Label();
            this.Cmd_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // Label1
            //
            this.Label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 15.75F);
            this.Label1.Location = new System.Drawing.Point(20, 14);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(380, 26);
            this.Label1.TabIndex = 0;
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblMsg
            //
            this.lblMsg.Location = new System.Drawing.Point(20, 46);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(380, 22);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pgbProgress
            //
            this.pgbProgress.Location = new System.Drawing.Point(20, 76);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(380, 22);
            this.pgbProgress.TabIndex = 2;
            //
            // lblpercent
            //
            this.lblpercent.Location = new System.Drawing.Point(20, 104);
            this.lblpercent.Name = "lblpercent";
            this.lblpercent.Size = new System.Drawing.Size(380, 20);
            this.lblpercent.TabIndex = 3;
            this.lblpercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // Cmd_Cancel
            //
            this.Cmd_Cancel.Location = new System.Drawing.Point(153, 132);
            this.Cmd_Cancel.Name = "Cmd_Cancel";
            this.Cmd_Cancel.Size = new System.Drawing.Size(114, 28);
            this.Cmd_Cancel.TabIndex = 4;
            this.Cmd_Cancel.Text = "Cancel";
            this.Cmd_Cancel.UseVisualStyleBackColor = true;
            this.Cmd_Cancel.Click += new System.EventHandler(this.Cmd_Cancel_Click);
            //
            // formReadDisp
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(186, 215, 166);
            this.ClientSize = new System.Drawing.Size(420, 174);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.pgbProgress);
            this.Controls.Add(this.lblpercent);
            this.Controls.Add(this.Cmd_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formReadDisp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formReadDisp_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 多重化対応
        /// </summary>
        private void InitLang_formReadDisp()
        {
            this.Text = Properties.Resources.ReadDisp_000_formReadDisp;
            Label1.Text = Properties.Resources.ReadDisp_001_Label1;
            lblMsg.Text = Properties.Resources.ReadDisp_002_lblMsg;
            Cmd_Cancel.Text = Properties.Resources.SubDisp_TRS_001_btnEND;
        }

        public formReadDisp(TaskMgr task)
        {
            InitializeComponent();
            InitLang_formReadDisp();
            _task = task;
        }

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message
        {
            set { lblMsg.Text = value; }
        }

        /// <summary>
        /// キャンセルフラグを取得します (polled by the worker once per item)
        /// </summary>
        public bool CancelFlag
        {
            get { return _bCancelFlag; }
        }

        /// <summary>
        /// 進捗 (0-100 %)
        /// </summary>
        public double ProgressValue
        {
            // The cast truncates, so 49.9 shows as 49. The value must stay within the bar's
            // default range of 0 to 100.
            set { pgbProgress.Value = (int)value; }
        }

        /// <summary>
        /// 再書込み開始 (ThreadWrite restarts its item list)
        /// </summary>
        public bool RewriteFlg
        {
            set { _bRewriteFlg = value; }
        }

        /// <summary>
        /// 画面を表示する
        /// </summary>
        public void ShowScreen()
        {
            this.BringToFront();
            this.Show();
            // Refresh paints the window at once, so it is drawn before the worker's next DoEvents.
            this.Refresh();
        }

        /// <summary>
        /// 画面を閉じる
        /// </summary>
        public void CloseScreen()
        {
            // About half a second of message pumping lets pending paints and clicks finish first.
            for (int i = 0; i < 50; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Close() also reports CloseReason.UserClosing, so without this flag the FormClosing
            // handler would cancel the worker's own close.
            _bCloseScreen = true;
            Close();
        }

        #region"画面イベント"
        // Cancel (or the close box) only raises the flag; the worker stops at the next item and
        // then calls CloseScreen, so the window stays until the transfer has really stopped.
        private void Cmd_Cancel_Click(object sender, System.EventArgs e)
        {
            // The field is private and never reset in this class, so once Cancel is pressed,
            // CancelFlag stays true for this instance.
            _bCancelFlag = true;
            // The button stays disabled until the form closes, because nothing in this class
            // enables it again.
            Cmd_Cancel.Enabled = false;
        }

        private void formReadDisp_FormClosing(object sender, FormClosingEventArgs e)
        {
            _bCancelFlag = true;
            // Example: pressing the close box before CloseScreen gives Cancel = true. After
            // CloseScreen, or for any reason other than UserClosing, the close goes through. The
            // cancel flag is set in every case.
            e.Cancel = !_bCloseScreen && e.CloseReason == CloseReason.UserClosing;
        }
        #endregion
    }
}

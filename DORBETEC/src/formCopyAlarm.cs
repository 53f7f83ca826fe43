/*
 * A notice window with a message, a check box and an OK button. The constructor builds the
 * controls, sets their texts from resources and keeps the TaskMgr. Every close, whether by OK,
 * Enter or the close box, copies the check box state into the TaskMgr's CopyAlarmFormHidden.
 */
using System;
using System.Windows.Forms;

namespace DORBETEC
{
    /// <summary>
    /// コピー完了通知フォーム (shown modally by TaskMgr.alarmFormShow after a copy)
    /// </summary>
    public class formCopyAlarm : System.Windows.Forms.Form
    {
        private TaskMgr _task = null;   // taskMgr

        #region"コンポーネント"
        internal System.Windows.Forms.Label lblMsg;
        internal System.Windows.Forms.CheckBox chkNotShow;
        internal System.Windows.Forms.Button btnOK;

        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.chkNotShow = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblMsg
            //
            this.lblMsg.Location = new System.Drawing.Point(20, 20);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(320, 50);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // chkNotShow
            //
            this.chkNotShow.Location = new System.Drawing.Point(20, 80);
            this.chkNotShow.Name = "chkNotShow";
            this.chkNotShow.Size = new System.Drawing.Size(320, 24);
            this.chkNotShow.TabIndex = 1;
            this.chkNotShow.UseVisualStyleBackColor = true;
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(123, 114);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(114, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // formCopyAlarm
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(186, 215, 166);
            this.ClientSize = new System.Drawing.Size(360, 156);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.chkNotShow);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formCopyAlarm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formCopyAlarm_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 多重化対応
        /// </summary>
        private void InitLang_formCopyAlarm()
        {
            this.Text = Properties.Resources.SubDisp_File_039_FormName;
            lblMsg.Text = Properties.Resources.SubDisp_File_039_msg;
            chkNotShow.Text = Properties.Resources.SubDisp_File_040_DisplayCheckboxName;
        }

        public formCopyAlarm(TaskMgr task)
        {
            InitializeComponent();
            InitLang_formCopyAlarm();
            _task = task;
        }

        /// <summary>
        /// 「今後表示しない」: alarmFormShow skips the notice once CopyAlarmFormHidden is set.
        /// </summary>
        private void formCopyAlarm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This is assigned on each close, so leaving the box unchecked writes false and clears
            // a flag that was set earlier.
            _task.CopyAlarmFormHidden = chkNotShow.Checked;
        }
    }
}

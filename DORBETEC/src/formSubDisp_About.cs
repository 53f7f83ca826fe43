/*
 * About box. The constructor fills the fixed texts from resources, then shows the software version
 * passed in. Only when the hub flag is true does it show the hub firmware version label and text.
 * The OK button carries DialogResult.OK and is the AcceptButton, so OK or Enter closes the form
 * when it is shown with ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace DORBETEC
{
    /// <summary>
    /// バージョン情報フォーム
    /// (the software version and, when connected to a hub, the hub firmware version)
    /// </summary>
    public class formSubDisp_About : System.Windows.Forms.Form
    {
        #region"コンポーネント"
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label lblVersion;
        internal System.Windows.Forms.Label lblVersionText;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label lblQMCVerText;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Button Button1;

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblVersionText = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.lblQMCVerText = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.Button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // Label1: product name
            this.Label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 15.75F);
            this.Label1.Location = new System.Drawing.Point(20, 16);
            this.Label1.Size = new System.Drawing.Size(340, 28);
            // lblVersion / lblVersionText: software version
            this.lblVersion.Location = new System.Drawing.Point(20, 56);
            this.lblVersion.Size = new System.Drawing.Size(160, 20);
            this.lblVersionText.Location = new System.Drawing.Point(190, 56);
            this.lblVersionText.Size = new System.Drawing.Size(170, 20);
            // Label4 / lblQMCVerText: hub firmware version
            this.Label4.Location = new System.Drawing.Point(20, 80);
            this.Label4.Size = new System.Drawing.Size(160, 20);
            this.lblQMCVerText.Location = new System.Drawing.Point(190, 80);
            this.lblQMCVerText.Size = new System.Drawing.Size(170, 20);
            // Label2, Label8
            this.Label2.Location = new System.Drawing.Point(20, 110);
            this.Label2.Size = new System.Drawing.Size(340, 20);
            this.Label8.Location = new System.Drawing.Point(20, 134);
            this.Label8.Size = new System.Drawing.Size(340, 20);
            // Button1
            this.Button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button1.Location = new System.Drawing.Point(133, 166);
            this.Button1.Size = new System.Drawing.Size(114, 28);
            this.Button1.TabIndex = 0;
            this.Button1.UseVisualStyleBackColor = true;
            //
            // formSubDisp_About
            //
            this.AcceptButton = this.Button1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(186, 215, 166);
            this.ClientSize = new System.Drawing.Size(380, 208);
            this.Controls.AddRange(new Control[] { this.Label1, this.lblVersion, this.lblVersionText, this.Label4, this.lblQMCVerText, this.Label2, this.Label8, this.Button1 });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSubDisp_About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 多重化対応
        /// </summary>
        private void InitLang_formSubDisp_About()
        {
            this.Text = Properties.Resources.SubDisp_About_000_formSubDisp_About;
            Button1.Text = Properties.Resources.SubDisp_About_001_Button1;
            Label1.Text = Properties.Resources.SubDisp_About_002_Label1;
            Label2.Text = Properties.Resources.SubDisp_About_003_Label2;
            Label4.Text = Properties.Resources.SubDisp_About_005_Label4;
            lblVersion.Text = Properties.Resources.SubDisp_About_006_lblVersion;
            Label8.Text = Properties.Resources.SubDisp_About_007_Label8;
        }

        /// <param name="monitorVer">software version (TaskMgr.MonitorVer)</param>
        /// <param name="qmcVerText">hub firmware version, four hex digits (may be null)</param>
        /// <param name="qmc1Flag">true: connected to a hub, show its version</param>
        public formSubDisp_About(string monitorVer, string qmcVerText, bool qmc1Flag)
        {
            InitializeComponent();
            InitLang_formSubDisp_About();
            lblVersionText.Text = monitorVer;
            Label4.Visible = qmc1Flag;
            // The version text below is still built when qmc1Flag is false; its label simply stays
            // hidden.
            lblQMCVerText.Visible = qmc1Flag;
            // "0108" is shown as V1.08 and "1205" as V12.05, as in DataUpdateForm.
            if (API.Mid(qmcVerText, 1, 1) == "0")
            {
                // The text is read as four characters: two for the major number and two for the
                // minor. A leading zero in the major part is dropped, so "0305" gives "V3.05".
                lblQMCVerText.Text = "V" + API.Mid(qmcVerText, 2, 1) + "." + API.Right(qmcVerText, 2);
            }
            else
            {
                // With no leading zero, both major digits are kept, so "1000" gives "V10.00".
                lblQMCVerText.Text = "V" + API.Mid(qmcVerText, 1, 2) + "." + API.Right(qmcVerText, 2);
            }
        }
    }
}

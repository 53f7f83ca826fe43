/*
 * Asks for a password, hashes the typed text with API.HashPassword and compares the hash with the
 * value given to the constructor. On a match the dialog closes with OK. On a mismatch it shows a
 * message, selects the typed text and stays open. Enter and Escape in the text box press OK and
 * Cancel, and the caller reads DialogResult.
 */
using System;
using System.Windows.Forms;

namespace DORBETEC
{
    /// <summary>
    /// パスワード入力画面
    /// </summary>
    public class formPasswordInput : Form
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.TextBox txtPassword;
        internal System.Windows.Forms.Label labelPassword;

        /// <summary>
        /// パスワード ( 要求 )
        /// </summary>
        string _szPassword = string.Empty;

        /// <summary>
        /// 多重化対応
        /// （設定画面の言語リソースを初期化します）
        /// </summary>
        private void InitLang_formPasswordInput()
        {
            this.Text = Properties.Resources.PasswordInput_000_formPasswordInput;
            btnCancel.Text = Properties.Resources.PasswordInput_001_btnCancel;
            btnOK.Text = Properties.Resources.PasswordInput_002_btnOK;
            labelPassword.Text = Properties.Resources.PasswordInput_003_labelPassword;
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        public formPasswordInput(string szPassword)
        {
            InitializeComponent();
            InitLang_formPasswordInput();
            // Stored as given; btnOK_Click compares it with the hash of the typed text, not with
            // the plain text.
            _szPassword = szPassword;
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string key = txtPassword.Text;
            string hashedKey = API.HashPassword(key);
            // string.Equals compares ordinally, so the hash text must match exactly, including
            // case.
            if (!hashedKey.Equals(_szPassword))
            {
                string szMsg = Properties.Resources.PasswordInput_msg003;
                string szTitle = Properties.Resources.PasswordInput_msg004;

                MessageBox.Show(szMsg, szTitle);
                // Focus and selection let the user type over the wrong entry at once.
                txtPassword.Focus();
                txtPassword.SelectAll();
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// キーボード入力イベント
        /// </summary>
        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.Handled == true)
            {
                return;
            }

            switch (e.KeyChar)
            {
                // ASCII 27 is Escape and 13 is Enter; any other key is left to the text box as
                // normal input.
                case (char)27:
                    this.btnCancel.PerformClick();
                    return;

                case (char)13:
                    this.btnOK.PerformClick();
                    return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, sizes and positions come from resources through ApplyResources;
        /// UseSystemPasswordChar masks the typed text, and KeyPress links Enter and Escape to the
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formPasswordInput));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // txtPassword
            //
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
            //
            // labelPassword
            //
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Name = "labelPassword";
            //
            // formPasswordInput
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(186, 215, 166);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.labelPassword);
            this.ForeColor = System.Drawing.SystemColors.Desktop;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formPasswordInput";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

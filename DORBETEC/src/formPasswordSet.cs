/*
 * Dialog that checks the current password and then lets the user set a new one or switch to no
 * password. The caller passes the stored values and reads the Password and PasswordEnable
 * properties after DialogResult.OK. Both hold API.HashPassword output, never plain text. OK works
 * in two stages: the first accepted click, while the new-password fields are hidden, only shows
 * them and the checkbox; a later click saves. Enter and Escape in any text box press OK and
 * Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DORBETEC
{
    public partial class formPasswordSet : Form
    {
        private const string MAKERS_PASSWORD = "<MAKERS_PASSWORD>";

        string _szPassword = string.Empty;
        string _szPasswordEnable = string.Empty;

        public string Password { get { return this._szPassword; } }
        public string PasswordEnable { get { return this._szPasswordEnable; } }

        public formPasswordSet(string szNowPassword, string szNowPasswordEnable)
        {
            InitializeComponent();
            InitLang_formPasswordSet();

            // These values are compared with API.HashPassword output, so the caller must pass them
            // already hashed. An empty szNowPassword lets OK through without the current password.
            this._szPassword = szNowPassword;
            this._szPasswordEnable = szNowPasswordEnable;
        }

        private void InitLang_formPasswordSet()
        {
            this.Text = Properties.Resources.PasswordSet_000_formPasswordSet;
            this.btnCancel.Text = Properties.Resources.PasswordSet_001_btnCancel;
            this.btnOK.Text = Properties.Resources.PasswordSet_002_btnOK;
            this.lblNewPassword1.Text = Properties.Resources.PasswordSet_003_lblNewPassword1;
            this.lblNewPassword2.Text = Properties.Resources.PasswordSet_004_lblNewPassword2;
            this.lblNowPassword.Text = Properties.Resources.PasswordSet_005_lblNowPassword;
            this.PasswordEnableCheckbox.Text = Properties.Resources.PasswordCheckBox;
        }

        private void formPasswordSet_Load(object sender, EventArgs e)
        {
            // The handlers are attached on Load, so they fire only after the form is shown.
            this.txtNowPassword.KeyPress += Text_KeyPress;
            this.txtNewPassword1.KeyPress += Text_KeyPress;
            this.txtNewPassword2.KeyPress += Text_KeyPress;

            // The box ("no password") is checked only when the stored value equals the hash of
            // "True"; the start-up prompt asks only when it is the hash of "False".
            this.PasswordEnableCheckbox.Checked = API.HashPassword("True") == this._szPasswordEnable;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The gate opens when the typed text hashes to the stored value, when no password is
            // stored, or when the no-password flag is the hash of "True". In any of those cases
            // the text in the current-password box is ignored.
            if (API.HashPassword(this.txtNowPassword.Text) == this._szPassword || this._szPassword == "" || API.HashPassword("True") == this._szPasswordEnable)
            {
                if(this.txtNewPassword1.Visible == false)
                {
                    this.txtNewPassword1.Visible = true;
                    this.lblNewPassword1.Visible = true;
                    this.txtNewPassword2.Visible = true;
                    this.lblNewPassword2.Visible = true;


                    this.PasswordEnableCheckbox.Visible = true;
                    this.txtNewPassword1.Focus();
                    return;
                }
                // A checked box saves only the no-password flag. _szPassword keeps its old value,
                // and the new-password boxes are not read.
                if (this.PasswordEnableCheckbox.Checked == true)
                {
                    // Inside this branch the condition is always true, so this always stores the
                    // hash of "True".
                    this._szPasswordEnable = API.HashPassword(this.PasswordEnableCheckbox.Checked ? "True" : "False");
                    this.DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                // A mismatch shows the same message as a wrong current password and leaves the
                // dialog open for another try.
                if (this.txtNewPassword1.Text != this.txtNewPassword2.Text)
                {
                    string szMessage = Properties.Resources.PasswordInput_msg003;
                    string szCaption = Properties.Resources.PasswordInput_msg004;

                    MessageBox.Show(szMessage, szCaption);
                    this.txtNewPassword1.Focus();
                    this.txtNewPassword1.SelectAll();
                }
                else
                {
                    // An empty new entry in both boxes is accepted and stored as the hash of the
                    // empty string.
                    this._szPassword = API.HashPassword(this.txtNewPassword1.Text);
                    this._szPasswordEnable = API.HashPassword(this.PasswordEnableCheckbox.Checked ? "True" : "False");
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                string szMessage = Properties.Resources.PasswordInput_msg003;
                string szCaption = Properties.Resources.PasswordInput_msg004;

                MessageBox.Show(szMessage, szCaption);
                this.txtNowPassword.Select();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key already handled by another handler is left alone.
            if (e.Handled) return;
            switch (e.KeyChar)
            {
                // Keys.Escape and Keys.Return cast to char give 27 and 13, which are the KeyChar
                // codes for those keys.
                case (char)Keys.Escape:
                    this.btnCancel.PerformClick();
                    return;
                case (char)Keys.Return:
                    this.btnOK.PerformClick();
                    return;
            }
        }
    }
}

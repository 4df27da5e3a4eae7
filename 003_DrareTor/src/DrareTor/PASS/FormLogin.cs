/*
 * Modal prompt for a vault password. OK and the Enter key run the same checks, and only a
 * non-empty text of at least four characters is stored in NewPass with DialogResult.OK. Cancel
 * returns DialogResult.Abort and reports the checkbox state in DoNotCheckAgain. When the checkbox
 * is hidden, loading shrinks the form and raises the buttons by the checkbox height.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace DrareTor.PASS
{
    public partial class FormLogin : BaseForm
    {
        public String NewPass = "";
        /// <summary>
        /// Set only on Cancel; Load resets it to false, so after OK it stays false.
        /// </summary>
        public bool DoNotCheckAgain;
        public FormLogin(bool hideDoNotCheck)
        {
            InitializeComponent();
            this.AfterInit(this.components);
            panel1.BackgroundImage = Properties.Resources.keys;
            xButtonOK.Image = Properties.Resources.check;
            xButtonCancel.Image = Properties.Resources.delete;
            xButtonShowPass1.Image = Properties.Resources.eyeon;
            if(hideDoNotCheck)
                checkBoxDoNotCheckAgain.Visible = false;

        }

        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            this.DoNotCheckAgain = checkBoxDoNotCheckAgain.Checked;
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }
        
        private void xButtonOK_Click(object sender, EventArgs e)
        {
            this.errorProvider1.Clear();
            if (xTextPassword.isTextEmpty)
            {
                errorProvider1.SetError(xTextPassword, LANG.Lang.getText(this, "passwordIsEmpty", "Password cannot be empty" ));
                return;
            }
            // Length counts characters, so "abc" (3) is rejected and "abcd" (4) passes.
            if (xTextPassword.Text.Length < 4)
            {
                errorProvider1.SetError(xTextPassword, LANG.Lang.getText(this, "passwordTooShort", "Password is too short"));
                return;
            }
            NewPass = xTextPassword.Text;
            this.DialogResult = DialogResult.OK;

        }

        private void TextBox_EnterAsTab(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The handler reads neither sender nor arguments, so nulls are passed.
                xButtonOK_Click(null, null);
            }
        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
            DoNotCheckAgain = checkBoxDoNotCheckAgain.Checked = false;
            this.ActiveControl = this.xTextPassword;
            if (!this.checkBoxDoNotCheckAgain.Visible)
            {
                // With the designer checkbox height of 35, the buttons move from 228 to 193 and
                // the minimum height drops by 35, which closes the gap the hidden checkbox leaves.
                this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, this.MinimumSize.Height - this.checkBoxDoNotCheckAgain.Height);
                this.xButtonCancel.Top -= this.checkBoxDoNotCheckAgain.Height;
                this.xButtonOK.Top -= this.checkBoxDoNotCheckAgain.Height;
            }
            this.Size = this.MinimumSize;
        }

        private void xButtonShowPass1_Click(object sender, EventArgs e)
        {
            this.xTextPassword.UseSystemPasswordChar = !this.xTextPassword.UseSystemPasswordChar;
            this.xButtonShowPass1.Image = xTextPassword.UseSystemPasswordChar ? Properties.Resources.eyeon : Properties.Resources.eyeoff;
        }
    }
}

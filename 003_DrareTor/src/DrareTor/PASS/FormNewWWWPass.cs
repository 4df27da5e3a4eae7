/*
 * Dialog for editing one user name and password pair, prefilled from the constructor arguments. OK
 * runs three independent checks: the user name is non-empty, the password meets the rules in
 * IsPasswordValid, and both password boxes match. Each failure is marked on its own field. Only
 * when all pass are NewUser and NewPass filled and DialogResult set to OK. Cancel closes without
 * touching them. Enter moves focus between boxes, and the eye buttons toggle masking per box.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace DrareTor.PASS
{
    public partial class FormNewWWWPass : BaseForm
    {

        /// <summary>
        /// These stay empty unless OK passes every check, so they only carry input when the dialog
        /// result is OK.
        /// </summary>
        public string NewUser = "";
        public string NewPass = "";


        public FormNewWWWPass(string user, string pass)
        {
            InitializeComponent();
            AfterInit(components); 

            panel1.BackgroundImage = Properties.Resources.keys;
            xButtonOK.Image = Properties.Resources.check;
            xButtonCancel.Image = Properties.Resources.delete;
            // Both eye icons start as eyeon, matching the masked state the designer sets on the
            // password boxes.
            xButtonShowPass1.Image = xButtonShowPass2.Image = Properties.Resources.eyeon;
            xTextUserName.Text = user;
            xTextPassword.Text = pass;
            // The confirm box gets the same password, so an unchanged pair passes the match check.
            xTextConfirmPassword.Text = pass;
        }

        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The checks run in order and return at the first failure, giving one message per call;
        /// "abc" fails on length before the letters-and-digits check is reached.
        /// </summary>
        private bool IsPasswordValid(string pass, out string error)
        {
            error = "";

            if (string.IsNullOrWhiteSpace(pass))
            {
                error = LANG.Lang.getText(this, "PasswordEmpty", "Password cannot be empty");
                return false;
            }

            if (pass.Length < 6)
            {
                error = LANG.Lang.getText(this, "PasswordTooShort", "Password must be at least 6 characters long");
                return false;
            }

            // Lowercasing makes the weak-list lookup case-insensitive, so "PASSWORD" or "Qwerty"
            // is rejected.
            string lowerPass = pass.ToLower();
            string[] weak = { "1234", "12345", "123456", "admin", "password", "qwerty" };

            if (weak.Contains(lowerPass))
            {
                error = LANG.Lang.getText(this, "PasswordTooSimple", "Password is too simple");
                return false;
            }

            // At least one letter and one digit must appear anywhere; "abcdef" and "123789" fail,
            // "abc123" passes.
            if (!pass.Any(char.IsLetter) || !pass.Any(char.IsDigit))
            {
                error = LANG.Lang.getText(this, "PasswordMustContainLettersAndNumbers", "Password must contain letters and numbers");
                return false;
            }



            return true; // password is valid
        }



        private void xButtonOK_Click(object sender, EventArgs e)
        {
            // Clearing first removes messages from an earlier attempt that the user has since
            // corrected.
            errorProvider1.Clear();

            // All three checks run even after one fails, so every bad field shows its error at
            // once.
            bool allValid = true;


            if (xTextUserName.isTextEmpty)
            {
                errorProvider1.SetError(this.xTextUserName,
                       LANG.Lang.getText(this, "userIsEmpty", "User name can't be empty"));

                allValid = false;
            }


            string error;
            if (!IsPasswordValid(xTextPassword.Text, out error))
            {
                errorProvider1.SetError(xTextPassword, error);
                allValid = false;
            }

           
            // Plain string inequality is ordinal, so any difference in case or spacing counts as a
            // mismatch.
            if (xTextPassword.Text != xTextConfirmPassword.Text)
            {
                errorProvider1.SetError(
                    xTextConfirmPassword,
                    LANG.Lang.getText(this, "PasswordsDoNotMatch", "Passwords must match")
                );
                allValid = false;
            }


            if (!allValid)
                return;

            NewUser = xTextUserName.Text;
            NewPass = xTextPassword.Text;

            // Setting DialogResult on a modal form closes it, and this is the only path that fills
            // the result fields.
            DialogResult = DialogResult.OK;
        }


        private void TextBox_EnterAsTab(object sender, KeyEventArgs e)
        {
            
            if (e.KeyCode == Keys.Enter)
            {
                // The Enter keystroke is swallowed, then focus moves forward through tab stops and
                // wraps from the last control back to the first.
                e.SuppressKeyPress = true;
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void FormNewWWWPass_Load(object sender, EventArgs e)
        {
            // The cursor starts in the user name box when the dialog opens.
            this.ActiveControl = xTextUserName;
        }

        private void xButtonShowPass1_Click(object sender, EventArgs e)
        {
            // Each click flips masking, and the icon follows the new state: eyeon while masked,
            // eyeoff while visible.
            xTextPassword.UseSystemPasswordChar = !xTextPassword.UseSystemPasswordChar;
            xButtonShowPass1.Image = xTextPassword.UseSystemPasswordChar ? Properties.Resources.eyeon : Properties.Resources.eyeoff;
        }

        private void xButtonShowPass2_Click(object sender, EventArgs e)
        {
            xTextConfirmPassword.UseSystemPasswordChar = !xTextConfirmPassword.UseSystemPasswordChar;
            xButtonShowPass2.Image = xTextConfirmPassword.UseSystemPasswordChar ? Properties.Resources.eyeon : Properties.Resources.eyeoff;   
        }
    }
}

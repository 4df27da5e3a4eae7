/*
 * Asks for a new vault password twice and hands the accepted value back through NewPass. Pressing
 * OK runs IsPasswordValid on the first box and then checks that the second box matches. The first
 * failure is shown beside the box at fault and the dialog stays open. Only when both checks pass
 * is NewPass set and the result set to OK; Cancel returns Abort instead. The eye buttons switch
 * masking for each box on its own.
 */
using DrareTor.Properties;
using LANG;

namespace DrareTor.PASS
{
    public partial class FormNewPass : BaseForm
    {
        /// <summary>
        /// Stays empty unless OK passes every check, so callers should read it only after an OK
        /// result.
        /// </summary>
        public string NewPass = "";

        public FormNewPass()
        {
            InitializeComponent();
            AfterInit(components, true, DarkStyle.darkStyle);
            panel1.BackgroundImage = Resources.keys;
            xButtonOK.Image = Resources.check;
            xButtonCancel.Image = Resources.delete;
            xButtonShowPass1.Image = xButtonShowPass2.Image = Resources.eyeon;
        }


        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        /// <summary>
        /// Rules run in order and the first failure returns, so error holds exactly one message;
        /// e.g. "abc" stops at the length rule and never reaches the letter/digit rule.
        /// </summary>
        private bool IsPasswordValid(string pass, out string error)
        {
            error = "";

            if (string.IsNullOrWhiteSpace(pass))
            {
                error = Lang.getText(this, "PasswordEmpty", "Password cannot be empty");
                return false;
            }

            if (pass.Length < 6)
            {
                error = Lang.getText(this, "PasswordTooShort", "Password must be at least 6 characters long");
                return false;
            }

            var commonPasswords = new[] { "1234", "12345", "123456", "admin", "password", "qwerty" };
            // Matching is on the lowercased input, so "PASSWORD" is rejected as too simple even
            // though the list holds only lowercase entries.
            if (commonPasswords.Contains(pass.ToLower()))
            {
                error = Lang.getText(this, "PasswordTooSimple", "Password is too simple");
                return false;
            }

            bool hasLetter = pass.Any(char.IsLetter);
            bool hasDigit = pass.Any(char.IsDigit);

            // "abcdef" passes the earlier rules but fails here because it has no digit.
            if (!hasLetter || !hasDigit)
            {
                error = Lang.getText(this, "PasswordMustContainLettersAndNumbers", "Password must contain letters and numbers");
                return false;
            }

            return true;
        }


        private void xButtonOK_Click(object sender, EventArgs e)
        {
            // Clears messages from an earlier attempt so a field that is now valid loses its stale
            // error.
            errorProvider1.Clear();

            if (!IsPasswordValid(xTextPassword.Text, out string error))
            {
                errorProvider1.SetError(xTextPassword, error);
                return;
            }

            // Runs only once the first box is valid; the comparison is exact and case-sensitive.
            if (xTextPassword.Text != xTextConfirmPassword.Text)
            {
                errorProvider1.SetError(xTextConfirmPassword, Lang.getText(this, "PasswordsDoNotMatch", "Passwords must match"));
                return;
            }

            NewPass = xTextPassword.Text;

            // Setting DialogResult on a modal form closes it, so no Close call is needed here.
            DialogResult = DialogResult.OK;
        }

        private void TextBox_EnterAsTab(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) // Enter is the same as Tab
            {
                e.SuppressKeyPress = true;
                // Moves forward among tab stops only and wraps at the end; the eye buttons have
                // TabStop off, so Enter skips them.
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void FormNewPass_Load(object sender, EventArgs e)
        {
            ActiveControl = xTextPassword;
        }

        private void xButtonShowPass1_Click(object sender, EventArgs e)
        {            
            xTextPassword.UseSystemPasswordChar = !xTextPassword.UseSystemPasswordChar;
            // The eyeon image means the text is currently masked.
            xButtonShowPass1.Image = xTextPassword.UseSystemPasswordChar ? Resources.eyeon : Resources.eyeoff;
        }

        private void xButtonShowPass2_Click(object sender, EventArgs e)
        {
            xTextConfirmPassword.UseSystemPasswordChar = !xTextConfirmPassword.UseSystemPasswordChar;
            xButtonShowPass2.Image = xTextConfirmPassword.UseSystemPasswordChar ? Resources.eyeon : Resources.eyeoff;
        }
    }
}

/*
 * A dialog for entering a login, a password, a display name and MAC addresses, run in three ways.
 * In editor mode it only validates and hands the values back through its public fields to the
 * calling FormPassEditor. Otherwise it adds or updates a record in the CredentialsManager and
 * saves it. When canAdToExisting is set, radio buttons also let the user append MACs to an
 * existing credential picked from a combo box. The flag loading blocks the radio handler until
 * Load has finished laying out the form, and fillData, updateMacs and fillComboBox serve only that
 * append mode.
 */
using DrareTor.Credentials;
using LanScanner.ONVIF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;




namespace LanScanner
{
    public partial class FormAddCredentials : BaseForm
    {
        /// <summary>
        /// The credential store that is read for duplicate names, records and combo items, and
        /// written outside editor mode.
        /// </summary>
        private CredentialsManager cred;
        /// <summary>
        /// When true, OK skips MAC validation and the store, and returns the values through the
        /// public fields instead.
        /// </summary>
        private bool editor;
        /// <summary>
        /// The mac, user, pass and displayedName fields hold the constructor's values, which the
        /// radio handler restores, and in editor mode the accepted result after OK.
        /// </summary>
        public string mac;
        public string user;
        public string pass;
        public string displayedName;
        /// <summary>
        /// -1 means a new record; any other value is the record ID that OK looks up.
        /// </summary>
        public int ID = -1;
        /// <summary>
        /// Used only in editor mode, to reject a display name already on its list; when null, OK
        /// does nothing.
        /// </summary>
        private FormPassEditor fpe;

        /// <summary>
        /// Stays true until the end of Load, so the radio handler ignores the Checked change made
        /// there.
        /// </summary>
        private bool loading = true;

        private bool canAdToExisting;
        public FormAddCredentials(
            bool canAdToExisting,
            CredentialsManager cred,
            string user,
            string pass,
            string mac,
            string displayedName,
            int ID = -1,
            bool editor = false, FormPassEditor fpe = null
        )
        {
            InitializeComponent();
            AfterInit(this.components, true, DarkStyle.darkStyle);
            this.cred = cred;
            this.fpe = fpe;
            this.editor = editor;
            this.canAdToExisting = canAdToExisting;

            labelMacValue.Text = mac;
            xTextMac.Text = mac;
            this.mac = mac;
            xTextUser.Text = user;
            xTextPass.Text = pass;
            this.user = user;
            this.pass = pass;
            this.displayedName = displayedName;
            xTextDisplayName.Text = displayedName;

            this.ID = ID;
            this.canAdToExisting = canAdToExisting;

            // Suggests a name such as "admin @ X" for a new entry, but only when no name was given
            // and both user and mac are non-blank.
            if (!editor && string.IsNullOrWhiteSpace(xTextDisplayName.Text) && !string.IsNullOrWhiteSpace(user) && !string.IsNullOrWhiteSpace(mac))
            {
                xTextDisplayName.Text = user + " @ " + mac;
            }

            if (ID < 0)
            {
                this.Text = LANG.Lang.getText(this, "addCredentials", "Add user credentials");
            }
            else
            {
                this.Text = LANG.Lang.getText(this, "editCredentials", "Edit user credentials");
            }
            // Both operands are bool, so | gives the same result as ||. The multi-line MAC box is
            // shown and the single-value label is hidden, and the panel is shrunk to end 10 px
            // below whichever control remains.
            if (editor | canAdToExisting)
            {
                labelMacText.Text = LANG.Lang.getText(this, "mulitMacs", "Adresy MAC:");
                labelMacValue.Visible = false;
                panelUserData.Height = xTextMac.Bottom + 10;
            }
            else
            {
                labelMacText.Text = LANG.Lang.getText(this, "singleMac", "Adres MAC:");
                xTextMac.Visible = false;
                panelUserData.Height = labelMacText.Bottom + 10;
            }
            xButtonOK.Image = DrareTor.Properties.Resources.check;
            xButtonCancel.Image = DrareTor.Properties.Resources.delete;
            xButtonShowPass1.Image = DrareTor.Properties.Resources.eyeon;
        }

        private void FormAddCredentials_Load(object sender, EventArgs e)
        {
            ActiveControl = xTextDisplayName;
            // Without the append option the radio panel is hidden, and the data panel moves up by
            // its height to fill the gap.
            if (!canAdToExisting)
            {
                panelAddToExisting.Visible = false;
                panelUserData.Top -= panelAddToExisting.Height;
            }
            else
            {
                xRadioButtonNewUser.Checked = true;
                // Appending needs at least one stored credential, so the option is disabled on an
                // empty store.
                xRadioButtonAddToExisting.Enabled = cred.Items.Count > 0;
            }
            xButtonCancel.Top = xButtonOK.Top = panelUserData.Bottom + 20;
            // Rebuilds the minimum height so the client area ends 30 px below the OK button. The
            // frame is taken from the current size, which may be a saved one, not the designer's.
            this.MinimumSize = new Size(MinimumSize.Width, this.Height - this.ClientSize.Height + xButtonOK.Bottom + 30);
            Size = MinimumSize;
            // The combo box is laid over the display-name box and takes its place when the append
            // mode shows it.
            comboBoxDisplayName.Top = xTextDisplayName.Top;
            comboBoxDisplayName.Left = xTextDisplayName.Left;
            comboBoxDisplayName.Width = xTextDisplayName.Width;
            loading = false;
        }

        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void xButtonOK_Click(object sender, EventArgs e)
        {
            // Every validation error from the previous click is cleared before the checks run
            // again.
            errorProvider1.Clear();
            bool valid = true;
            // The username is trimmed, but the password is compared and stored exactly as typed.
            string u = xTextUser.Text.Trim();
            string p = xTextPass.Text;
            if (string.IsNullOrWhiteSpace(u))
            {
                errorProvider1.SetError(xTextUser, LANG.Lang.getText(this, "EnterUsername", "Please enter a username"));
                valid = false;
            }
            if (!canAdToExisting || xRadioButtonNewUser.Checked)
            {
                string normalized = cred.NormalizeMac(xTextMac.Text);
                string dispName = xTextDisplayName.Text.Trim();
                // A name that is blank, or only "@" after trimming, is rejected.
                if (string.IsNullOrWhiteSpace(dispName) || dispName == "@")
                {
                    errorProvider1.SetError(xTextDisplayName, LANG.Lang.getText(this, "EnterDisplayName", "Enter display name."));
                    valid = false;
                }
                if (!editor && !FastLanScanner.MACisValid(normalized))
                {
                    errorProvider1.SetError(xTextMac, LANG.Lang.getText(this, "InvalidMac", "Invalid or missing MAC address format."));
                    valid = false;
                }
                if (!valid)
                {
                    return;
                }
                if (editor)
                {
                    if (fpe == null)
                    {
                        return;
                    }
                    // The caller's list decides uniqueness, with ID passed so the entry being
                    // edited does not collide with itself.
                    if (fpe.IsOnList(ID, dispName))
                    {
                        errorProvider1.SetError(xTextDisplayName, LANG.Lang.getText(this, "NameAlreadyExists", "This name already exists."));
                        return;
                    }
                    this.mac = normalized;
                    this.user = u;
                    this.pass = p;
                    this.displayedName = dispName;
                    // No Close call is made here; under ShowDialog, setting DialogResult closes
                    // the form.
                    DialogResult = DialogResult.OK;
                    return;
                }

                // Only exactly -1 takes the add path; any other ID is looked up as an existing
                // record.
                if (ID == -1)
                {
                    if (cred.GetByDisplayedName(dispName) != null)
                    {
                        errorProvider1.SetError(xTextDisplayName, LANG.Lang.getText(this, "NameAlreadyExists", "This name already exists."));
                        return;
                    }
                    cred.Add(dispName, u, p, normalized, false);
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                var cr = cred.FindByID(ID);
                if (cr == null)
                {
                    errorProvider1.SetError(xTextDisplayName, LANG.Lang.getText(this, "RecordNotFoundError", "Record error - not found in the database."));
                    return;
                }

                // A name clash is reported only when another record, not the one being edited,
                // already uses the name.
                if (cred.FindByDisplayedNameWithoutCurrent(dispName, ID) != null)
                {
                    errorProvider1.SetError(xTextDisplayName, LANG.Lang.getText(this, "NameExistsInAnotherRecord", "This name is already used by another record."));
                    return;
                }
                // The name, user and password are set on the found record directly. The normalized
                // MAC is sent through UpdateByID, and then everything is saved.
                cr.DisplayedName = dispName;
                cr.User = u;
                cr.Pass = p;
                if (FastLanScanner.MACisValid(normalized))
                {
                    cred.UpdateByID(ID, dispName, u, p, normalized);
                }
                cred.SAVE();
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                string mac = xTextMac.Text;
                string dispName = xTextDisplayName.Text.Trim();

                var selectedItem = comboBoxDisplayName.SelectedItem as Credential;
                if (selectedItem == null)
                {
                    errorProvider1.SetError(comboBoxDisplayName, LANG.Lang.getText(this, "SelectCredential", "Please select credentials"));
                    return;
                }
                if (selectedItem.ID < 0)
                {
                    errorProvider1.SetError(comboBoxDisplayName, LANG.Lang.getText(this, "InvalidCredential", "Invalid credentials provided"));
                    return;
                }

                // Splits on newlines and commas after dropping carriage returns, so "X, Y" and
                // "X\r\nY" both give two entries. An empty box gives no entries, passes
                // validation, and then only the constructor MAC is attached.
                string[] macsArray = mac.Replace("\r", "").Split(new[] { '\n', ',' }, StringSplitOptions.RemoveEmptyEntries);
                bool macsok = true;
                foreach (string macItem in macsArray)
                {
                    // Each entry is normalized only for the check and stops at the first invalid
                    // one; the raw entry is what gets stored below.
                    if (!FastLanScanner.MACisValid(cred.NormalizeMac(macItem)))
                    {
                        macsok = false;
                        break;
                    }
                }
                if (!macsok)
                {
                    errorProvider1.SetError(xTextMac, LANG.Lang.getText(this, "InvalidMacAddresses", "Invalid MAC address format"));
                    valid = false;
                }
                // In this mode both boxes are read-only and filled from the selected item, so
                // these checks pass unless the text changed some other way. Both errors go on the
                // combo box, so when both fail, the password message replaces the username one.
                if (u != selectedItem.User)
                {
                    errorProvider1.SetError(comboBoxDisplayName, LANG.Lang.getText(this, "UsernameMismatch", "Username does not match the credentials"));
                    valid = false;
                }
                if (p != selectedItem.Pass)
                {
                    errorProvider1.SetError(comboBoxDisplayName, LANG.Lang.getText(this, "PasswordMismatch", "Password does not match the credentials"));
                    valid = false;
                }
                if (!valid)
                {
                    return;
                }
                // The edited list, which starts as the entry's MACs and this device's, becomes the
                // entry's MACs; then the MAC passed to the constructor, with null turned into an
                // empty string, is attached. The existing name, user and password are kept.
                selectedItem.Macs.Clear();
                // One UpdateByID call per entry, each repeating the entry's existing name, user
                // and password.
                foreach (string macItem in macsArray)
                    cred.UpdateByID(selectedItem.ID, selectedItem.DisplayedName, selectedItem.User, selectedItem.Pass, macItem);
                cred.UpdateByID(selectedItem.ID, selectedItem.DisplayedName, selectedItem.User, selectedItem.Pass, this.mac ?? "");
                DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Enter is swallowed and focus moves forward through tab-stop controls, including nested
        /// ones, wrapping from the last control back to the first.
        /// </summary>
        private void TextBox_EnterAsTab(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void xButtonShowPass1_Click(object sender, EventArgs e)
        {
            // Toggles masking, and the icon shows the new state: "eyeon" while the text is masked.
            xTextPass.UseSystemPasswordChar = !xTextPass.UseSystemPasswordChar;
            xButtonShowPass1.Image = xTextPass.UseSystemPasswordChar ? DrareTor.Properties.Resources.eyeon : DrareTor.Properties.Resources.eyeoff;
        }

        /// <summary>
        /// Both radio buttons use this handler, so one switch runs it twice, once for each button.
        /// Every run clears the boxes and rebuilds them from xRadioButtonNewUser.Checked, so the
        /// second run gives the same result.
        /// </summary>
        private void xRadioButtonNewUser_CheckedChanged(object sender, EventArgs e)
        {
            if (loading)
            {
                return;
            }
            xTextDisplayName.Text = "";
            xTextUser.Text = "";
            xTextPass.Text = "";
            xTextMac.Text = "";

            if (xRadioButtonNewUser.Checked)
            {
                comboBoxDisplayName.Visible = false;
                xTextDisplayName.Visible = true;
                xTextUser.ReadOnly = false;
                xTextPass.ReadOnly = false;
                // Restores the values passed to the constructor and drops anything typed in append
                // mode.
                xTextMac.Text = mac;
                xTextUser.Text = user;
                xTextPass.Text = pass;
                xTextDisplayName.Text = displayedName;
            }
            else
            {
                comboBoxDisplayName.Visible = true;
                xTextDisplayName.Visible = false;
                xTextUser.ReadOnly = true;
                xTextPass.ReadOnly = true;
                // The combo box is filled once, and then the boxes show the selected credential's
                // data.
                fillComboBox();
                fillData();
            }
        }
        /// <summary>
        /// Does nothing when nothing is selected. Otherwise it shows the item's user, password and
        /// merged MAC list.
        /// </summary>
        private void fillData()
        {
            if (comboBoxDisplayName.SelectedItem == null)
            {
                return;
            }
            var selectedItem = comboBoxDisplayName.SelectedItem as Credential;
            if (selectedItem != null)
            {
                xTextUser.Text = selectedItem.User;
                xTextPass.Text = selectedItem.Pass;
                // A copy is passed so that updateMacs adding this device's MAC never changes the
                // credential's own Macs list.
                xTextMac.Text = updateMacs(new List<string>(selectedItem.Macs), mac);
            }
        }

        /// <summary>
        /// Adds mac, trimmed, unless a case-insensitive match is already present, then joins with
        /// ", ". Example: macs {X, Y} with mac " y " gives "X, Y"; with mac "Z" it gives "X, Y, Z".
        /// An empty list with a blank mac gives "".
        /// </summary>
        private string updateMacs(List<string> macs, string mac)
        {
            if (!string.IsNullOrWhiteSpace(mac))
            {
                mac = mac.Trim();
                if (!macs.Any(m => m.Equals(mac, StringComparison.OrdinalIgnoreCase)))
                {
                    macs.Add(mac);
                }
            }
            if (macs.Count <= 0)
            {
                return "";
            }

            return string.Join(", ", macs);
        }

        private void fillComboBox()
        {
            // Filling only an empty combo box keeps repeated switches between the radio buttons
            // from adding the items again.
            if (comboBoxDisplayName.Items.Count < 1)
            {
                cred.FillComboBox(comboBoxDisplayName, mac ?? "");
            }
        }

        /// <summary>
        /// Changing the selection reloads the user, password and MAC boxes from the newly chosen
        /// credential.
        /// </summary>
        private void comboBoxDisplayName_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillData();
        }
    }
}

/*
 * A settings dialog over the main form. On load it copies the main form's scan flags, grid column
 * visibility, click action and password options into its controls, and on OK it writes them back
 * and saves. Language is chosen with two radio buttons and a combo box filled from the .ini files
 * in the language folder; checkLang applies that choice and must succeed before anything is saved.
 * A background worker downloads version text when the form loads, and its completion handler
 * parses it with ProgramVersionInfo to show an update link. The vault buttons call the credential
 * store directly and then call SejfStatus to re-enable whichever buttons fit the new state.
 */
using DrareTor.Credentials;
using DrareTor.PASS;
using LanScanner.ONVIF;
using System;
using System.IO;
using System.Net.Http;
using System.Security.Policy;
using System.Windows.Forms;
using Properties = DrareTor.Properties;

namespace LanScanner
{
    public partial class FormConfig : BaseForm
    {
        /// <summary>
        /// The main form whose scanner flags, grid columns, default action and credential store
        /// this dialog reads on load and writes on OK.
        /// </summary>
        private FormMain my;
        /// <summary>
        /// Built-in-language flag captured when the dialog opens. xButtonOK_Click compares it with
        /// the flag after checkLang to warn when switching from a file language back to the
        /// built-in one.
        /// </summary>
        private bool initIsBulidInLang;
        /// <summary>
        /// Assigned only in backgroundWorker1_RunWorkerCompleted, after the download attempt has
        /// finished.
        /// </summary>
        private ProgramVersionInfo programVersionInfo;
        /// <summary>
        /// Written on the worker thread and read on the UI thread in the completion handler; it
        /// stays "" when the download throws, which makes ProgramVersionInfo invalid.
        /// </summary>
        string html = "";
        /// <summary>
        /// Language folder computed in LANG_INIT; checkLang reuses it to build the full path of the
        /// chosen .ini file.
        /// </summary>
        string dir = "";
        /// <summary>
        /// Stays true through the constructor and FormConfig_Load so that the language radio
        /// handler ignores the CheckedChanged events raised while the controls are filled
        /// programmatically.
        /// </summary>
        bool loading = true;

        public FormConfig(FormMain my)
        {
            InitializeComponent();
            // AfterInit receives the designer's components container, which InitializeComponent
            // creates, so this call must follow it.
            AfterInit(components);
            this.my = my;

            xButtonOnVault.Image = Properties.Resources.locked;
            xButtonOffVault.Image = Properties.Resources.unlocked;
            // The chained assignment gives both trash buttons the same image object.
            xButtonClearCache.Image = xButtonClearVault.Image = Properties.Resources.trash;
            xButtonOK.Image = Properties.Resources.check;
            xButtonCancel.Image = Properties.Resources.delete;
            xButtonChangePass.Image = Properties.Resources.chngPass;
            xButtonLogOut.Image = Properties.Resources.logout;

            // Runs while loading is still true, so the CheckedChanged events raised by setting the
            // language radio buttons return early.
            LANG_INIT();
        }

        private void LANG_INIT()
        {
            dir = PROCKI.exePathB + LANG.Lang.subFolder;
            // Creating the folder when it is absent keeps the following GetFiles call from
            // throwing and leaves the combo empty instead.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // Items are added in file order after Clear, so index i in the combo matches files[i].
            // If no file name equals the current language, SelectedIndex stays -1, and choosing
            // "Select language" then fails in checkLang.
            string[] files = Directory.GetFiles(dir, "*.ini");
            comboBoxLanguage.Items.Clear();
            for (int i = 0; i < files.Length; i++)
            {
                string langFileName = Path.GetFileNameWithoutExtension(files[i]);
                comboBoxLanguage.Items.Add(langFileName);
                if (langFileName == LANG.Lang.currentLanguage)
                {
                    comboBoxLanguage.SelectedIndex = i;
                }
            }
            // Both radio buttons are set explicitly so the pair matches the current language even
            // if designer defaults differ.
            xRadioButtonEnglishLanguage.Checked = LANG.Lang.isBuildInLanguage;
            xRadioButtonOtherLanguage.Checked = !LANG.Lang.isBuildInLanguage;
            comboBoxLanguage.Enabled = !LANG.Lang.isBuildInLanguage;

            // Snapshot taken after the controls reflect the saved language, before the user can
            // change anything.
            initIsBulidInLang = LANG.Lang.isBuildInLanguage;
        }


        private void FormConfig_Load(object sender, EventArgs e)
        {
           
            labelVer.Text = LANG.Lang.formatText(this, "labelVer", "ver.: {0}", Program.AppVersion);

            checkBoxScanOnStart.Checked = my.scanOnStart;
            // Ping and the IP column are disabled required options, so they are forced on
            // regardless of stored state.
            checkBoxPing.Checked = true;
            checkBox_doTcp.Checked = my.scanner._doTcp;
            checkBox_doMac.Checked = my.scanner._doMac;
            checkBox_doHttp.Checked = my.scanner._doHttp;
            checkBox_doOnvif.Checked = my.scanner._doOnvif;
            checkBox_doRDP.Checked = my.scanner._doRDP;
            checkBox_doHostname.Checked = my.scanner._doHostname;
            checkBox_doVendor.Checked = my.scanner._doVendor;
            xCheckBoxScanTwice.Checked = my.scanTwice;
            xCheckBoxIP.Checked = true;
            xCheckBoxMAC.Checked = my.dataGridView1.Columns["mac"].Visible;
            xCheckBoxVendor.Checked = my.dataGridView1.Columns["vendor"].Visible;
            xCheckBoxOnvif.Checked = my.dataGridView1.Columns["onvif"].Visible;
            xCheckBoxRDP.Checked = my.dataGridView1.Columns["rdp"].Visible;
            xCheckBoxHost.Checked = my.dataGridView1.Columns["host"].Visible;
            // All radio buttons are cleared first so exactly one ends up checked; any
            // defaultAction value not listed falls to the default branch and selects the menu
            // option.
            xRadioButtonOpenMenu.Checked = false;
            xRadioButtonOpenDetails.Checked = false;
            xRadioButtonOpenOnvifOrDetails.Checked = false;
            xRadioButtonOpenOnvifOrHttp.Checked = false;
            xRadioButtonOpenHTTP.Checked = false;
            xRadioButtonOpenHTTPS.Checked = false;
            switch (my.defaultAction)
            {
                case LanScanner.FormMain.DEFAULT_ACTION.OPEN_DETAILS:
                    xRadioButtonOpenDetails.Checked = true;
                    break;
                case LanScanner.FormMain.DEFAULT_ACTION.OPEN_ONVIF_OR_DETAILS:
                    xRadioButtonOpenOnvifOrDetails.Checked = true;
                    break;
                case LanScanner.FormMain.DEFAULT_ACTION.OPEN_ONVIF_OR_HTTP:
                    xRadioButtonOpenOnvifOrHttp.Checked = true;
                    break;
                case LanScanner.FormMain.DEFAULT_ACTION.OPEN_HTTP:
                    xRadioButtonOpenHTTP.Checked = true;
                    break;
                case LanScanner.FormMain.DEFAULT_ACTION.OPEN_HTTPS:
                    xRadioButtonOpenHTTPS.Checked = true;
                    break;
                default:
                    xRadioButtonOpenMenu.Checked = true;
                    break;
            }
            xCheckBoxAutoShowOnvifForm.Checked = FormMain.autoShowOnvifForm;
            xCheckBoxPasswordsSugestionsOnvif.Checked = FormMain.passwordsSugestionsOnvif;
            xCheckBoxPasswordsSugestionsWWW.Checked = FormMain.passwordsSugestionsWWW;
            xCheckBoxAutoFillWWW.Checked = FormMain.autoFillWWW;
            xCheckBoxuseGlobalAdminForWWW.Checked = FormMain.globalAdminForWWW;
           
            // The version download runs off the UI thread, so the dialog shows at once instead of
            // waiting up to the 3-second HTTP timeout.
            backgroundWorker1.RunWorkerAsync();
            SejfStatus();
            // Cleared last so the language handler starts reacting only to user clicks.
            loading = false;
        }

        /// <summary>
        /// The full scan preset turns every check on and turns double scanning off.
        /// </summary>
        private void buttonDefault_Click(object sender, EventArgs e)
        {
            checkBoxPing.Checked = true;
            checkBox_doTcp.Checked = true;
            checkBox_doMac.Checked = true;
            checkBox_doHttp.Checked = true;
            checkBox_doOnvif.Checked = true;
            checkBox_doRDP.Checked = true;
            checkBox_doHostname.Checked = true;
            checkBox_doVendor.Checked = true;
            xCheckBoxScanTwice.Checked = false;
        }

        /// <summary>
        /// The fast preset keeps only ping and TCP; MAC, HTTP, ONVIF, RDP, hostname and vendor
        /// lookups are all turned off.
        /// </summary>
        private void xButtonFast_Click(object sender, EventArgs e)
        {
            checkBoxPing.Checked = true;
            checkBox_doTcp.Checked = true;
            checkBox_doMac.Checked = false;
            checkBox_doHttp.Checked = false;
            checkBox_doOnvif.Checked = false;
            checkBox_doRDP.Checked = false;
            checkBox_doHostname.Checked = false;
            checkBox_doVendor.Checked = false;
            xCheckBoxScanTwice.Checked = false;
        }

        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything back; all edits live only in this dialog's controls
            // until OK. Column reset, cache clearing and credential changes act immediately and
            // are not undone.
            Close();
        }

        private void xButtonColumnsDefault_Click(object sender, EventArgs e)
        {
            xCheckBoxIP.Checked = true;
            xCheckBoxMAC.Checked = true;
            xCheckBoxVendor.Checked = true;
            xCheckBoxOnvif.Checked = true;
            xCheckBoxRDP.Checked = true;
            xCheckBoxHost.Checked = true;
        }

        /// <summary>
        /// Shows a column only when the matching scan option will collect data for it, using the
        /// current unsaved checkbox states; for example, with only the fast preset applied, only
        /// the IP column stays checked.
        /// </summary>
        private void xButtonColumnsMinimum_Click(object sender, EventArgs e)
        {
            xCheckBoxIP.Checked = true;
            xCheckBoxMAC.Checked = checkBox_doMac.Checked;
            xCheckBoxVendor.Checked = checkBox_doVendor.Checked;
            xCheckBoxOnvif.Checked = checkBox_doOnvif.Checked;
            xCheckBoxRDP.Checked = checkBox_doRDP.Checked;
            xCheckBoxHost.Checked = checkBox_doHostname.Checked;
        }

        private void xButtonColumnSync_Click(object sender, EventArgs e)
        {
            xCheckBoxIP.Checked = true;
            xCheckBoxMAC.Checked = checkBox_doMac.Checked;
            xCheckBoxVendor.Checked = checkBox_doVendor.Checked;
            xCheckBoxOnvif.Checked = checkBox_doOnvif.Checked;
            xCheckBoxRDP.Checked = checkBox_doRDP.Checked;
            xCheckBoxHost.Checked = checkBox_doHostname.Checked;
        }

        private void xButtonResetColumns_Click(object sender, EventArgs e)
        {
            // Applied to the main grid at once, not deferred to OK.
            my.defColumsnWidth();
        }

        private void xButtonSavedOnvifPasswords_Click(object sender, EventArgs e)
        {
            // The editor opens only when the credential store allows editing. The vault section is
            // refreshed on both paths.
            if (my.cred.allowToEdit())
            {
                FormPassEditor x = new FormPassEditor(my);
                x.ShowDialog(this);
            }
            SejfStatus();
        }

        private void xButtonClearCache_Click(object sender, EventArgs e)
        {
            try
            {
                // The caches are cleared only on Yes. Any exception is caught and its message is
                // appended to the localized error text.
                if (MessageBox.ShowQuestion(LANG.Lang.getText(this, "ClearCacheConfirm", "Are you sure you want to clear the cache?\r\n\r\nDevice data will be downloaded again,\r\nwhich may take a while."))
                    == DialogResult.Yes)
                {
                    // Czyszczenie cache
                    FastLanScanner.deviceFingerprintCache.Clear();
                    FastLanScanner.arpCache.Clear();
                    FastLanScanner.hostnameCache.Clear();
                    FastLanScanner.rdpCache.Clear();
                    // The ONVIF listener's device list is cleared along with the four static
                    // scanner caches.
                    my.onvifListener.devices.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.ShowError(LANG.Lang.getText(this,"ClearCacheError", "An error occurred while clearing the cache:") + ex.Message);
            }
        }

        private void xButtonOK_Click(object sender, EventArgs e)
        {
            // Removes a language error left by a previous failed OK.
            errorProvider1.Clear();

            my.scanOnStart = checkBoxScanOnStart.Checked;

            // Scanner flags are written straight onto the live scanner object.
            my.scanner._doTcp = checkBox_doTcp.Checked;
            my.scanner._doMac = checkBox_doMac.Checked;
            my.scanner._doHttp = checkBox_doHttp.Checked;
            my.scanner._doOnvif = checkBox_doOnvif.Checked;
            my.scanner._doRDP = checkBox_doRDP.Checked;
            my.scanner._doHostname = checkBox_doHostname.Checked;
            my.scanner._doVendor = checkBox_doVendor.Checked;
            my.scanTwice = xCheckBoxScanTwice.Checked;

            // The IP column has no visibility assignment, so the box is only reset to its required
            // state.
            xCheckBoxIP.Checked = true;
            my.dataGridView1.Columns["mac"].Visible = xCheckBoxMAC.Checked;
            my.dataGridView1.Columns["vendor"].Visible = xCheckBoxVendor.Checked;
            my.dataGridView1.Columns["onvif"].Visible = xCheckBoxOnvif.Checked;
            my.dataGridView1.Columns["rdp"].Visible = xCheckBoxRDP.Checked;
            my.dataGridView1.Columns["host"].Visible = xCheckBoxHost.Checked;


            FormMain.passwordsSugestionsOnvif = xCheckBoxPasswordsSugestionsOnvif.Checked;
            FormMain.passwordsSugestionsWWW = xCheckBoxPasswordsSugestionsWWW.Checked;
            FormMain.autoFillWWW = xCheckBoxAutoFillWWW.Checked;
            FormMain.globalAdminForWWW = xCheckBoxuseGlobalAdminForWWW.Checked;
            
            FormMain.autoShowOnvifForm = xCheckBoxAutoShowOnvifForm.Checked;

            // The first checked radio wins; if none is checked the action falls back to OPEN_MENU.
            if (xRadioButtonOpenDetails.Checked)
            {
                my.defaultAction = LanScanner.FormMain.DEFAULT_ACTION.OPEN_DETAILS;
            }
            else if (xRadioButtonOpenOnvifOrDetails.Checked)
            {
                my.defaultAction = LanScanner.FormMain.DEFAULT_ACTION.OPEN_ONVIF_OR_DETAILS;
            }
            else if (xRadioButtonOpenOnvifOrHttp.Checked)
            {
                my.defaultAction = LanScanner.FormMain.DEFAULT_ACTION.OPEN_ONVIF_OR_HTTP;
            }
            else if (xRadioButtonOpenHTTP.Checked)
            {
                my.defaultAction = LanScanner.FormMain.DEFAULT_ACTION.OPEN_HTTP;
            }
            else if (xRadioButtonOpenHTTPS.Checked)
            {
                my.defaultAction = LanScanner.FormMain.DEFAULT_ACTION.OPEN_HTTPS;
            }
            else
            {
                my.defaultAction = LanScanner.FormMain.DEFAULT_ACTION.OPEN_MENU;
            }
            // Called after defaultAction is set so the main form's menu marks match the new
            // action.
            my.setMenuItemsChecked();
            
            // Every setting above is already copied into the main form at this point. A language
            // failure only keeps the dialog open on the Language tab and skips my.SAVE.
            if (!checkLang())
            {
                tabControl1.SelectedTab = tabPageLanguage;
                return;
            }
            // checkLang has already set isBuildInLanguage, so this warns only on a switch from a
            // file language to the built-in one, not when the built-in language stays selected.
            if (!initIsBulidInLang && LANG.Lang.isBuildInLanguage)
            {
                MessageBox.ShowWarning(LANG.Lang.getText(this, "restart", "To set the built-in language, the application should be restarted."));
            }

            // Reached only after the language step succeeds, so persisted settings and language
            // configuration stay in step.
            my.SAVE();

            // Setting DialogResult on a modal dialog closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true only after a language is applied and its configuration saved. On failure it
        /// sets an error on the combo box and returns false; with neither radio checked it also
        /// returns false.
        /// </summary>
        private bool checkLang()
        {
            if (xRadioButtonEnglishLanguage.Checked)
            {
                LANG.Lang.isBuildInLanguage = true;
                // The built-in language uses the BASE64 conversion type and is initialised with an
                // empty language name.
                LANG.Lang.langConvertType = LANG.internalLangConvertType.BASE64;
                LANG.Lang.SAVE_cfg();
                LANG.Lang.InitLang("", LANG.internalLangConvertType.BASE64);
                return true;
            }
            else if (xRadioButtonOtherLanguage.Checked)
            {
                if (comboBoxLanguage.SelectedIndex < 0)
                {
                    errorProvider1.SetError(comboBoxLanguage, LANG.Lang.getText(this, "SelectLanguage", "ERROR. Select Language first"));
                }
                else
                {
                    // Combo items hold file names without an extension, so ".ini" is appended; for
                    // example, the item "de-DE" becomes the file de-DE.ini in the language folder.
                    string path = PROCKI.addFolderSeparator(dir) + comboBoxLanguage.Text;
                    if (!path.EndsWith(".ini", StringComparison.OrdinalIgnoreCase))
                    {
                        path += ".ini";
                    }
                    // The file is checked again because it may have been removed since LANG_INIT
                    // listed the folder.
                    if (!File.Exists(path))
                    {
                        errorProvider1.SetError(comboBoxLanguage, LANG.Lang.getText(this, "NoLanguage", "ERROR. Selected Language no exists"));
                    }
                    else
                    {
                        LANG.Lang.isBuildInLanguage = false;
                        LANG.Lang.currentLanguage = comboBoxLanguage.Text;

                        // The conversion type depends on the name: "pl-PL", compared
                        // case-insensitively, uses TRANSLATEPL; other names use ASSUMEBASE64.
                        if (
                            (LANG.Lang.isBuildInLanguage == false) &&
                            (LANG.Lang.currentLanguage.Equals("pl-PL", StringComparison.OrdinalIgnoreCase))
                           )
                        {
                            LANG.Lang.langConvertType = LANG.internalLangConvertType.TRANSLATEPL;
                        }
                        else if (String.IsNullOrEmpty(LANG.Lang.currentLanguage))
                        {
                            LANG.Lang.langConvertType = LANG.internalLangConvertType.BASE64;
                        }
                        else
                        {
                            LANG.Lang.langConvertType = LANG.internalLangConvertType.ASSUMEBASE64;
                        }
                        // The configuration is saved before InitLang loads the language with the
                        // same name and conversion type.
                        LANG.Lang.SAVE_cfg();
                        LANG.Lang.InitLang(LANG.Lang.currentLanguage, LANG.Lang.langConvertType);

                        return true;
                    }
                }
            }
            return false;
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WineHelper.showInWebBrowser("https://valdatia.example/lanscanner");
        }

        private void xButtonOpenHttps_Click(object sender, EventArgs e)
        {
            // The preset buttons only select a radio button; the action changes after OK like any
            // other choice.
            xRadioButtonOpenHTTPS.Checked = true;
        }

        private void xButtonOpenHttp_Click(object sender, EventArgs e)
        {
            xRadioButtonOpenHTTP.Checked = true;
        }

        private void xButtonOpenCameras_Click(object sender, EventArgs e)
        {
            // The camera preset maps to the ONVIF-or-HTTP action.
            xRadioButtonOpenOnvifOrHttp.Checked = true;
        }

        private void xButtonOpenDefaults_Click(object sender, EventArgs e)
        {
            xRadioButtonOpenMenu.Checked = true;
        }

        /// <summary>
        /// Both language radio buttons share this handler, so a switch fires it twice. If "Select
        /// language" is chosen with an empty combo, the code reverts to English, which raises the
        /// handler again with the combo then disabled.
        /// </summary>
        private void xRadioButtonOtherLanguage_CheckedChanged(object sender, EventArgs e)
        {
            if (loading) return;
            if (xRadioButtonOtherLanguage.Checked && comboBoxLanguage.Items.Count < 1)
            {
                xRadioButtonEnglishLanguage.Checked = true;
            }
            comboBoxLanguage.Enabled = xRadioButtonOtherLanguage.Checked;
        }

        private void linkLabelLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(LANG.Lang.getText(this, "license", "This software is provided \"as is\", without warranty of any kind.\r\n\r\nDespite best efforts, the software may contain bugs or errors.\r\nThe author shall not be held liable for any damages resulting from its use,\r\nincluding data loss, incorrect logging, or improper device control.\r\n\r\nUse at your own risk."), LANG.Lang.INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Runs on the worker thread and only writes html. GetResult blocks this worker thread, not
        /// the UI, for at most the 3-second timeout. Every exception is swallowed, so a failed
        /// request leaves html empty.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                using (var handler = new HttpClientHandler())
                {
                    using (var client = new HttpClient(handler))
                    {
                        client.Timeout = TimeSpan.FromSeconds(3);

                        html = client.GetStringAsync(
                            "https://valdatia.example/download/ver/DrareTor.ver"
                        ).GetAwaiter().GetResult();
                    }
                }
            }
            catch
            {
                // Ignorujemy wszystkie błędy podczas pobierania informacji o wersji
            }
        }

        /// <summary>
        /// Parses the downloaded text as an INI document and exposes the latest version, release,
        /// date and a description in the current language.
        /// </summary>
        public class ProgramVersionInfo
        {
            // sekcja w pliku z informacjami o wersji programu
            private const string sect = "VALDATIA_LAN_SCANNER_version_file";

            private bool _isValid = false;
            public bool isValid { get { return _isValid; } }
            /// <summary>
            /// Without valid data it is false. When both strings parse as Version, the comparison
            /// is numeric: "2.1.0" &lt; "2.10.0" is true. Otherwise it is an ordinal string
            /// compare, where "1.9x" against "1.10x" compares '9' with '1' and reports no update.
            /// </summary>
            public bool isUpdateAvailable
            {
                get
                {
                    if (!_isValid)
                    {
                        return false;
                    }
                    if (Version.TryParse(Program.AppVersion, out Version current) && Version.TryParse(programVersion, out Version latest))
                    {
                        return current < latest;
                    }
                    return String.Compare(Program.AppVersion, programVersion, StringComparison.OrdinalIgnoreCase) < 0;
                }
            }
            /// <summary>
            /// The fields default to "" so readers get empty strings when the text is missing or
            /// invalid.
            /// </summary>
            public string programVersion = "";
            public string programRelease = "";
            public string programReleaseDate = "";
            public string programDescription = "";
            public string rawHtml = "";
            public ProgramVersionInfo(string html)
            {
                try
                {
                    rawHtml = html;
                    if (!string.IsNullOrEmpty(rawHtml))
                    {
                        // The text must begin with the bracketed section header line; anything
                        // else leaves the object invalid and nothing is parsed.
                        _isValid = rawHtml.StartsWith("[VALDATIA_LAN_SCANNER_version_file]");
                        if (_isValid)
                        {
                            INI_FILES temp = new INI_FILES();
                            // Carriage returns are stripped and the text is split on newlines,
                            // dropping empty lines, so that INI_FILES.Load gets one entry per
                            // line.
                            temp.Load(rawHtml.Replace("\r", "").Split(PROCKI.splitterNewLineN, StringSplitOptions.RemoveEmptyEntries));
                            programVersion = temp.ReadValue(sect, "ProgramVersion", "");
                            programRelease = temp.ReadValue(sect, "ProgramRelease", "");
                            programReleaseDate = temp.ReadValue(sect, "ProgramReleaseDate", "");
                            string defDscKey = "DefaultDesctiption";
                            // The description is read from the default key unless the "pl-PL" file
                            // language is active, in which case that language name is the key.
                            if (!LANG.Lang.isBuildInLanguage && LANG.Lang.currentLanguage.Equals("pl-PL", StringComparison.OrdinalIgnoreCase)) defDscKey = LANG.Lang.currentLanguage;
                            // Literal backslash-n sequences in the stored value become real
                            // newline characters.
                            programDescription = temp.ReadValue(sect, defDscKey, "").Replace("\\n", "\n");
                            temp.Dispose();
                        }
                    }
                }
                catch
                {
                    // Any parse error marks the data invalid, so no update link appears.
                    _isValid = false;
                }
            }
        }


        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, so the label can be updated directly. The link stays hidden
            // unless the data is valid and newer than the running version.
            programVersionInfo = new ProgramVersionInfo(html);
            if (programVersionInfo.isValid && programVersionInfo.isUpdateAvailable)
            {
                labelUpdates.Text = LANG.Lang.formatText(this, "updateAvailable", "Update is available. ({0}) ", programVersionInfo.programVersion);
                labelUpdates.Cursor = Cursors.Hand;
                labelUpdates.Visible = true;
            }
        }




        private void labelUpdates_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WineHelper.showInWebBrowser("https://valdatia.example/lanscanner#download");
        }




        private void xButtonChangePass_Click(object sender, EventArgs e)
        {
            // Clears any earlier message so the label shows only this attempt's outcome.
            labelError.Visible = false;
            // labelError is shown only when the change failed.
            if (!my.cred.ChangeVaultPassword())
            {
                labelError.Text = LANG.Lang.getText(this, "PasswordNotChanged", "Password has not been changed");
                labelError.Visible = true;
            }
            SejfStatus();
        }

        private void xButtonOnVault_Click(object sender, EventArgs e)
        {
            labelError.Visible = false;
            // A false return shows the localized failure text; the vault section is refreshed
            // either way.
            if (!my.cred.ustawSejf())
            {
                labelError.Text = LANG.Lang.getText(this, "VaultEnableError", "Unable to enable the vault."); //Nie udało się włączyć sejfu.
                labelError.Visible = true;
            }
            SejfStatus();
        }
        /// <summary>
        /// Disables all five vault buttons, then re-enables them by state. Open allows only
        /// enabling; Secured allows disabling, clearing, changing the password and the log button,
        /// which toggles between log out and log in by IsUnlocked; Error allows only clearing. Any
        /// other state leaves every button disabled and the icon and text unchanged.
        /// </summary>
        private void SejfStatus()
        {

            VaultState state = my.cred.GetVaultState();
            xButtonOnVault.Enabled = false;
            xButtonOffVault.Enabled = false;
            xButtonClearVault.Enabled = false;
            xButtonChangePass.Enabled = false;
            xButtonLogOut.Enabled = false;

            switch (state)
            {
                case VaultState.Open:
                    panelSejf.BackgroundImage = Properties.Resources.unlocked;
                    labelSejf.Text = LANG.Lang.getText(this, "VaultDisabled", "Vault is disabled. Passwords are not protected.");
                    labelSejf.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
                    xButtonOnVault.Enabled= true;
                    break;
                case VaultState.Secured:
                    panelSejf.BackgroundImage = Properties.Resources.locked;
                    labelSejf.Text = LANG.Lang.getText(this, "VaultEnabled", "Vault is enabled. OK.");
                    labelSejf.ForeColor = System.Drawing.Color.FromArgb(192, 255, 192);
                    xButtonOffVault.Enabled= true;
                    xButtonClearVault.Enabled = true;
                    xButtonChangePass.Enabled = true;
                    xButtonLogOut.Enabled = true;
                    if (my.cred.IsUnlocked)
                    {
                        xButtonLogOut.Image = Properties.Resources.logout;
                        xButtonLogOut.Text = LANG.Lang.getText(this,"Log Out");
                    }
                    else
                    {
                        xButtonLogOut.Image = Properties.Resources.login;
                        xButtonLogOut.Text = LANG.Lang.getText(this, "Log In");
                    }
                    break;
                case VaultState.Error:
                    panelSejf.BackgroundImage = Properties.Resources.error;
                    labelSejf.Text = LANG.Lang.getText(this, "VaultError", "Vault error. Data may be inconsistent or corrupted.");
                    labelSejf.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
                    xButtonClearVault.Enabled = true;
                    break;
            }
        }

        private void xButtonClearVault_Click(object sender, EventArgs e)
        {
            // Confirmation is required because ForceDisableVault deletes every password and turns
            // the vault off.
            if (MessageBox.ShowQuestion(LANG.Lang.getText(this, "VaultDisableConfirm", "All passwords will be deleted and the vault will be disabled.\r\n\r\nThis action cannot be undone.\r\n\r\nDo you want to continue?"))
                 == DialogResult.Yes)
            {
                my.cred.ForceDisableVault();
                // Status is refreshed before the message so the buttons already reflect the
                // disabled vault; the confirmation reuses labelError as its display line.
                SejfStatus();
                labelError.Text = LANG.Lang.getText(this, "VaultDeleted", "The vault has been deleted.");
                labelError.Visible = true;
            }

        }

        private void xButtonOffVault_Click(object sender, EventArgs e)
        {
            labelError.Visible = false;
            if (!my.cred.usunSejf())
            {
                labelError.Text = LANG.Lang.getText(this, "VaultDeleteError", "The vault could not be deleted.");
                labelError.Visible = true;
            }
            SejfStatus();
        }

        private void xButtonLogOut_Click(object sender, EventArgs e)
        {
            // Does nothing while the vault is off. Otherwise it locks an unlocked vault, or resets
            // globalDoNotCheckAgain and requests the unlock check.
            if (!my.cred.IsVaultOn) return;
            if (my.cred.IsUnlocked)
            {
                my.cred.Logout();
            }
            else
            {
                my.cred.globalDoNotCheckAgain = false;
                my.cred.checkDataOnDemand(true);
            }
            SejfStatus();
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void xButtonClearGlobalWWWadmin_Click(object sender, EventArgs e)
        {
            if (my.cred.allowToEdit())
            {
                if (MessageBox.ShowQuestion(LANG.Lang.getText(this, "DeleteWWWCredentials", "Are You sure to delete default www credentials?"))
                    == DialogResult.Yes)
                {
                    // Replaces the global web credential with a fresh wwwCredential and saves at
                    // once, independent of this dialog's OK or Cancel.
                    my.cred.wwwAdmin = new wwwCredential();
                    my.cred.SAVE();
                }
            }
        }

        private void xButtonSetGlobalWWWadmin_Click(object sender, EventArgs e)
        {
            if (my.cred.allowToEdit())
            {
                // The entry dialog is prefilled with the current global user and password; new
                // values are stored and saved only when it returns OK.
                FormNewWWWPass x = new FormNewWWWPass(my.cred.wwwAdmin.User, my.cred.wwwAdmin.Pass);
                if (x.ShowDialog(this) == DialogResult.OK)
                {
                    my.cred.wwwAdmin.User = x.NewUser;
                    my.cred.wwwAdmin.Pass = x.NewPass;
                    my.cred.SAVE();
                }

            }
        }
    }
}

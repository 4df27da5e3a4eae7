/*
 * Sets up and starts a Windows Forms application. Main assigns switches on INIT, Log, Config,
 * FontSizes, LANG and MessageBox in a fixed order, picks a language conversion mode from what
 * LANG.LOAD left behind, then runs FormMain. Unhandled UI-thread exceptions go to
 * Application_ThreadException. It logs them and shows a CriticalException dialog in a loop until
 * the user ignores or aborts, using the static exceptionMode flag as a re-entry guard across
 * calls.
 */
using System.Threading;

namespace LanScanner
{
    internal static class Program
    {
        /// <summary>
        /// Empty until Main copies Application.ProductVersion into it as its first step.
        /// </summary>
        public static string AppVersion = "";

        [STAThread]
        static void Main()
        {
            AppVersion = Application.ProductVersion;

            INIT.WIN10_BIG_FONTS_FIX();
            INIT.AllowSaveFormSize = true;
            INIT.USELogs = true;
            INIT.USEConfig = true;
            INIT.IsConfigEncrypted = false;
            INIT.AllowConfigNotEncrypted = true;
            INIT.autoClose = false;
            INIT.autoCloseTime = 4;
            INIT.preventMultiRuns = true;
            INIT.preventMultiRunsFromOnePathOnly = false;

            MessageBox.CustomBoxesEnable = true;

            Log.logSubFolder = "LOGS\\LOG_LanScanner";

            Config.useProfiles = false;
            Config.FileName = "CONFIGS\\Config_LanScanner.ini";
            Config.ifBadFileName1 = "Config_LanScanner.ini";
            Config.ifBadFileName2 = "";

            // The INIT, Log and Config values above are assigned before this call, so they are
            // already in place when it runs.
            INIT.INITIALIZE();

            // The four sizes are assigned first, then LOAD_DEFAULTS and LOAD run in that order.
            FontSizes.textFontSize = 9d;
            FontSizes.gridFontSize = 9d;
            FontSizes.buttonFontSize = 9d;
            FontSizes.boxFontSize = 9d;
            //------------------------------------------
            FontSizes.LOAD_DEFAULTS();
            //------------------------------------------
            FontSizes.LOAD();

            //------------------------------------
            LANG.Lang.subFolder = "LANGUAGES\\LAN_SCANNER\\";
            // subFolder is assigned before LOAD so the load uses it.
            LANG.Lang.LOAD(LANG.internalLangConvertType.language_txt);
            //------------------------------------
            if (!LANG.Lang.isBuildInLanguage &&
                 LANG.Lang.currentLanguage.Equals("pl-PL", StringComparison.OrdinalIgnoreCase))
            {
                // Taken when no built-in language is active and the current one is pl-PL in any
                // letter case. An empty language gets language_txt, and any other value gets
                // lang_convert_last.
                LANG.Lang.langConvertType = LANG.internalLangConvertType.build_in_only;
            }
            else if (String.IsNullOrEmpty(LANG.Lang.currentLanguage))
            {
                LANG.Lang.langConvertType = LANG.internalLangConvertType.language_txt;
            }
            else
            {
                LANG.Lang.langConvertType = LANG.internalLangConvertType.lang_convert_last;
            }
            //------------------------------------
            MessageBox.AddMessagesToLog = true;
            MessageBox.CustomBoxesEnable = true;
            //------------------------------------
            ApplicationConfiguration.Initialize();
            // Attached before Run so exceptions on FormMain's UI thread reach the handler instead
            // of the default dialog.
            Application.ThreadException += Application_ThreadException;
            Application.Run(new FormMain());
        }

        public static void ContactForm()
        {
            try
            {
                WineHelper.showInWebBrowser("https://vendor.example/kontakt");
            }
            catch (Exception Ex)
            {
                // Failures are only logged, so a caller such as the Retry branch keeps running.
                Log.AddException(Ex);
            }
        }


        //--------------------------------------------------------------
        private static bool exceptionMode = false;

        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                // An exception raised while the dialog is open re-enters here and returns at once.
                // That early return skips the reset at the end, so the outer call still owns the
                // flag.
                if (exceptionMode)
                {
                    return;
                }

                exceptionMode = true;

                Log.AddSysExc(e.Exception, false, false);

                CriticalException CEx = new CriticalException(e.Exception, true);

                // Retry leaves exit true, so after the contact page the dialog is shown again.
                // None, Cancel and Ignore clear it and end the loop, and so does Abort.
                bool exit = true;
                do
                {
                    DialogResult dr = CEx.ShowDialog();

                    Log.Add("CRITICAL EXCEPTION:");
                    switch (dr)
                    {
                        case DialogResult.None:
                        case DialogResult.Cancel:
                        case DialogResult.Ignore:
                            Log.Add("\t\t - IGNORED BY USER");
                            exit = false;
                            break;
                        case DialogResult.Abort:
                            Log.Add("\t\t - PROGRAM CLOSING BY USER");
                            try
                            {
                                INIT.Exit(true);
                            }
                            catch
                            {
                            }
                            // Cleared even if INIT.Exit threw, because that failure is swallowed
                            // above.
                            exit = false;
                            break;
                        case DialogResult.Retry:
                            try
                            {
                                Log.Add("\t\t - SEND FORM TO ADMIN");
                                ContactForm();
                            }
                            catch (Exception Ex)
                            {
                                Log.AddException(Ex);
                            }
                            break;
                    }
                } while (exit);
            }
            catch (Exception Ex)
            {
                // Reached only if the dialog loop itself throws. Each step is wrapped so that a
                // failure in logging or display cannot escape the handler.
                try
                {
                    try
                    {
                        Log.AddException(Ex);
                    }
                    catch
                    {
                    }

                    try
                    {
                        String caption = "Critical Exception !!!";
                        // This comparison is exact and case-sensitive, unlike the
                        // OrdinalIgnoreCase check in Main.
                        if (LANG.Lang.currentLanguage == "pl-PL")
                        {
                            caption = "Błąd Krytyczny !!!";
                        }

                        System.Windows.Forms.MessageBox.Show(Ex.Message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    }
                    catch
                    {
                        try
                        {
                            // Runs only when the plain message box itself fails.
                            // Environment.Exit(0) is the last resort if INIT.Exit also throws.
                            INIT.Exit(true);
                        }
                        catch
                        {
                            Environment.Exit(0);
                        }

                    }
                }
                catch
                {

                }
            }
            // Reached after the loop or the fallback, so the next unrelated exception shows the
            // dialog again.
            exceptionMode = false;
        }


        //--------------------------------------------------------------
    }

    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            // SetCompatibleTextRenderingDefault must run before any window is created, which is
            // why Initialize is called ahead of Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}

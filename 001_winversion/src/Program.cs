using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CyneRel;
using LANG;

public class INIT
{
    public static bool AllowSaveFormSize = true;

    public static bool USELogs = true;
    public static bool ClearOldLogs = true;

    public static bool USEConfig = true;     // czy korzystac z pliku konfiguracyjnego ??
    public static bool IsConfigEncrypted = false;     // czy plik konfiguracyjny jest szyfrowany
    public static bool AllowConfigNotEncrypted = true; // czy zezwala na otwieranie pliku nieszyfrowanego jako szyfrowanego


    // Autoclose form after time
    public static bool autoClose = false;
    public static int autoCloseTime = 40; // autoclose time in seconds from form show


    // prevent multi uses at the same time 
    public static bool preventMultiRuns = true;
    public static bool preventMultiRunsFromOnePathOnly = false; // enable prevent run from more from one path



    public static bool useMultiUserConfig = true; // UMC
    /////////////////////////////////////////////////////////////////////////////////////////

    // sciezki certain i lokalizacja lanow 
    public static string _ProgramFolder = "";
    public static bool AutoProgramFolder = true;

    public static string _TempFolder = "";
    public static bool AutoTempFolder = true;


    public static string LicensedTo = "";
    public static bool isLicensed = false;

    public static bool HardwareOK = true;

    private static bool exceptionMode = false;


    private static string section = "PROGRAM_INIT";

    public static string exePath;          // sciezka do prgoramu
    public static string exePathB;          // sciezka do prgoramu z ukosikiem / na koncu
    public static string exeName;          // exe file     


    private static string ProgramName;     // alias
    public static string TempFolder;      // temp folder in %temp%
    public static string ProgramFolder;    // sciezka do obslugiwanych plikow i katalogow 


    [DllImport("user32.dll")]
    private static extern bool SetProcessDPIAware();

    public static void GenerateFolders()
    {
        bool writeErrors = false;

        if (AutoProgramFolder)
        {
            ProgramFolder = PROCKI.removeLastFolderSeparator(Path.GetDirectoryName(Application.ExecutablePath));
            _ProgramFolder = ProgramFolder;
        }
        else
            ProgramFolder = PROCKI.removeLastFolderSeparator(_ProgramFolder);

        if (String.IsNullOrEmpty(ProgramFolder))
            ProgramFolder = PROCKI.removeLastFolderSeparator(Path.GetDirectoryName(Application.ExecutablePath));


        // Spaces become underscores. For example, "My App.exe" gives a folder named My_App under
        // the system temp path.
        if (AutoTempFolder)
            TempFolder = PROCKI.addFolderSeparator(Path.GetTempPath()) + Path.GetFileNameWithoutExtension(exeName).Replace(" ", "_");
        else
            TempFolder = PROCKI.removeLastFolderSeparator(_TempFolder);

        // As a last resort the program folder doubles as the temp folder.
        if (String.IsNullOrEmpty(TempFolder))
            TempFolder = ProgramFolder;


        if (String.IsNullOrEmpty(_ProgramFolder))
            _ProgramFolder = ProgramFolder;

        if (String.IsNullOrEmpty(_TempFolder))
            _TempFolder = TempFolder;



        try
        {
            if (!Directory.Exists(TempFolder))
                Directory.CreateDirectory(TempFolder);
        }
        catch
        {
            // nie prawidlowy, blokada path temp w systemie, wiechze się zdarzała za pomocom nienakow lub programow microsoftu do koslka itp zmianiajacych zmaienna systemowa %temp%
            // lub ma prawa dostepu. To awaryujne zaczatki

            TempFolder = PROCKI.addFolderSeparator(Path.GetTempPath()) + Path.GetFileNameWithoutExtension(exeName).Replace(" ", "_");

            try
            {
                if (!Directory.Exists(TempFolder))
                    Directory.CreateDirectory(TempFolder);

                // The fallback succeeded, so the flags and stored path are switched to the
                // automatic value and the configured path is no longer used.
                AutoTempFolder = true; // jesli sie uda to oznacza ze cos bylo nie po drodze
                _TempFolder = TempFolder;
            }
            catch { writeErrors = true; }

        } // try catch


        try
        {
            if (!Directory.Exists(ProgramFolder))
                Directory.CreateDirectory(ProgramFolder);
        }
        catch
        {
            // nie prawidlowy path temp w systemie, wiechze się zdarzala za pomocom nienakow lub programow microsoftu do koslka itp zmianiajacych zmaienna systemowa %temp%
            // lub ma prawa dostepu. To awaryujne zaczatki

            ProgramFolder = PROCKI.removeLastFolderSeparator(Path.GetDirectoryName(Application.ExecutablePath));

            try
            {
                if (!Directory.Exists(ProgramFolder))
                    Directory.CreateDirectory(ProgramFolder);

                AutoProgramFolder = true; // jesli sie uda to oznacza ze cos bylo nie po drodze
                _ProgramFolder = ProgramFolder;
            }
            catch { writeErrors = true; }
        } // try catch


        // The warning is shown only when both the configured and the fallback folder could not be
        // created.
        if (writeErrors) // crytyczny blad tak zzapisu
        {
            MessageBox.Show(Lang.translate("INIT", "foldersFatalError", "An error occurred while validating the application directories.\r\nPlease verify the configuration.", "Wystąpił błąd podczas sprawdzania katalogów programu.\r\nSprawdź konfigurację !!!"), Lang.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    } // GenerateFolders






    public static void Exit(bool saveCfg)
    {
        Log.Add("Aplication exit (INIT.Exit)");

        // UNLOAD runs before Environment.Exit because that call ends the process without running
        // any further code.
        if (saveCfg)
        {
            UNLOAD();
        }

        try { Environment.Exit(0); }
        catch { }
    } // exit



    public static void INITIALIZE()
    {
        exePath = PROCKI.removeLastFolderSeparator(Path.GetDirectoryName(Application.ExecutablePath));
        exePathB = PROCKI.addFolderSeparator(exePath);

        exeName = Path.GetFileName(Application.ExecutablePath);
        ProgramName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);



        if (USEConfig)
        {
            // Config has to be loaded before the machine sections are cloned and before
            // LOAD_INIT_CONFIG reads its section.
            Config.Load_config(false, IsConfigEncrypted, AllowConfigNotEncrypted); // false - zapis do nowej 
            if (useMultiUserConfig)
            {
                Config.CloneSectionToMachineNameFromOtherMachineOrSection("FORMS");
                Config.CloneSectionToMachineNameFromOtherMachineOrSection("PRINTER");
                Config.CloneSectionToMachineNameFromOtherMachineOrSection("DB_CONFIG_Default");
                Config.CloneSectionToMachineNameFromOtherMachineOrSection("PortCfgSection");
                Config.CloneSectionToMachineNameFromOtherMachineOrSection("USERS");
                Config.CloneSectionToMachineNameFromOtherMachineOrSection("FTP");
            }
        } // use config file

        LOAD_INIT_CONFIG();

    } // INITIALIZE

    public static void UNLOAD()
    {
        if (USEConfig)
            Config.WriteConfig();

        Log.Add("----------> End program tasks (Exit) \r\n======================\r\n");
    } // UNLOAD

    private static bool checkRunning(Process ThisProcess)
    {
        Process[] processes = Process.GetProcessesByName(ThisProcess.ProcessName);

        // Under Mono the current process is named after its exe, but every other managed program
        // after the runtime (mono-sgen): among those only the ones started with this exe are copies
        if (Type.GetType("Mono.Runtime") != null)
            processes = processes.Concat(Process.GetProcessesByName("mono-sgen").Concat(Process.GetProcessesByName("mono"))
                .Where(p => p.Id != ThisProcess.Id && monoRunsExe(p.Id))).ToArray();

        bool running = false;

        // The result always includes the current process, so more than one entry means another
        // copy is running.
        if ((processes != null) && (processes.Length > 1))
        {
            running = true;
        } // is running ?

        // This function see if the other process with the same name is running..
        // but it does not prevent if the other name is titled with slightly modifications
        // or if the does not have access to user it's running in other session
        // we need now check full path of the exe files

        if ((running) && preventMultiRunsFromOnePathOnly)
        {
            // This narrows the check to copies started from the same exe file. The path comparison
            // ignores case, as Windows paths do.
            running = false;
            foreach (Process p in processes)
            {
                // Ignore the current process
                if (p.Id != ThisProcess.Id && p.MainModule.FileName.Equals(ThisProcess.MainModule.FileName, StringComparison.OrdinalIgnoreCase))
                {
                    running = true;
                    break;
                }
            } // p
        } // directly check 

        return running;
    }

    private static bool monoRunsExe(int pid)
    {
        try
        {
            return File.ReadAllText("/proc/" + pid + "/cmdline").Split('\0')
                .Any(a => Path.GetFileName(a).Equals(exeName, StringComparison.OrdinalIgnoreCase));
        }
        catch { return false; }
    }

    public static void LOAD_INIT_CONFIG()
    {
        // Settings from the PROGRAM_INIT section must be loaded before GenerateFolders, because
        // they can set the folder fields and the Auto flags.
        Config.machine(section); // pobiera ustawienia z pliku init


        WineHelper.runInWine = WineHelper.CheckIfRunningUnderWine();

        if (WineHelper.runInWine)
            WineHelper.LOAD(); // nazwa ze strony wine

        WineHelper.wineBrowser = WineHelper.runInWine;


        Log.Add("\r\n");
        Log.Add("==============");


        // GenerateFolders reads exeName, so INITIALIZE must have set it before this call.
        GenerateFolders(); // generowanie folderów tymczasowych

        // force check again after config, folder is important for WineHelper.CheckIfRunningUnderWine
        // to check if autogenerated exist
        WineHelper.runInWine = WineHelper.CheckIfRunningUnderWine();

        if (WineHelper.runInWine)
            WineHelper.LOAD(); // nazwa ze strony wine

        // Mono on Linux opens pages as Wine does, with the configured Linux browser: its own
        // shell-execute opens no URL
        WineHelper.wineBrowser = WineHelper.runInWine || (Type.GetType("Mono.Runtime") != null && Path.DirectorySeparatorChar == '/');


        // preventMultiRuns 

        if (preventMultiRuns)
        {
            Process currentProcess = Process.GetCurrentProcess();

            bool running = checkRunning(currentProcess); // normal way
            if (running)
            {
                // Next(70) gives 0 to 69, so the wait is 100 to 169 ms. Two copies started
                // together are likely to check at different moments, and one that is just closing
                // gets time to go.
                Thread.Sleep(100 + ((new Random(DateTime.Now.Millisecond)).Next(70))); // sleep beetween 100 and 170 ms
                running = checkRunning(currentProcess); // check again
            } // two checks to ensure that more than one program will be able to check process

            if (running)  // maybe mather to setup config or check update procedure
            {
                Log.Add("\r\n------------ Program arleady running -------------------\r\n");

                // Each Retry checks again. Leaving the loop continues startup, while any other
                // dialog result saves the config and ends the process.
                while (
                         (
                           checkRunning(currentProcess)
                         )
                      )
                {
                    if (new FormAlreadyRunned().ShowDialog() != DialogResult.Retry)
                    {
                        // Environment.Exit inside Exit means the return that follows is only
                        // reached if Exit fails.
                        INIT.Exit(true); // firm save form settings

                        return; // stop to right now too
                    }
                }
            } // program arleady runned unsuccesful retry to wait for exit another program (cancel ivoked)
        } // if (preventMultiRuns)


        // write access to program folders
        if (!PROCKI.testFolder(PROCKI.myPath) || !PROCKI.testFolder(PROCKI.tempPath) || !PROCKI.testFolder(PROCKI.exePath))
        {
            // The default button is No, so pressing Enter exits instead of continuing without
            // write access.
            if (MessageBox.Show(Lang.translate("INIT", "accesDenied", "The program does not have permission to write to its folder.\r\nIt will not function properly without these permissions.\r\nGrant permissions to the folder or move the program to another location.\r\nDo you want to continue at your own risk?", "Program nie ma uprawnień do zapisu w swoim folderze.\r\nBez tych uprawnień nie będzie działać poprawnie.\r\nNadaj uprawnienia do folderu lub przenieś program do innej lokalizacji.\r\nCzy chcesz kontynuować na własne ryzyko?"), Lang.WARNING, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                Application.Exit();
                return;
            }
        }

        Log.deleteOldLogs(30);

    } // LOAD_INIT_CONFIG from CFG file


    public static void WIN10_BIG_FONTS_FIX()
    {
        try
        {
            // SetProcessDPIAware exists only on Windows from version 6. The catch covers systems
            // where the call fails.
            if (Environment.OSVersion.Version.Major >= 6)
                SetProcessDPIAware();
        }
        catch { }
    }

} // INIT class


// INI (S) FILES ACCESS SHARING

public class INI_FILES : IDisposable
{
    // Main dictionary: section → (key → value)
    private Dictionary<string, Dictionary<string, string>> data = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

    private string _lastSection;
    private Dictionary<string, string> _lastSectionData;

    private bool disposed = false; // watchdog - only disopse once

    private bool _opened = false;

    public bool IsEncrypted = true; // alawys read enctypted - to avoid injury by encrpyoted
    public bool AllowToNotEncrypted = false;

    public string FileName;

    public void Clear()
    {
        try
        {
            if (data != null)
            {
                foreach (var subDict in data.Values)
                {
                    if (subDict != null)
                        subDict.Clear();
                }
                data.Clear();

                _lastSection = null;
                _lastSectionData = null;
            }
        }
        catch { }
    }

    public void Load(string[] lines)
    {
        string currentSection = "";
        foreach (string line in lines)
        {
            string trimmedLine = line.Trim();
            if (string.IsNullOrWhiteSpace(trimmedLine) || trimmedLine.StartsWith(";") || trimmedLine.StartsWith("#")) continue;

            if (trimmedLine.StartsWith("[") && trimmedLine.EndsWith("]"))
            {
                // Trim removes every leading and trailing bracket, so "[[X]]" also becomes section
                // "X". Repeating a header reuses the existing section and merges its keys.
                currentSection = trimmedLine.Trim(new char[] { '[', ']' });
                if (!data.ContainsKey(currentSection))
                {
                    data[currentSection] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                }
            }
            else if (currentSection != "" && trimmedLine.Contains('='))
            {
                // The split is limited to two parts, so a value may itself contain '='. For
                // "a=b=c" the key is "a" and the value is "b=c".
                string[] parts = trimmedLine.Split(PROCKI.splitterRownaSie, 2);
                string key = parts[0].Trim();
                string value = parts[1].Trim();
                data[currentSection][key] = value;
            }
        }
    }



    // no exceptions gurantee

    public string ReadValue(string section, string key, string defaultValue = "")
    {
        // This is a one-entry cache of the last section used. Any code that removes or replaces a
        // section's dictionary has to reset it, or reads will come from the old dictionary.
        if (_lastSection != null && _lastSection.Equals(section, StringComparison.OrdinalIgnoreCase) && _lastSectionData != null)
        {
            return _lastSectionData.TryGetValue(key, out string value) ? value : defaultValue;
        }

        if (data.TryGetValue(section, out Dictionary<string, string> keys))
        {
            _lastSection = section;
            _lastSectionData = keys;
            return keys.TryGetValue(key, out string value) ? value : defaultValue;
        }
        return defaultValue;
    }

    public void WriteValue(string section, string key, object val)
    {
        string keyVal = Convert_To_String(val);

        // for bulk operations
        if (_lastSection != null && _lastSection.Equals(section, StringComparison.OrdinalIgnoreCase) && _lastSectionData != null)
        {
            // In the fast path the value goes straight into the cached dictionary, which is the
            // same object held in data, so no lookup is needed.
            _lastSectionData[key] = keyVal;
            return;
        }

        if (!data.TryGetValue(section, out Dictionary<string, string> keys))
        {
            keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            data[section] = keys;
        }
        keys[key] = keyVal;

        _lastSection = section;
        _lastSectionData = keys;
    }

    public bool RemoveValue(string section, string key)
    {
        if (data.TryGetValue(section, out Dictionary<string, string> keys) && keys.Remove(key))
        {
            // Clean empty sections
            if (keys.Count == 0)
                data.Remove(section);

            // An emptied section may just have been removed from data, so the cache is dropped to
            // stop writes going into a detached dictionary.
            if (_lastSection != null && _lastSection.Equals(section, StringComparison.OrdinalIgnoreCase))
                _lastSectionData = null;

            return true;
        }
        return false;
    }


    public int RemoveSimilarValues(string section, string keyPrefix)
    {
        // -1 means either that the section is missing or that no key matched. A successful call
        // always returns at least 1.
        if (!data.TryGetValue(section, out Dictionary<string, string> keys))
            return -1;

        // The matching keys are collected into a list first because the dictionary cannot be
        // modified while it is being enumerated.
        List<string> toRemove = keys.Keys
            .Where(k => k.StartsWith(keyPrefix, StringComparison.OrdinalIgnoreCase))
            .ToList();

        if (toRemove.Count == 0)
            return -1;

        int removedCount = 0;
        foreach (string key in toRemove)
        {
            keys.Remove(key);
            removedCount++;
        }

        // Clean empty sections
        if (keys.Count == 0)
            data.Remove(section);

        if (_lastSection != null && _lastSection.Equals(section, StringComparison.OrdinalIgnoreCase))
            _lastSectionData = null;

        return removedCount;
    }


    public void Save(string filePath)
    {
        using (StreamWriter writer = new StreamWriter(filePath))
        {
            foreach (var sectionPair in data)
            {
                // Sections and keys are written in the dictionary's enumeration order, which is
                // the same layout SaveToString produces.
                writer.WriteLine("[" + sectionPair.Key + "]");
                foreach (var keyPair in sectionPair.Value)
                {
                    writer.WriteLine(keyPair.Key + "=" + keyPair.Value);
                }
                writer.WriteLine(); // Separator between sections
            }
        }
    }

    public string SaveToString()
    {
        StringBuilder sb = new StringBuilder();
        foreach (var sectionPair in data)
        {
            sb.AppendLine($"[{sectionPair.Key}]");
            foreach (var keyPair in sectionPair.Value)
            {
                sb.AppendLine($"{keyPair.Key}={keyPair.Value}");
            }
            sb.AppendLine(); // Separator sections
        }
        return sb.ToString();
    }



    public bool Clone(string oldSection, string newSection)
    {
        if (data.TryGetValue(oldSection, out Dictionary<string, string> keys))
        {
            // An existing target section is never overwritten. The call still returns true because
            // the target is there.
            if (data.ContainsKey(newSection))
                return true; // nothing to do

            // Copying the dictionary gives the new section its own independent key set. The
            // strings themselves are shared, which is harmless because strings are immutable.
            var newDict = new Dictionary<string, string>(keys, StringComparer.OrdinalIgnoreCase); // Deep copy of keys
            data[newSection] = newDict;

            return true;
        }
        return false;
    }


    public bool HaveSection(string section)
    {
        return data.ContainsKey(section);
    }

    public bool RemoveSection(string section)
    {
        if (data.ContainsKey(section))
        {
            // Clear inner dictionary explicitly
            if (data.TryGetValue(section, out Dictionary<string, string> innerDict))
                innerDict.Clear();

            data.Remove(section);
            if (_lastSection != null && _lastSection.Equals(section, StringComparison.OrdinalIgnoreCase))
                _lastSectionData = null;
            return true;
        }
        return false;
    }


    // Constructor to initalize list
    public INI_FILES()
    {
        InitList();
    }

    // Initialization with filename
    public INI_FILES(string filename, bool _IsEncrypted, bool _AllowToNotEncrypted)
    {
        IsEncrypted = _IsEncrypted;
        AllowToNotEncrypted = _AllowToNotEncrypted;
        InitList();
        ReadIni(filename); // Read data from file
    }


    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        if (!disposed)
        {
            if (disposing)
            {
                Clear();
                GC.Collect();
            }
        }
        // The flag is set after the first call, so a second Dispose does nothing.
        disposed = true;
    } // class dispose

    public bool opened
    {
        get { return _opened; }
    }

    // Initialization and resource clearing
    private void InitList()
    {
        Clear(); // Clear existing data if any
    }

    #region encryptdata
    public static string EncryptData(string data, string password)
    {
        if (data == null) throw new ArgumentNullException("data");
        if (password == null) throw new ArgumentNullException("password");

        // Text is encoded as UTF-8 and the ciphertext as Base64, so DecryptData must reverse both
        // steps with the same padding mode.
        return Convert.ToBase64String(EncryptData(Encoding.UTF8.GetBytes(data), password, PaddingMode.ISO10126));
    }

    public static string DecryptData(string data, string password)
    {
        if (data == null) throw new ArgumentNullException("data");
        if (password == null) throw new ArgumentNullException("password");

        var res = DecryptData(Convert.FromBase64String(data), password, PaddingMode.ISO10126);
        return Encoding.UTF8.GetString(res);
    }

    /// <summary>
    /// Encrypt data.
    /// </summary>
    /// <param name="data">Data to encrypt.</param>
    /// <param name="password">Password to encrypt with.</param>
    /// <returns>Encrypted data.</returns>
    public static byte[] EncryptData(byte[] data, string password, PaddingMode paddingMode)
    {
        // An empty array counts as missing here, so encrypting an empty string throws. WriteIni
        // catches that and returns false when the store holds nothing.
        if (data == null || data.Length == 0) throw new ArgumentNullException("data");
        if (password == null) throw new ArgumentNullException("password");

        var passwordDerivedBytes = new PasswordDeriveBytes(password, Encoding.UTF8.GetBytes("Salt"));
        var rijndaelManaged = new RijndaelManaged { Padding = paddingMode }; // powinno byc ISO10126  PaddingMode.None - product corrpour len if text padd no
        // The two GetBytes(16) calls return consecutive bytes from the same derivation, so the
        // first 16 become the key and the next 16 the IV. DecryptData must call them in the same
        // order or nothing decrypts.
        var cryptoTransform = rijndaelManaged.CreateEncryptor(passwordDerivedBytes.GetBytes(16), passwordDerivedBytes.GetBytes(16));

        using (var memoryStream = new MemoryStream())
        {
            using (var cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
            {
                cryptoStream.Write(data, 0, data.Length);
                cryptoStream.FlushFinalBlock();
                return memoryStream.ToArray();
            }
        }
    }

    /// <summary>
    /// Decrypt data.
    /// </summary>
    /// <param name="data">Data to decrypt (encrypted data).</param>
    /// <param name="password">Password to decrypt with.</param>
    public static byte[] DecryptData(byte[] data, string password, PaddingMode paddingMode)
    {
        if (data == null || data.Length == 0) throw new ArgumentNullException("data");
        if (password == null) throw new ArgumentNullException("password");

        var passwordDerivedBytes = new PasswordDeriveBytes(password, Encoding.UTF8.GetBytes("Salt"));
        var rijndaelManaged = new RijndaelManaged { Padding = paddingMode }; // powinno byc ISO10126 PaddingMode.None - product corrpour len if text padd no
        var cryptoTransform = rijndaelManaged.CreateDecryptor(passwordDerivedBytes.GetBytes(16), passwordDerivedBytes.GetBytes(16));

        using (var memoryStream = new MemoryStream(data))
        {
            using (var cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Read))
            {
                byte[] decrypted = new byte[data.Length];
                int decryptedByteCount = 0;
                int readCount;
                // Padding never makes the plaintext longer than the ciphertext, so a buffer the
                // size of the input always holds the result. Read keeps returning chunks until it
                // returns 0.
                while ((readCount = cryptoStream.Read(decrypted, decryptedByteCount, decrypted.Length - decryptedByteCount)) > 0)
                    decryptedByteCount += readCount;

                // Trim array if ctyptostream return less - remove compensation 
                if (decryptedByteCount < decrypted.Length)
                {
                    byte[] trimmed = new byte[decryptedByteCount];
                    Buffer.BlockCopy(decrypted, 0, trimmed, 0, decryptedByteCount);
                    return trimmed;
                }

                return decrypted;
            } // 
        } // 
    } // decrypt
    #endregion encryptdata

    // ---------------------------------------------------
    // READ / WRITE TO INI FILE

    public bool ReadIni(string filename)
    {
        bool result = false;
        _opened = false;
        FileName = null;
        try
        {
            string directory = Path.GetDirectoryName(filename);
            // Creating the directory means a missing config folder appears on first run. The read
            // still succeeds only when the file exists.
            if (directory != null && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            if (directory != null && Directory.Exists(directory) && File.Exists(filename))
            {
                string fileContent = File.ReadAllText(filename);
                try
                {
                    // When decryption throws (bad Base64, wrong padding or wrong key), the catch
                    // below decides whether the raw text is accepted as a plain file.
                    if (IsEncrypted)
                    {
                        fileContent = DecryptData(fileContent, PROCKI.decode("<ENCODED_CONFIG_PASSWORD>"));
                    } // IsEncrypted
                }
                catch
                {
                    if (AllowToNotEncrypted)
                    {
                        // The file is read again because fileContent may already hold partly
                        // processed text at this point.
                        fileContent = File.ReadAllText(filename);
                    }
                    else
                    {
                        return false;
                    }
                } // no crypted

                // CRs are removed first so CRLF and LF files split the same way. Empty lines are
                // dropped, and Load skips blank lines anyway.
                string[] lines = fileContent.Replace("\r", "").Split(PROCKI.splitterNewLineN, StringSplitOptions.RemoveEmptyEntries);

                // The store is only emptied after the file has been read and decrypted
                // successfully, so a failed read leaves the previous data in place.
                InitList();
                Clear(); // Clear object before read new file
                Load(lines);
                FileName = filename;
                _opened = true;
                result = true;
            }
        }
        catch
        {
            _opened = false;
            FileName = null;
            result = false;
        }
        return result;
    }

    public bool WriteIni(string filename)
    {
        bool result = false;
        try
        {
            string dataToWrite = SaveToString();

            if (IsEncrypted)
            { 
                dataToWrite = EncryptData(dataToWrite, "<CONFIG_PASSWORD>");
            }

            // The old file is deleted only once the new text is ready, so the new text replaces it
            // completely and a failure before this point leaves it in place.
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            File.WriteAllText(filename, dataToWrite);
            result = true;
        }
        catch
        {
            result = false;
        }
        return result;
    }

    // Convert object to string for storage                        
    private string Convert_To_String(object obj)
    {
        try
        {
            if (obj == null) return "";

            string result = obj.ToString();

            if (obj is Color)
            {
                Color c = (Color)obj;
                // Colour is stored as "A;R;G;B", so opaque red becomes "255;255;0;0".
                result = c.A.ToString() + ";" + c.R.ToString() + ";" + c.G.ToString() + ";" + c.B.ToString();
            }

            if (obj is Font)
            {
                Font f = (Font)obj;
                FontConverter fontConverter = new FontConverter();
                result = fontConverter.ConvertToString(f);
            }

            // Special handling for DateTime?
            if (obj is DateTime? || obj is DateTime)
            {
                if (obj == null)
                {
                    result = "";
                }
                else
                {
                    // The fixed format does not depend on the current culture, so values read back
                    // the same on any machine.
                    result = ((DateTime)obj).ToString("yyyy-MM-dd HH:mm:ss");
                }
            }


            // A value that starts with a NUL character is stored as empty.
            if ((result.Length > 0) && result[0] == '\x00')
            {
                result = "";
            }

            return result;
        }
        catch
        {
            return "";
        }
    }

    // w podanej sekcji szukamy jesli nie znajdziemy to odażamy oldsection
    public string CloneSectionBySectionFragment(string oldSection, string newSection, string machineName)
    {
        // Lookup order is the exact new section, then the exact old section, then the first
        // section whose name contains oldSection. Contains is case-sensitive, and "first" follows
        // the dictionary's enumeration order.
        if (data.ContainsKey(newSection)) return newSection; // sekcja userow istnieje wiec nie modyfikujemy

        if (data.ContainsKey(oldSection)) // sekcja userow istnieje
        {
            if (Clone(oldSection, newSection)) // klonowanie sekcji starszej 
                return newSection; // zocmo clonowali starsza
        }

        // teraz szukamy sekcji która ma w sobie ... nie potrafimy klonować wiec po prostu szykamy sniffujemy teeo
        var keysWithSection = data.Keys.Where(key => key.Contains(oldSection)).ToList(); // te zawieraja sniffa

        if (keysWithSection.Count > 0)
        {
            Clone(keysWithSection[0], newSection);
            return newSection;
        } // wiielu jest zbedny ale 

        // The caller receives the original name, so it keeps working with the shared section.
        return oldSection; // nic nie odnaleziono wiec odsyalmy sektor bez machineName - miało być ale nie ma
    }


    public bool isKeyExists(string section, string key)
    {
        return data.TryGetValue(section, out var dict) && dict.ContainsKey(key);
    }

} // class Ini_files        

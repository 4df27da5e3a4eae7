using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;


/// <summary>
/// Static holder for the INI settings; every read and write goes through one lazily created
/// INI_FILES instance, so all callers share the same file.
/// </summary>
public class Config
{
    /// <summary>
    /// When false, every member returns its default or does nothing and no file is touched.
    /// </summary>
    public static bool UseConfig = true;
    public static string FileName = @"CONFIGS\Config.ini";
    /// <summary>
    /// Fallback names looked up next to the executable when FileName does not exist yet; an empty
    /// string skips that fallback.
    /// </summary>
    public static string ifBadFileName1 = "Config.ini";
    public static string ifBadFileName2 = "Config.ini";

    public static string currentFileName = "";
    public static string profilesSubFolder = @"CONFIGS\PROFILES";
    public static string profilesFileName = @"CONFIGS\profiles.ini";
    public static bool useProfiles = false;
    public static string currentProfileName = "";

    public static INI_FILES ini;

    /// <summary>
    /// Giving all at start the same ini file for reading or writing the same set of values a the same time can cause data to get messed 
    /// </summary>
    static void InitIni()
    {
        if (!UseConfig)
            return;
        // If the profile folders cannot be prepared, profiles are switched off for the rest of the
        // run and the standard file is used.
        if (!prepareProfiles())
            useProfiles = false;
        if (ini == null)
        {
            var name = getFileName();
            // Only the standard name is returned when no profile file exists yet, so the standard
            // file is copied in as the new profile's starting point.
            if (useProfiles && name== getStandardFileName() && !string.IsNullOrEmpty(currentProfileName))
            {
                var newName = PROCKI.addFolderSeparator(PROCKI.addFolderSeparator(INIT.exePathB+profilesSubFolder)+currentProfileName)+Path.GetFileName(FileName);
                // File.Copy without overwrite throws if newName already exists; the exception
                // reaches the caller's catch and ini stays null.
                if (File.Exists(name)) 
                    File.Copy(name,newName);
                currentFileName = newName;
            } else
                currentFileName = name;
            // Encryption flags are taken from the static fields, so Load_config must set them
            // before this runs.
            ini = new INI_FILES(currentFileName, IsEncrypted, AllowToNotEncrypted);
        }
    }

    /// <summary>
    /// Stores the profile name as the whole contents of the profiles file; only its first line is
    /// read back by prepareProfiles.
    /// </summary>
    public static void saveProfileName(string newProfileName)
    {
        File.WriteAllText(INIT.exePathB+profilesFileName,newProfileName);
        currentProfileName = newProfileName;
    }

    /// <summary>
    /// Prepares the Directories for the Profiles.
    /// The Must Be a Profile > Otherwise there is nothing to save
    /// If you do not want Profiles - than make optional
    /// </summary>
    /// <returns>Returns true if Directory exists or it was created</returns>
    public static bool prepareProfiles()
    {
        try
        {
            // Returning true while profiles are off lets InitIni keep useProfiles unchanged.
            if (!useProfiles)
                return true;
            // A name that is already set means the folders were checked on an earlier call.
            if (!string.IsNullOrEmpty(currentProfileName))
                // Already all has been done
                return true;
            if (File.Exists(INIT.exePathB + profilesFileName))
                currentProfileName = File.ReadAllText(INIT.exePathB + profilesFileName).Trim().Replace("\r", "").Split(PROCKI.splitterNewLineN)[0].Trim();
            if (string.IsNullOrEmpty(currentProfileName))
                currentProfileName = "DEFAULT";
            // The name becomes a folder name, so characters invalid in file names are stripped.
            currentProfileName = PROCKI.removeBadCharsFromFileName(currentProfileName);
            return checkProgramSubFolder(profilesSubFolder) && checkProgramSubFolder(PROCKI.addFolderSeparator(profilesSubFolder) + currentProfileName);
         } catch (Exception ex)
        {
            Log.AddException(ex);
            currentProfileName = "DEFAULT";
            return  checkProgramSubFolder(profilesSubFolder) && checkProgramSubFolder(PROCKI.addFolderSeparator(profilesSubFolder)+currentProfileName);
        }
    }

    #region subfunctions
    private static bool checkProgramSubFolder(string folder)
    {
        // The trailing separator is removed so the path is checked and created in one consistent
        // form.
        folder = PROCKI.removeLastFolderSeparator(folder);
        try
        {
            if (!Directory.Exists(INIT.exePathB + folder))
                Directory.CreateDirectory(INIT.exePathB + folder);
            return Directory.Exists(INIT.exePathB + folder);
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            return false;
        }
    }

    private static string getFileName()
    {
        // An unset profile or disabled profiles always mean the standard file.
        if (!useProfiles || string.IsNullOrEmpty(currentProfileName))
            return getStandardFileName();
        else
        if (!string.IsNullOrWhiteSpace(currentProfileName))
        {
            var name = PROCKI.addFolderSeparator(PROCKI.addFolderSeparator(INIT.exePathB + profilesSubFolder) + currentProfileName) + Path.GetFileName(FileName);
            // A profile without its own file yet falls back to the standard file; InitIni then
            // copies that into the profile folder.
            if (File.Exists(name))
                return name;
            return getStandardFileName();
        }
       return getStandardFileName();
    }

    /// <summary>
    /// Unlike getFileName, this creates the profile folder, because the result is used as a write
    /// target.
    /// </summary>
    private static string getNewFileName(string newProfileName)
    {
        if (!useProfiles || string.IsNullOrEmpty(newProfileName))
               return getStandardFileName();
        var folder = PROCKI.removeLastFolderSeparator(PROCKI.addFolderSeparator(INIT.exePathB + profilesSubFolder) + newProfileName);
        var file = Path.GetFileName(FileName);
        var pelnaNazwa = PROCKI.addFolderSeparator(folder) + file;
        if (!Directory.Exists(folder))
            Directory.CreateDirectory(folder);
        if (!Directory.Exists(folder))
            return getStandardFileName();
        return pelnaNazwa;
    }
    private static string getStandardFileName()
    {
        // Creates the CONFIGS folder first so the copy below and later writes have somewhere to
        // go.
        var filename = INIT.exePathB + FileName;
        var folder = Path.GetDirectoryName(filename);
        if (!Directory.Exists(folder))
            Directory.CreateDirectory(folder);
        var orginalName = filename;
        // If the expected file is missing, the first fallback that exists is copied into place;
        // the second is checked only when the first is also missing.
        if (!File.Exists(orginalName) && !string.IsNullOrEmpty(ifBadFileName1))
            orginalName = INIT.exePathB + ifBadFileName1;
        if (!File.Exists(orginalName) && !string.IsNullOrEmpty(ifBadFileName2))
            orginalName = INIT.exePathB + ifBadFileName2;
        if (File.Exists(orginalName) && orginalName!=filename)
            File.Copy(orginalName, filename);
        return filename;
    }
    #endregion
    /// <summary>
    /// Loads the config from the current FileName.
    /// </summary>
    public static void Load_config(bool force_reload,bool _IsEncrypted,bool _AllowToNotEncrypted)
    {
        if (!UseConfig)
            return;
        try
        {
            // Disposing and clearing ini makes InitIni open the file again with the new flags.
            if (force_reload && ini != null)
            {
                ini.Dispose();
                ini = null;
            }
            IsEncrypted = _IsEncrypted;
            AllowToNotEncrypted = _AllowToNotEncrypted;
            InitIni();
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    public static void saveAsNewProfile(string newProfileName, bool withChangeToNew)
    {
        if (!UseConfig)
            return;
        try
        {
            // Saving under the current profile name does nothing.
            if (newProfileName != currentProfileName)
            {
                // The current settings are flushed to their own file first, then the same
                // in-memory values are written to the new profile's file.
                WriteConfig();
                var newName = getNewFileName(newProfileName);
                // Ordinal case-insensitive match on Windows paths; if the new name resolves to the
                // current file, nothing is written or switched.
                if (!newName.Equals(currentFileName, StringComparison.OrdinalIgnoreCase))
                {
                    WriteConfigAs(newName);
                    // Without withChangeToNew the copy is made, but the running instance keeps
                    // reading and writing the old profile; with it, the config is reopened on the
                    // new profile's file.
                    if (withChangeToNew)
                    {
                        currentProfileName = newProfileName;
                        saveProfileName(newProfileName);
                        Load_config(true, IsEncrypted, AllowToNotEncrypted);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }



    /// <summary>
    /// Writes the config to file
    /// </summary>
    public static void WriteConfig()
    {
        if (!UseConfig)
            return;
        try
        {
            InitIni();
            ini.WriteIni(currentFileName);
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }



    public static void WriteConfigAs(string newFileName)
    {
        if (!UseConfig)
            return;
        try
        {
            InitIni();
            ini.WriteIni(newFileName);
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }
    /// <summary>
    /// Reads a Boolean value from the config file in the INI format.
    /// </summary>
    /// <param name="Section">
    /// The name of the Section in the config file including the brackets [].
    /// </param>
    /// <param name="Key"></param>
    /// <param name="valueIfNull"></param>
    /// <returns></returns>
    public static bool ReadBoolValue(string Section, string Key, bool valueIfNull)
    {
        if (!UseConfig)
            return valueIfNull;
        try
        {
            bool result = valueIfNull;
            // The passed default is kept when the stored text does not parse.
            PROCKI.setBool(ReadValue(Section, Key), ref result,true);
            return result;
        }
        catch { }
        return valueIfNull;
    }

    public static Font ReadFontValue(string Section, string Key, Font valueIfNull)
    {
        if (!UseConfig)
            return valueIfNull;
        try
        {
            FontConverter fc = new FontConverter();
            // The stored font text uses a dot decimal separator and is converted to the current
            // culture's separator before parsing.
            Font obj = fc.ConvertFromString(PROCKI.ConvDotToDecimalSep(ReadValue(Section, Key))) as Font;
            // The size is truncated to whole points, e.g. 9.75 becomes 9.
            return new Font(obj.FontFamily, (int)obj.Size,obj.Style);
        }
        catch { }
        return valueIfNull;
    }

    public static Color ReadColorValue(string Section, string Key, Color valueIfNull)
    {
        if (!UseConfig)
            return valueIfNull;
        try
        {
            // Colours are stored as "A;R;G;B" or "R;G;B"; the three-part form is fully opaque,
            // e.g. "10;20;30" gives alpha 255.
            string[] kolory = ReadValue(Section, Key).Split(PROCKI.splitterSrednik, StringSplitOptions.RemoveEmptyEntries);
            string a, r, g, b;
            if (kolory.Length > 3)
            {
                a = kolory[0];
                r = kolory[1];
                g= kolory[2];
                b = kolory[3];
            }
            else if (kolory.Length > 2)
            {
                a = "255";
                r = kolory[0];
                g = kolory[1];
                b = kolory[2];
            }
            else return valueIfNull;
            int ai, ri, gi, bi;
            // Color.FromArgb throws for parts outside 0..255, and the catch then returns the
            // default.
            if (int.TryParse(a, out ai) && int.TryParse(r, out ri) && int.TryParse(g, out gi) && int.TryParse(b, out bi))
                return Color.FromArgb(ai,ri, gi, bi);
            return valueIfNull;
        }
        catch { }
        return valueIfNull;
    }

    /// <summary>
    /// Reads an Int value from the config file in the INI format.
    /// </summary>
    /// <param name="Section">
    /// The name of the Section in the config file including the brackets [].
    /// </param>
    /// <param name="Key"></param>
    /// <param name="valueIfNull"></param>
    /// <returns></returns>
    public static int ReadIntValue(string Section, string Key, int valueIfNull)
    {
        if (!UseConfig)
            return valueIfNull;
        try
        {
            int result=valueIfNull;
            PROCKI.setInt(ReadValue(Section, Key), ref result,true);
            return result;
        }
        catch { }
        return valueIfNull;
    }

    /// <summary>
    /// Reads a DateTime value from the config file in the INI format.
    /// </summary>
    /// <param name="Section">
    /// The name of the Section in the config file including the brackets [].
    /// </param>
    /// <param name="Key"></param>
    /// <returns></returns>
    public static DateTime? ReadDateTimeValue(string Section, string Key)
    {
        if (!UseConfig)
            return null;
        try
        {
            string datetime = ReadValue(Section, Key);
            if (!string.IsNullOrEmpty(datetime))
            {
                DateTime result = DateTime.MinValue;
                // Only the fixed pattern "yyyy-MM-dd HH:mm:ss" is accepted, e.g. "2020-01-31
                // 14:05:00".
                if (PROCKI.setDateTime(datetime, ref result,true,"yyyy-MM-dd HH:mm:ss"))
                    return result;
                return null;
            }
        }
        catch { }
        return null;
    }

    public static DateTime? ReadDateTimeValue(string Section, string Key, DateTime? valueIfNull)
    {
        if (!UseConfig)
            return valueIfNull;
        try
        {
            string datetime = ReadValue(Section, Key);
            if (!string.IsNullOrEmpty(datetime))
            {
                DateTime result = DateTime.MinValue;
                if (PROCKI.setDateTime(datetime, ref result,true, "yyyy-MM-dd HH:mm:ss"))
                    return result;
               return valueIfNull;
            }
        }
        catch { }
        return valueIfNull;
    }

    /// <summary>
    /// Reads a Double value from the config file in the INI format.
    /// </summary>
    /// <param name="Section">
    /// The name of the Section in the config file including the brackets [].
    /// </param>
    /// <param name="Key"></param>
    /// <param name="valueIfNull"></param>
    /// <returns></returns>
    public static double ReadDoubleValue(string Section, string Key, double valueIfNull)
    {
        if (!UseConfig)
            return valueIfNull;
        try
        {
            double result=valueIfNull;
            PROCKI.setDouble(ReadValue(Section, Key), ref result,true);
            return result;
        }
        catch { }
        return valueIfNull;
    }

    /// <summary>
    /// Reads Value as a String from the config file in the INI format.
    /// </summary>
    /// <param name="Section">
    /// The name of the Section in the config file including the brackets [].
    /// </param>
    /// <returns>
    /// </returns>
    public static string LastSection = "";
    public static bool IsEncrypted = false;
    public static bool AllowToNotEncrypted = true;
    
    public static string ReadValue(string Section, string Key)
    {
        if (!UseConfig)
            return "";
        try
        {
            InitIni();
            // LastSection is remembered so the overloads that take only a Key use the section
            // touched last by any read or write.
            LastSection = Section;
            return ini.ReadValue(Section, Key,"");
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
        return "";
    }

    public static string ReadValue(string Section, string Key, string valueIfNull)
    {
        string result = ReadValue(Section, Key);
        if (string.IsNullOrEmpty(result))
            result = valueIfNull;
        return result;
    }

    public static string ReadMultiLineValue(string Section, string Key,string valueIfNull)
    {
        string result = ReadValue(Section, Key);
        if (string.IsNullOrEmpty(result))
            result = valueIfNull;
        // Multi-line values are stored escaped on one line and expanded back into control
        // characters here.
        return PROCKI.StringToNonPrintingChars(result);
    }

    public static string ReadMultiLineValue(string Section, string Key)
    {
        return PROCKI.StringToNonPrintingChars(ReadValue(Section, Key));
    }

    public static string ReadValue(string Key)
    {
        if (!UseConfig)
            return "";
        return ReadValue(LastSection, Key);
    }

    public static string ReadEncryptedValue(string Section, string Key, string ifNull= "")
    {
        if (!UseConfig)
            return "";
        try
        {
            string enc = ReadValue(Section, Key,"");
            // An empty stored value returns ifNull without decoding.
            if (!string.IsNullOrEmpty(enc))
                return PROCKI.StringToNonPrintingChars(PROCKI.decode(enc));
            return ifNull;
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
            return ifNull;
        }
    }
    public static string ReadEncryptedValue(string Key)
    {
        if (!UseConfig)
            return "";
        return ReadEncryptedValue(LastSection, Key, "");
    }

    public static void WriteEncryptedValue(string Section, string Key, System.Object Value)
    {
        if (!UseConfig)
            return;
        // Inverse of ReadEncryptedValue: control characters are escaped first, then encoded.
        WriteValue(Section, Key, PROCKI.encode(PROCKI.StringFromNonPrintingChars(Value.ToString())));
    }
    public static void WriteEncryptedValue(string Key, System.Object Value)
    {
        if (!UseConfig)
            return;
        WriteEncryptedValue(LastSection,Key,Value);
    }

    public static bool RemoveValue(string Section, string Key)
    {
        if (!UseConfig)
            return false;
        InitIni();
        return ini.RemoveValue(Section, Key);
    }

    public static int RemoveSimilarValues(string Section, string Keys)
    {
        if (!UseConfig)
            return -1;
        InitIni();
        return ini.RemoveSimilarValues(Section,Keys);
    }

    /// <summary>
    /// Writes Value as a String to the config file in the INI format.
    /// </summary>
    /// <param name="Section">
    /// The name of the Section in the config file including the brackets [].
    /// </param>
    /// <param name="Key"></param>
    /// <param name="Value"></param>
    public static void WriteValue(string Section, string Key, System.Object Value)
    {
        if (!UseConfig)            
            return;
        try
        {
            InitIni();
            LastSection = Section;
            ini.WriteValue(Section, Key, Value);
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }
    public static void WriteValue(string Key, System.Object Value)
    {
        if (!UseConfig)
            return;
        WriteValue(LastSection, Key, Value);
    }

    public static void WriteMultiLineValue(string Section, string Key, string Value)
    {
        WriteValue(Section, Key, PROCKI.StringFromNonPrintingChars(Value));
    }

    /// <summary>
    /// clone section WITHOUT send
    /// </summary>
    /// <param name="oldSection">Section to copy</param>
    /// <param name="newSection">Section to paste</param>
    /// <returns>pasted section name</returns>
    public static string CloneSection(string oldSection, string newSection)
    {
        // If the clone fails or ini is not loaded, the original section name is returned, so
        // callers keep reading the source section.
        if (ini != null && ini.Clone(oldSection, newSection))
            return newSection;
        return oldSection;
    }

    /// <summary>
    /// Read WITHOUT send
    /// clone section to section with machine name and username
    /// </summary>
    /// <param name="oldSection">Section to copy</param>
    /// <returns>pasted section name</returns>
    public static string CloneSectionToMachineName(string oldSection)
    {
        if (ini != null)
        {
            var newSection = AddMachineToSection(oldSection);
            return CloneSection(oldSection, newSection);
        }
        else
            return oldSection;
    }

    /// <summary>
    /// Read WITHOUT send
    /// clone section to section with machine name and username or from different section with this machine name and different username
    /// </summary>
    /// <param name="oldSection">Section to copy</param>
    /// <returns>pasted section name</returns>
    public static string CloneSectionToMachineNameFromOtherMachineOrSection(string oldSection)
    {
        var pasted = CloneSectionToMachineName(oldSection);
        // An unchanged name means the direct clone failed, so it tries a section from this machine
        // under another user.
        if (pasted.Equals(oldSection, StringComparison.OrdinalIgnoreCase))
        {
            if (ini != null)
            {
                var newSection = AddMachineToSection(oldSection);
                return ini.CloneSectionBySectionFragment(oldSection, newSection, Environment.MachineName);
            }
            else
                return oldSection;
        }
        return pasted;
    }

    /// <summary>
    /// adds to value sectrion machinename and os username if bool useMultiUserConfig is set on true otherwise it returns only v
    /// </summary>
    /// <param name="v"></param>
    /// <returns></returns>
    public static string AddMachineToSection(string v)
    {
        if (INIT.useMultiUserConfig)
        {
            var pref = Environment.MachineName + "_" + Environment.UserName;
            // The prefix is added only once; a section that already contains it is returned as is.
            if (v.IndexOf(pref) < 0)
                return pref + "_" + v;
        }
        return v;
    } 

    /// <summary>
    /// adds to value sectrion machinename and os username if bool useMultiUserConfig is set on true otherwise it returns only v
    /// </summary>
    /// <param name="v"></param>
    /// <returns></returns>
    public static string machine(string v)
    {
        return AddMachineToSection(v);
    }

    /// <summary>
    /// Removes machine/user name from section
    /// </summary>
    /// <param name="PREFIX"></param>
    /// <returns></returns>
    public static string removeMachineName(string PREFIX, bool niceName = true)
    {
        // Every "_" is turned into a space when niceName is true, including those inside the
        // section's own name.
        var r = PREFIX.Replace(Environment.MachineName + "_" + Environment.UserName, "");
        if (niceName) r = r.Replace("_", " ");
        return r;
    }
}

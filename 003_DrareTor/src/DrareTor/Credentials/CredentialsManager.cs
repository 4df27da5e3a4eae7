/*
 * Keeps a list of credentials plus one web-admin credential, stored as a single string in the
 * Config section "OnvifCredentials". That string is either PROCKI-encoded behind a "STD|" prefix
 * or AES-encrypted behind an "EXT|" prefix, using the SHA-256 hash of a vault password as the key.
 * LOAD fills rawCredentialsData and the vault flag. TryDecode only tests a password or format,
 * while DecodeToItems fills Items; checkDataOnDemand and allowToEdit ask for the password through
 * FormLogin when needed. Every write goes through SAVE, which chooses the encoding from
 * vaultEnabled, so vaultEnabled, havePassword and hashedPass must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using LANG;
using DrareTor.PASS;

namespace DrareTor.Credentials
{
    public class CredentialsManager
    {
        public List<Credential> Items { get; set; } = new();
        public wwwCredential wwwAdmin = new();

        /// <summary>
        /// Used both as the Config section for the stored data and as the Lang section for message
        /// texts.
        /// </summary>
        const string sect = "OnvifCredentials";

        /// <summary>
        /// In-memory copy of the stored vault flag, refreshed by loadVault on each LOAD and written
        /// back only by saveVault.
        /// </summary>
        private bool vaultEnabled = false;
        /// <summary>
        /// havePassword and hashedPass travel together: the hash is the 32-byte AES key, and SAVE
        /// refuses to write encrypted data while havePassword is false.
        /// </summary>
        private bool havePassword = false;
        private byte[] hashedPass = Array.Empty<byte>();
        /// <summary>
        /// Once set by aborting the login with "do not check again", checkDataOnDemand returns
        /// false at once until Logout or ForceDisableVault clears it.
        /// </summary>
        public bool globalDoNotCheckAgain = false;

        /// <summary>
        /// The last raw string read or written, prefix included; password checks in allowToEdit run
        /// against this copy, so SAVE updates it.
        /// </summary>
        private string rawCredentialsData = "";
        /// <summary>
        /// Sticky: set when the data will not decode in standard mode, and cleared only by
        /// ForceDisableVault.
        /// </summary>
        private bool consistencyError = false;

        private bool stateInitialized = false;
        //State Display

        private bool messagesWasShowed = false;
        private string totalMessages = "";



        public bool IsVaultOn => vaultEnabled;
        public bool IsUnlocked => havePassword;


        /// <summary>
        /// Looks up a localized text for key, with msg as the fallback, shows it as a warning and
        /// also appends it to totalMessages. Public entry points reset totalMessages, so it
        /// collects only the messages of the current operation.
        /// </summary>
        private void Show(string key, string msg)
        {
            messagesWasShowed = true;
            msg = Lang.getText(sect, key, msg);
            totalMessages = totalMessages + msg + "\r\n";
            MessageBox.ShowWarning(msg);
            Log.Add("CredentialsManager.Show(" + key + "," + msg);
        }

        #region kryptografia
        /// <summary>
        /// A non-empty string is classified only by its prefix, so data without "EXT|" counts as
        /// STANDARD even when the vault is on. Only empty data falls back to the vault flag.
        /// </summary>
        private DataMode GetDataMode(string raw, bool vaultEnabled)
        {
            if (!string.IsNullOrEmpty(raw))
            {
                if (raw.StartsWith("EXT|"))
                    return DataMode.EXTENDED;

                return DataMode.STANDARD;
            }
            // Puste dane, decydujemy po stanie
            return vaultEnabled ? DataMode.EXTENDED : DataMode.STANDARD;
        }

        private string RemovePrefix(string input, string prefix)
        {
            if (input.StartsWith(prefix))
                return input.Substring(prefix.Length);

            return input;
        }

        /// <summary>
        /// SHA-256 always yields 32 bytes, which is exactly the AES-256 key length that Encrypt and
        /// Decrypt demand.
        /// </summary>
        private byte[] HashPass(string pass)
        {
            using var sha = SHA256.Create();
            return sha.ComputeHash(Encoding.UTF8.GetBytes(pass));
        }

        /// <summary>
        /// Reloads when nothing has been loaded yet or the cached data is empty. Encrypted data, or
        /// empty data with the vault on, reports Secured; standard data with the vault off reports
        /// Open. Standard data while the flag says the vault is on also reports Secured.
        /// </summary>
        public VaultState GetVaultState()
        {
            if (!stateInitialized || string.IsNullOrEmpty(rawCredentialsData))
            {
                rawCredentialsData = LOAD();
            }

            if (consistencyError)
                return VaultState.Error;

            if (GetDataMode(rawCredentialsData, vaultEnabled) == DataMode.EXTENDED)
                return VaultState.Secured;

            if (!vaultEnabled)
                return VaultState.Open;

            return VaultState.Secured;
        }

        /// <summary>
        /// Unlike TryDecode, this replaces Items and wwwAdmin when reloadItems is true. It uses the
        /// key passed in rather than a password, and any exception yields false.
        /// </summary>
        private bool DecodeToItems(string raw, bool reloadItems, byte[] hashed)
        {
            try
            {
                DataMode mode = GetDataMode(raw, vaultEnabled);
                string json = "";

                if (mode == DataMode.STANDARD)
                {
                    json = PROCKI.decode(RemovePrefix(raw, "STD|"));
                }
                else if (mode == DataMode.EXTENDED)
                {
                    string encrypted = RemovePrefix(raw, "EXT|");
                    json = Decrypt(encrypted, hashed);
                }
                else
                    return false;

                if (String.IsNullOrEmpty(json))
                    return false;

                json = json.Trim();
                if (String.IsNullOrEmpty(json))
                    return false;

                // The first character picks the format: an object is a full CredentialsStore,
                // while an array is a bare credential list without a web-admin entry.
                switch (json[0])
                {
                    case '{': // nowy format CredentialsStore
                        var store = JsonSerializer.Deserialize<CredentialsStore>(json);
                        if (store == null || store.Items == null)
                            return false;

                        if (reloadItems)
                        {
                            Items = store.Items;
                            // A store without a web-admin entry gets an empty one, so wwwAdmin is
                            // never left null here.
                            wwwAdmin = store.WwwAdmin ?? new wwwCredential();
                            // Names are repaired before IDs are assigned; EnumIDs numbers the
                            // items 0, 1, 2… in list order.
                            EnsureDisplayedNames();
                            EnumIDs();
                        }
                        return true;

                    case '[':
                        var list = JsonSerializer.Deserialize<List<Credential>>(json);
                        if (list == null)
                            return false;

                        if (reloadItems)
                        {
                            Items = list;
                            wwwAdmin = new wwwCredential();
                            EnsureDisplayedNames();
                            EnumIDs();
                        }
                        // A bare list is written back at once, so the stored data becomes the
                        // object format. SAVE encodes according to the current vault state.
                        SAVE();
                        return true;

                    default:
                        return false;
                }


            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Produces Base64 of the 16-byte random IV followed by the ciphertext, using the Aes
        /// defaults. For example, 20 bytes of JSON pad to 32 bytes of ciphertext, giving 48 bytes
        /// and 64 Base64 characters. A wrong key length or any error returns an empty string.
        /// </summary>
        private string Encrypt(string plainText, byte[] hashed)
        {
            if (hashed == null || hashed.Length != 32)
                return "";

            try
            {
                using var aes = Aes.Create();
                aes.Key = hashed;
                aes.GenerateIV();

                using var enc = aes.CreateEncryptor(aes.Key, aes.IV);
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                byte[] encrypted = enc.TransformFinalBlock(data, 0, data.Length);

                return Convert.ToBase64String(aes.IV.Concat(encrypted).ToArray());
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Reverses Encrypt: the first 16 bytes are taken as the IV and the rest as ciphertext. A
        /// wrong key usually fails the padding check and comes back as an empty string rather than
        /// an exception.
        /// </summary>
        private string Decrypt(string encryptedText, byte[] hashed)
        {
            if (hashed == null || hashed.Length != 32)
                return "";

            try
            {
                byte[] bytes = Convert.FromBase64String(encryptedText);

                using var aes = Aes.Create();
                aes.Key = hashed;

                byte[] iv = bytes.Take(16).ToArray();
                byte[] data = bytes.Skip(16).ToArray();

                using var dec = aes.CreateDecryptor(aes.Key, iv);
                byte[] decrypted = dec.TransformFinalBlock(data, 0, data.Length);

                return Encoding.UTF8.GetString(decrypted);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Checks whether raw decodes to valid JSON in the given mode without touching any state.
        /// Standard mode accepts the data with or without the "STD|" prefix, while extended mode
        /// requires "EXT|" and hashes pass itself.
        /// </summary>
        private bool TryDecode(string raw, DataMode mode, string pass = "")
        {
            try
            {
                if (String.IsNullOrEmpty(raw))
                    return false;

                string json = "";

                if (mode == DataMode.STANDARD)
                {
                    json = PROCKI.decode(raw.StartsWith("STD|") ? RemovePrefix(raw, "STD|") : raw);
                }
                else if (mode == DataMode.EXTENDED)
                {
                    if (!raw.StartsWith("EXT|"))
                        return false;

                    string encrypted = RemovePrefix(raw, "EXT|");
                    json = Decrypt(encrypted, HashPass(pass));
                }
                else
                    return false;

                if (String.IsNullOrEmpty(json))
                    return false;

                json = json.Trim();
                if (String.IsNullOrEmpty(json))
                    return false;

                switch (json[0])
                {
                    case '{':
                        var store = JsonSerializer.Deserialize<CredentialsStore>(json);
                        return store != null;

                    case '[':
                        var list = JsonSerializer.Deserialize<List<Credential>>(json);
                        return list != null;

                    default:
                        return false;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Requires allowToEdit first, so the old password has to be given before a new one is
        /// accepted. The data is then re-encrypted under the new key by SAVE.
        /// </summary>
        internal bool ChangeVaultPassword()
        {
            Log.Add("CredentialsManager.ChangeVaultPassword()");
            messagesWasShowed = false;
            totalMessages = "";
            if (!allowToEdit())
                return false;


            if (!vaultEnabled)
            {
                Show("VaultNotEnabled", "Vault is not enabled.");
                return false;
            }

            FormNewPass form = new FormNewPass();
            if (form.ShowDialog() == DialogResult.Abort)
                return false;

            string newPass = form.NewPass;
            if (String.IsNullOrEmpty(newPass))
            {
                Show("PasswordEmpty", "Password cannot be empty.");
                return false;
            }

            // Set before SAVE because SAVE encrypts with whatever hashedPass holds at that moment.
            hashedPass = HashPass(newPass);
            havePassword = true;

            if (!SAVE())
            {
                Show("SaveDataError", "Error saving data.");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Without a password, this defers to checkDataOnDemand, which may ask for the password and
        /// load Items. It then allows editing only if the vault is off or a password was obtained,
        /// so an enabled vault with no stored data yields false. With a password already held and
        /// the vault on, the user must type it again.
        /// </summary>
        public bool allowToEdit()
        {
            Log.Add("CredentialsManager.allowToEdit()");
            messagesWasShowed = false;
            totalMessages = "";
            if (!havePassword)
            {
                if (!checkDataOnDemand(true))
                    return false;

                if (!vaultEnabled)
                    return true;

                if (havePassword)
                    return true;
                else
                    return false;
            }

            //jeżeli nie ma trezora, zawsze można edytować
            if (!vaultEnabled)
                return true;


            // Three attempts; an empty entry uses up an attempt without any message.
            int triesLogin = 3;
            while (triesLogin-- > 0)
            {

                FormLogin form = new FormLogin(true);
                if (form.ShowDialog() == DialogResult.Abort)
                    return false;

                string pass = form.NewPass;
                if (String.IsNullOrEmpty(pass))
                    continue;

                // The typed password is checked against the cached raw data rather than the
                // in-memory key, so a wrong password clears the key that was held before.
                if (TryDecode(rawCredentialsData, DataMode.EXTENDED, pass))
                {
                    hashedPass = HashPass(pass);
                    havePassword = true;
                    return true;
                }
                else
                {
                    Show("InvalidPassword", "Invalid password.");
                    hashedPass = Array.Empty<byte>();
                    havePassword = false;
                }
            }

            Show("PasswordOrDataError", "Incorrect password or corrupted data.");
            return false;
        }

        #endregion

        #region zarządzanie plikiem


        public void loadVault()
        {
            // The flag counts as on only when the stored value equals this exact marker; a missing
            // value reads as "" and leaves the vault off.
            vaultEnabled = Config.ReadEncryptedValue(sect, "v45", "") == "sajonara";
        }
        public void saveVault()
        {
            if (vaultEnabled)
                Config.WriteEncryptedValue(sect, "v45", "sajonara");
            else
                Config.WriteEncryptedValue(sect, "v45", "narasajo");
        }

        /// <summary>
        /// Only reads: it refreshes vaultEnabled and marks the state as loaded, but leaves decoding
        /// to the caller.
        /// </summary>
        public string LOAD()
        {
            Log.Add("CredentialsManager.LOAD()");
            loadVault();
            string json = Config.ReadMultiLineValue(sect, "credentials");
            stateInitialized = true;
            return json;
        }


        /// <summary>
        /// Returns true when there is nothing stored or Items is already filled, so after a
        /// successful load it does not decode again until Logout empties Items. Otherwise it
        /// decodes standard data directly, uses the held key, or asks for the password up to three
        /// times.
        /// </summary>
        public bool checkDataOnDemand(bool hideDoNotCheck = false)
        {
            Log.Add($"CredentialsManager.checkDataOnDemand({hideDoNotCheck})");
            messagesWasShowed = false;
            totalMessages = "";
            if (consistencyError)
                return false;

            if (globalDoNotCheckAgain)
                return false;

            if (String.IsNullOrEmpty(rawCredentialsData))
                rawCredentialsData = LOAD();

            if (String.IsNullOrEmpty(rawCredentialsData))
                return true;

            if (Items != null && Items.Count > 0)
                return true;

            // With the vault off, data that fails standard decoding is treated as a consistency
            // error. From then on every call returns false until ForceDisableVault runs.
            if (!vaultEnabled) // jesli trezora nie ma, dane są STD
            {
                if (!TryDecode(rawCredentialsData, DataMode.STANDARD))
                {
                    consistencyError = true;
                    Show("DataMayBeEncrypted", "Data may be encrypted by the vault.");
                    return false;
                }
                return DecodeToItems(rawCredentialsData, true, Array.Empty<byte>());
            }


            if (havePassword)
                return ((Items != null && Items.Count > 0) || DecodeToItems(rawCredentialsData, true, hashedPass));

            int tries = 3;
            while (tries-- > 0)
            {
                FormLogin form = new FormLogin(hideDoNotCheck);
                if (form.ShowDialog() == DialogResult.Abort)
                {
                    // Only an aborted dialog can set the global skip flag; a wrong password never
                    // does.
                    if (form.DoNotCheckAgain)
                        globalDoNotCheckAgain = true;

                    return false;
                }

                string pass = form.NewPass;
                if (String.IsNullOrEmpty(pass))
                    continue;

                if (TryDecode(rawCredentialsData, DataMode.EXTENDED, pass))
                {
                    havePassword = true;
                    hashedPass = HashPass(pass);
                    return DecodeToItems(rawCredentialsData, true, hashedPass);
                }

                Show("InvalidPassword", "Invalid password.");
            }

            Show("PasswordOrDataError", "Incorrect password or corrupted data.");
            return false;
        }

        /// <summary>
        /// Turns the vault on. The current data is loaded first so that it can be re-saved
        /// encrypted instead of being lost.
        /// </summary>
        public bool ustawSejf()
        {
            Log.Add("CredentialsManager.ustawSejf()");
            messagesWasShowed = false;
            totalMessages = "";
            if (!checkDataOnDemand())
                return false;

            if (vaultEnabled)
                return true;

            FormNewPass form = new FormNewPass();
            if (form.ShowDialog() == DialogResult.Abort)
                return false;

            string pass = form.NewPass;
            if (String.IsNullOrEmpty(pass))
            {
                Show("PasswordEmpty", "Password cannot be empty.");
                return false;
            }

            hashedPass = HashPass(pass);
            havePassword = true;

            // The flag is raised before SAVE so that SAVE takes the encrypted branch. It is
            // persisted by saveVault only after the data was written.
            vaultEnabled = true;
            if (!SAVE())
            {

                Show("SaveDataError", "Error saving data.");
                return false;
            }
            saveVault();

            return true;
        }

        /// <summary>
        /// Turns the vault off. It needs the password first so Items holds the decrypted data, then
        /// rewrites that data in standard form before storing the flag and dropping the key.
        /// </summary>
        public bool usunSejf()
        {
            Log.Add("CredentialsManager.usunSejf()");
            messagesWasShowed = false;
            totalMessages = "";
            if (!vaultEnabled)
                return true;

            if (!allowToEdit())
                return false;

            if (Items == null)
                return false;

            vaultEnabled = false;
            if (!SAVE())
            {
                Show("SaveDataError", "Error saving data.");
                return false;
            }

            saveVault();
            hashedPass=Array.Empty<byte>();
            havePassword = false;
            return true;
        }

        /// <summary>
        /// Emptying Items makes the next checkDataOnDemand decode again and ask for the password.
        /// The cached raw data and wwwAdmin are kept.
        /// </summary>
        public void Logout()
        {
            havePassword = false;
            hashedPass = Array.Empty<byte>();
            if (Items != null)
                Items.Clear();
            globalDoNotCheckAgain = false;
            Log.Add("CredentialsManager.Logout()");
        }



        #endregion

        public CredentialsManager()
        {
        }

        #region operacje na danych

        /// <summary>
        /// IDs are list positions, reassigned on every load and SAVE, so an ID stays valid only
        /// while the list order is unchanged.
        /// </summary>
        public void EnumIDs()
        {
            int nextID = 0;
            foreach (var c in Items)
                c.ID = nextID++;

        }

        public string NormalizeName(string name)
        {
            return (name ?? "").Trim();
        }

        /// <summary>
        /// For example, " aa-bb-cc-dd-ee-ff" becomes "AA:BB:CC:DD:EE:FF"; whether that form is
        /// accepted is decided by FastLanScanner.MACisValid.
        /// </summary>
        public string NormalizeMac(string mac)
        {
            return (mac ?? "").ToUpper().Replace("-", ":").Trim();
        }


        public Credential FindByID(int id)
        {
            return Items.FirstOrDefault(c => c.ID == id);
        }

        /// <summary>
        /// Case-insensitive name match that skips the credential with currentId, so a credential is
        /// not reported as a duplicate of itself.
        /// </summary>
        public Credential FindByDisplayedNameWithoutCurrent(string displayedName, int currentId)
        {
            displayedName = NormalizeName(displayedName);

            return Items.FirstOrDefault(c =>
                c.ID != currentId &&
                c.DisplayedName.Equals(displayedName, StringComparison.OrdinalIgnoreCase));
        }

        public Credential FindByMAC(string mac)
        {
            mac = NormalizeMac(mac);
            if (!FastLanScanner.MACisValid(mac))
                return null;

            return Items.FirstOrDefault(c =>
                c.Macs.Any(m => m.Equals(mac, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// The user name is compared case-insensitively, but the password must match exactly.
        /// </summary>
        public Credential GetByUserPass(string user, string pass)
        {
            return Items.FirstOrDefault(c =>
                c.User.Equals(user, StringComparison.OrdinalIgnoreCase) && c.Pass == pass);
        }

        public Credential GetByDisplayedName(string displayedName)
        {
            displayedName = NormalizeName(displayedName);

            return Items.FirstOrDefault(c =>
                c.DisplayedName.Equals(displayedName, StringComparison.OrdinalIgnoreCase));
        }

        public bool AlreadyExists(string displayedName)
        {
            return GetByDisplayedName(displayedName) != null;
        }

        /// <summary>
        /// Rejects blank or case-insensitively duplicate names. A single MAC that is invalid is
        /// dropped, but the credential is still added. In multi-MAC mode the text is split on
        /// newlines and commas, each valid MAC is assigned, and nothing is saved here, so the new
        /// item stays in memory until the next SAVE.
        /// </summary>
        public bool Add(string displayedName, string user, string pass, string mac, bool macIsMultimac = false)
        {
            Log.Add("CredentialsManager.Add(" + displayedName + ")");
            try
            {
                displayedName = NormalizeName(displayedName);
                if (string.IsNullOrWhiteSpace(displayedName))
                    return false;

                if (AlreadyExists(displayedName))
                    return false;

                bool canWrite = false;
                // Any MAC text of five characters or fewer is treated as absent.
                bool macExists = !string.IsNullOrEmpty(mac) && mac.Length > 5;
                if (macExists && !macIsMultimac)
                {
                    mac = NormalizeMac(mac);
                    if (!FastLanScanner.MACisValid(mac))
                    {
                        mac = "";
                        macExists = false;
                    }
                    else
                        canWrite = true;
                }

                var cred = new Credential
                {
                    DisplayedName = displayedName,
                    User = user ?? "",
                    Pass = pass ?? ""
                };

                if (canWrite)
                    AssignMac(cred, mac);
                else if (macIsMultimac && macExists)
                {
                    foreach (var m in mac.Replace("\r", "")
                                           .Split(new[] { '\n', ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string norm = NormalizeMac(m);
                        if (FastLanScanner.MACisValid(norm))
                            AssignMac(cred, norm);
                    }
                }

                Items.Add(cred);

                if (!macIsMultimac)
                    SAVE();

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// An empty displayName keeps the old name, while user and pass are always overwritten. A
        /// valid MAC is added to the existing ones without removing any. The new name is not
        /// checked for duplicates here.
        /// </summary>
        public void UpdateByID(int id, string displayName, string user, string pass, string mac)
        {
            Log.Add($"CredentialsManager.UpdateByID({id},{displayName})");
            var cred = FindByID(id);
            if (cred == null) return;

            if (!string.IsNullOrEmpty(displayName))
                cred.DisplayedName = displayName;

            cred.User = user;
            cred.Pass = pass;
            mac = NormalizeMac(mac);
            if (FastLanScanner.MACisValid(mac))
                AssignMac(cred, mac);

            SAVE();
        }

        /// <summary>
        /// Keeps each MAC on at most one credential. Assigning "AA:BB:CC:DD:EE:FF" to B removes it
        /// from A first. A MAC the target already has is left alone.
        /// </summary>
        private void AssignMac(Credential target, string mac)
        {
            if (!FastLanScanner.MACisValid(mac)) return;

            if (target.Macs.Any(m => m.Equals(mac, StringComparison.OrdinalIgnoreCase)))
                return;

            foreach (var c in Items)
                if (c != target)
                    c.Macs.RemoveAll(m => m.Equals(mac, StringComparison.OrdinalIgnoreCase));

            target.Macs.Add(mac);
        }


        /// <summary>
        /// Puts the credential owning the given MAC first and selects it, then lists all others
        /// sorted by DisplayedName. When no MAC matches, nothing is selected.
        /// </summary>
        public bool FillComboBox(ComboBox comboBox, string mac)
        {
            try
            {
                comboBox.Items.Clear();

                if (Items == null || Items.Count == 0)
                    return true;

                mac = NormalizeMac(mac);

                Credential first = null;

                if (FastLanScanner.MACisValid(mac))
                {
                    first = Items.FirstOrDefault(c =>
                        c.Macs.Any(m => m.Equals(mac, StringComparison.OrdinalIgnoreCase)));

                    if (first != null)
                        comboBox.Items.Add(first);
                }

                foreach (var c in Items.OrderBy(x => x.DisplayedName))
                    if (first == null || c != first)
                        comboBox.Items.Add(c);

                if (first != null)
                    comboBox.SelectedIndex = 0;

                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Renumbers IDs, then serializes Items and wwwAdmin together. With the vault on but no
        /// key, it returns false without writing anything. The stored string and rawCredentialsData
        /// are replaced together.
        /// </summary>
        public bool SAVE()
        {
            EnumIDs();
            Log.Add("CredentialsManager.SAVE()");
            try
            {
                var store = new CredentialsStore
                {
                    Items = Items,
                    WwwAdmin = wwwAdmin
                };
                string rawJson = JsonSerializer.Serialize(store);
                string newRaw;
                if (vaultEnabled)
                {
                    if (!havePassword)
                        return false;
                    newRaw = "EXT|" + Encrypt(rawJson, hashedPass);
                }
                else
                {
                    newRaw = "STD|" + PROCKI.encode(rawJson);
                }

                rawCredentialsData = newRaw;
                Config.WriteMultiLineValue(sect, "credentials", newRaw);
                return true;
            }
            catch { return false; }
        }




        #region Dirty data
        /// <summary>
        /// Appends an increasing counter until no existing name matches case-insensitively. For
        /// example, with "admin" and "admin (2)" taken, it returns "admin (3)".
        /// </summary>
        private string MakeUnique(string name)
        {
            int i = 2;
            string orig = name;

            while (Items.Any(c =>
                c.DisplayedName.Equals(name, StringComparison.OrdinalIgnoreCase)))
            {
                name = $"{orig} ({i++})";
            }

            return name;
        }

        /// <summary>
        /// A blank name becomes the user name, plus " @ " and the first MAC if there is one, for
        /// example "admin @ AA:BB:CC:DD:EE:FF", and is then made unique.
        /// </summary>
        private void EnsureDisplayedNames()
        {
            foreach (var c in Items)
            {
                if (string.IsNullOrWhiteSpace(c.DisplayedName))
                {
                    string baseName = c.User;
                    if (c.Macs != null && c.Macs.Count > 0)
                        baseName += " @ " + c.Macs[0];

                    c.DisplayedName = MakeUnique(baseName);
                }
            }
        }
        #endregion

        public void Clear()
        {
            Items.Clear();
        }

        /// <summary>
        /// Resets every in-memory flag and the key, empties the credentials and wwwAdmin, and then
        /// stores the vault flag as off. Finally it saves an empty standard store, which replaces
        /// whatever data was stored before.
        /// </summary>
        internal void ForceDisableVault()
        {
            Log.Add("CredentialsManager.ForceDisableVault()");
            vaultEnabled = false;
            havePassword = false;
            hashedPass = Array.Empty<byte>();
            consistencyError = false;
            globalDoNotCheckAgain = false;

            Clear();
            wwwAdmin = new wwwCredential();
            saveVault();
            SAVE();
        }
    }
}

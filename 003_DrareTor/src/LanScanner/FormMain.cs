using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrareTor;
using DrareTor.Credentials;
using LanScanner.Classes;
using SelvaRa;
using static FastLanScanner;
using Properties = DrareTor.Properties;

namespace LanScanner
{
    /// <summary>
    /// Main window: the device grid, the menu and the log panel.
    /// </summary>
    public partial class FormMain : BaseForm
    {
        public enum DEFAULT_ACTION
        {
            OPEN_MENU,
            OPEN_DETAILS,
            OPEN_ONVIF_OR_DETAILS,
            OPEN_ONVIF_OR_HTTP,
            OPEN_HTTP,
            OPEN_HTTPS
        }

        public bool scanOnStart = false;
        public bool scanTwice = false;
        public DEFAULT_ACTION defaultAction = DEFAULT_ACTION.OPEN_MENU;
        public FastLanScanner scanner = new FastLanScanner();
        public OnvifListener onvifListener = new OnvifListener();
        /// <summary>
        /// "a.b.c.d/nn" or "a.b.c.d-a.b.c.e"; empty is the subnets of this machine's interfaces.
        /// </summary>
        public string scanRange = "";
        public bool scanning = false;
        public CredentialsManager cred = new CredentialsManager();

        public static bool autoShowOnvifForm = false;
        public static bool passwordsSugestionsOnvif = true;
        public static bool passwordsSugestionsWWW = true;
        public static bool autoFillWWW = false;
        public static bool globalAdminForWWW = false;

        /// <summary>
        /// Folder of the cameras page (onvif.html) and its thumbnails.
        /// </summary>
        public static string onvifWebPageDir
        {
            get { return Path.Combine(INIT.TempFolder ?? Path.GetTempPath(), "ONVIF"); }
        }

        /// <summary>
        /// Empties the cameras page folder, and creates it when missing.
        /// </summary>
        public static void ClearTmp()
        {
            try
            {
                Directory.CreateDirectory(onvifWebPageDir);
                foreach (var f in Directory.GetFiles(onvifWebPageDir))
                    File.Delete(f);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        private string sect = "FormMain";
        private readonly Dictionary<ToolStripMenuItem, DEFAULT_ACTION> actionItems;
        private readonly Dictionary<string, int> designWidths = new Dictionary<string, int>();

        public FormMain()
        {
            InitializeComponent();
            AfterInit(components);
            VisualStyles.SetDarkDataGridMode(dataGridView1);
            Text = "LAN Scanner " + Program.AppVersion;

            actionItems = new Dictionary<ToolStripMenuItem, DEFAULT_ACTION>
            {
                { openMenuToolStripMenuItem, DEFAULT_ACTION.OPEN_MENU },
                { openDetailsToolStripMenuItem, DEFAULT_ACTION.OPEN_DETAILS },
                { openOnvifOrDetailsToolStripMenuItem, DEFAULT_ACTION.OPEN_ONVIF_OR_DETAILS },
                { openOnvifOrHttpToolStripMenuItem, DEFAULT_ACTION.OPEN_ONVIF_OR_HTTP },
                { openHttpToolStripMenuItem, DEFAULT_ACTION.OPEN_HTTP },
                { openHttpsToolStripMenuItem, DEFAULT_ACTION.OPEN_HTTPS },
            };
            foreach (DataGridViewColumn c in dataGridView1.Columns)
                designWidths[c.Name] = c.Width;

            scanToolStripMenuItem.Image = Properties.Resources.search;
            settingsToolStripMenuItem.Image = Properties.Resources.settings;
            LOAD();
            setMenuItemsChecked();
            logText.Clear();
            MacVendors.LoadOui(PROCKI.exePathB + "oui.txt");
            showVaultState();
        }

        /// <summary>
        /// Writes to the log panel and the log file.
        /// </summary>
        public void AddLog(string text)
        {
            logText.Add(text);
            Log.Add(text);
        }

        public void LOAD()
        {
            // a plain [FormMain] section of a shipped config serves this machine
            sect = Config.CloneSectionToMachineNameFromOtherMachineOrSection("FormMain");
            scanOnStart = Config.ReadBoolValue(sect, "scanOnStart", scanOnStart);
            scanTwice = Config.ReadBoolValue(sect, "scanTwice", scanTwice);
            if (Enum.TryParse(Config.ReadValue(sect, "defaultAction"), out DEFAULT_ACTION action))
                defaultAction = action;
            scanRange = Config.ReadValue(sect, "scanRange", scanRange);
            scanner._doTcp = Config.ReadBoolValue(sect, "_doTcp", scanner._doTcp);
            scanner._doMac = Config.ReadBoolValue(sect, "_doMac", scanner._doMac);
            scanner._doHttp = Config.ReadBoolValue(sect, "_doHttp", scanner._doHttp);
            scanner._doOnvif = Config.ReadBoolValue(sect, "_doOnvif", scanner._doOnvif);
            scanner._doRDP = Config.ReadBoolValue(sect, "_doRDP", scanner._doRDP);
            scanner._doHostname = Config.ReadBoolValue(sect, "_doHostname", scanner._doHostname);
            scanner._doVendor = Config.ReadBoolValue(sect, "_doVendor", scanner._doVendor);
            autoShowOnvifForm = Config.ReadBoolValue(sect, "autoShowOnvifForm", autoShowOnvifForm);
            passwordsSugestionsOnvif = Config.ReadBoolValue(sect, "passwordsSugestionsOnvif", passwordsSugestionsOnvif);
            passwordsSugestionsWWW = Config.ReadBoolValue(sect, "passwordsSugestionsWWW", passwordsSugestionsWWW);
            autoFillWWW = Config.ReadBoolValue(sect, "autoFillWWW", autoFillWWW);
            globalAdminForWWW = Config.ReadBoolValue(sect, "globalAdminForWWW", globalAdminForWWW);
        }

        public void SAVE()
        {
            Config.WriteValue(sect, "scanOnStart", scanOnStart);
            Config.WriteValue(sect, "scanTwice", scanTwice);
            Config.WriteValue(sect, "defaultAction", defaultAction);
            Config.WriteValue(sect, "scanRange", scanRange);
            Config.WriteValue(sect, "_doTcp", scanner._doTcp);
            Config.WriteValue(sect, "_doMac", scanner._doMac);
            Config.WriteValue(sect, "_doHttp", scanner._doHttp);
            Config.WriteValue(sect, "_doOnvif", scanner._doOnvif);
            Config.WriteValue(sect, "_doRDP", scanner._doRDP);
            Config.WriteValue(sect, "_doHostname", scanner._doHostname);
            Config.WriteValue(sect, "_doVendor", scanner._doVendor);
            Config.WriteValue(sect, "autoShowOnvifForm", autoShowOnvifForm);
            Config.WriteValue(sect, "passwordsSugestionsOnvif", passwordsSugestionsOnvif);
            Config.WriteValue(sect, "passwordsSugestionsWWW", passwordsSugestionsWWW);
            Config.WriteValue(sect, "autoFillWWW", autoFillWWW);
            Config.WriteValue(sect, "globalAdminForWWW", globalAdminForWWW);
            PROCKI.saveGridWidths(this, dataGridView1);
            PROCKI.saveGridColumnsVisibility(this, dataGridView1);
            Config.WriteConfig();
        }

        /// <summary>
        /// Puts back the designer's column order and widths.
        /// </summary>
        public void defColumsnWidth()
        {
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                c.DisplayIndex = c.Index;
                c.Width = designWidths[c.Name];
            }
        }

        public void setMenuItemsChecked()
        {
            foreach (var kv in actionItems)
                kv.Key.Checked = kv.Value == defaultAction;
        }

        private void defaultActionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            defaultAction = actionItems[(ToolStripMenuItem)sender];
            setMenuItemsChecked();
            SAVE();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            PROCKI.loadGridWidths(this, dataGridView1);
            PROCKI.loadGridColumnsVisibility(this, dataGridView1);
            AddLog(Text);
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SAVE();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            onvifListener.Dispose();
            INIT.UNLOAD();
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            if (scanOnStart)
                scanToolStripMenuItem.PerformClick();
        }

        #region scan

        private async void scanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (scanning)
                return;
            var ranges = string.IsNullOrWhiteSpace(scanRange) ? FastLanScanner.DefaultRanges() : new List<string> { scanRange };
            var addresses = new List<IPAddress>();
            foreach (var range in ranges)
            {
                var part = FastLanScanner.ParseRange(range, out string error);
                if (part == null)
                {
                    AddLog(error);
                    return;
                }
                addresses.AddRange(part);
            }
            scanning = true;
            scanToolStripMenuItem.Enabled = false;
            try
            {
                AddLog(LANG.Lang.formatText(this, "ScanStart", "Scanning {0} ({1} addresses)...", string.Join(", ", ranges), addresses.Count.ToString()));
                var devices = await scanOnce(addresses);
                if (scanTwice)
                    devices = merge(devices, await scanOnce(addresses));
                fillGrid(devices);
                AddLog(LANG.Lang.formatText(this, "ScanEnd", "Scan finished: {0} devices found.", devices.Count.ToString()));
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                AddLog(ex.Message);
            }
            finally
            {
                scanning = false;
                scanToolStripMenuItem.Enabled = true;
            }
        }

        private Task<List<DeviceInfo>> scanOnce(List<IPAddress> addresses)
        {
            int step = Math.Max(1, addresses.Count / 4), lastShown = 0;
            var progress = new Progress<int>(done =>
            {
                if (done - lastShown >= step || done == addresses.Count)
                {
                    lastShown = done;
                    AddLog(LANG.Lang.formatText(this, "ScanProgress", "Scanned {0} of {1}", done.ToString(), addresses.Count.ToString()));
                }
            });
            return scanner.ScanAsync(addresses, onvifListener, progress);
        }

        /// <summary>
        /// A device found by either scan is kept; what the second found is added to the first.
        /// </summary>
        private static List<DeviceInfo> merge(List<DeviceInfo> first, List<DeviceInfo> second)
        {
            foreach (var d in second)
            {
                var old = first.FirstOrDefault(x => x.Ip == d.Ip);
                if (old == null)
                {
                    first.Add(d);
                    continue;
                }
                old.Probe |= d.Probe;
                old.AuthRequired |= d.AuthRequired;
                if (d.IsOnvif) { old.IsOnvif = true; old.OnvifUrl = d.OnvifUrl; }
                if (old.Mac == "") old.Mac = d.Mac;
                if (old.Vendor == "") old.Vendor = d.Vendor;
                if (old.Hostname == "") old.Hostname = d.Hostname;
                old.LastSeen = d.LastSeen;
            }
            return first.OrderBy(d => new Version(d.Ip)).ToList();
        }

        private void fillGrid(List<DeviceInfo> devices)
        {
            dataGridView1.Rows.Clear();
            foreach (var d in devices)
            {
                int i = dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Tag = d;
                showRow(dataGridView1.Rows[i]);
            }
        }

        private void showRow(DataGridViewRow row)
        {
            var d = (DeviceInfo)row.Tag;
            row.Cells["ip"].Value = d.Ip;
            row.Cells["mac"].Value = d.Mac;
            row.Cells["vendor"].Value = d.Vendor;
            row.Cells["onvif"].Value = d.IsOnvif ? d.OnvifUrl : "";
            row.Cells["rdp"].Value = d.Probe.HasFlag(ProbeResult.Rdp3389) ? "RDP" : "";
            row.Cells["host"].Value = d.Hostname;
        }

        #endregion

        #region device actions

        private DeviceInfo selectedDevice
        {
            get { return dataGridView1.CurrentRow?.Tag as DeviceInfo; }
        }

        private static bool hasHttp(DeviceInfo d)
        {
            return (d.Probe & (ProbeResult.Http80 | ProbeResult.Http8080 | ProbeResult.Http8000)) != 0;
        }

        private static string httpUrl(DeviceInfo d)
        {
            if (d.Probe.HasFlag(ProbeResult.Http80)) return "http://" + d.Ip;
            if (d.Probe.HasFlag(ProbeResult.Http8080)) return "http://" + d.Ip + ":8080";
            return "http://" + d.Ip + ":8000";
        }

        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // a right click selects the row whose menu opens
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
                dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex >= 0 ? e.ColumnIndex : 0];
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                runDefaultAction();
        }

        /// <summary>
        /// Runs the chosen action for the selected device; when the device does not allow it, the
        /// row's menu is shown instead.
        /// </summary>
        public void runDefaultAction()
        {
            var d = selectedDevice;
            if (d == null)
                return;
            switch (defaultAction)
            {
                case DEFAULT_ACTION.OPEN_DETAILS:
                    openDetails(d);
                    return;
                case DEFAULT_ACTION.OPEN_ONVIF_OR_DETAILS:
                    if (d.IsOnvif) openOnvif(d); else openDetails(d);
                    return;
                case DEFAULT_ACTION.OPEN_ONVIF_OR_HTTP:
                    if (d.IsOnvif) { openOnvif(d); return; }
                    goto case DEFAULT_ACTION.OPEN_HTTP;
                case DEFAULT_ACTION.OPEN_HTTP:
                    if (hasHttp(d)) { openWeb(d, httpUrl(d)); return; }
                    if (d.Probe.HasFlag(ProbeResult.Https443)) { openWeb(d, "https://" + d.Ip); return; }
                    break;
                case DEFAULT_ACTION.OPEN_HTTPS:
                    if (d.Probe.HasFlag(ProbeResult.Https443)) { openWeb(d, "https://" + d.Ip); return; }
                    break;
            }
            showRowMenu();
        }

        private void showRowMenu()
        {
            var rect = dataGridView1.GetRowDisplayRectangle(dataGridView1.CurrentRow.Index, false);
            contextMenuStripRow.Show(dataGridView1, new System.Drawing.Point(rect.Left + 20, rect.Bottom));
        }

        private void contextMenuStripRow_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var d = selectedDevice;
            if (d == null)
            {
                e.Cancel = true;
                return;
            }
            onvifStreamsToolStripMenuItem.Enabled = d.IsOnvif;
            openHttpRowToolStripMenuItem.Enabled = hasHttp(d);
            openHttpsRowToolStripMenuItem.Enabled = d.Probe.HasFlag(ProbeResult.Https443);
            connectRdpToolStripMenuItem.Enabled = d.Probe.HasFlag(ProbeResult.Rdp3389);
        }

        private void openPage(string fileName, string html)
        {
            try
            {
                string file = Path.Combine(INIT.TempFolder, fileName);
                File.WriteAllText(file, html);
                if (!WineHelper.showInWebBrowser(file))
                    AddLog(WineHelper.lastError);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                AddLog(ex.Message);
            }
        }

        private void openDetails(DeviceInfo d)
        {
            openPage("details_" + d.Ip + ".html", LocalWebPagesStrings.GenerateDetails(d));
        }

        /// <summary>
        /// The login offered for a device's web page, as the Passwords tab's options say: the one
        /// saved for its MAC, else the global admin login; null when there is none or it is refused.
        /// </summary>
        public wwwCredential webLogin(DeviceInfo d)
        {
            wwwCredential login = null;
            // a locked vault is asked for once
            bool loaded = (passwordsSugestionsWWW || globalAdminForWWW) && cred.checkDataOnDemand(false);
            if (passwordsSugestionsWWW && loaded)
            {
                var c = cred.FindByMAC(d.Mac);
                if (c != null)
                    login = new wwwCredential { User = c.User, Pass = c.Pass };
            }
            if (login == null && globalAdminForWWW && loaded && !string.IsNullOrEmpty(cred.wwwAdmin.User))
                login = cred.wwwAdmin;
            if (login == null || autoFillWWW)
                return login;
            if (MessageBox.ShowQuestion(LANG.Lang.formatText(this, "UseWebLogin", "Log in to {0} as {1}?", d.Ip, login.User)) != DialogResult.Yes)
                return null;
            return login;
        }

        private void openWeb(DeviceInfo d, string url)
        {
            var login = webLogin(d);
            if (login != null)
            {
                AddLog(url + " (" + login.User + ")");
                url = url.Replace("://", "://" + Uri.EscapeDataString(login.User) + ":" + Uri.EscapeDataString(login.Pass) + "@");
            }
            else
                AddLog(url);
            if (!WineHelper.showInWebBrowser(url))
                AddLog(WineHelper.lastError);
        }

        private void openOnvif(DeviceInfo d)
        {
            using (var f = new FormOnvif(this, d.OnvifUrl, d.Mac))
            {
                if (f.ShowDialog(this) == DialogResult.OK && !WineHelper.showInWebBrowser(f.urlFileName))
                    AddLog(WineHelper.lastError);
            }
        }

        private void onvifStreamsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selectedDevice != null)
                openOnvif(selectedDevice);
        }

        public void pokażOknoKamerOnvifToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string page = Path.Combine(onvifWebPageDir, "onvif.html");
            if (File.Exists(page) && !WineHelper.showInWebBrowser(page))
                AddLog(WineHelper.lastError);
        }

        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selectedDevice != null)
                openDetails(selectedDevice);
        }

        private void openHttpRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selectedDevice != null)
                openWeb(selectedDevice, httpUrl(selectedDevice));
        }

        private void openHttpsRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selectedDevice != null)
                openWeb(selectedDevice, "https://" + selectedDevice.Ip);
        }

        private void connectRdpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var d = selectedDevice;
            if (d == null)
                return;
            try
            {
                if (WineHelper.runInWine)
                    Process.Start("xfreerdp", "/v:" + d.Ip);
                else
                    Process.Start("mstsc", "/v:" + d.Ip);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                AddLog(ex.Message);
            }
        }

        private void editFingerprintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var d = selectedDevice;
            if (d == null)
                return;
            using (var f = new FormDeviceFingerprint(d))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    deviceFingerprintCache[fingerprintKey(d)] = new DeviceInfo { Ip = d.Ip, Mac = d.Mac, Vendor = d.Vendor, Hostname = d.Hostname };
                    showRow(dataGridView1.CurrentRow);
                }
            }
        }

        private void saveCredentialsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var d = selectedDevice;
            // as the editor: the store is loaded (and a locked vault opened) before it is changed
            if (d == null || !cred.allowToEdit())
                return;
            using (var f = new FormAddCredentials(true, cred, "", "", d.Mac, ""))
                f.ShowDialog(this);
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var f = new FormConfig(this))
                f.ShowDialog(this);
            showVaultState();
        }

        public void showVaultState()
        {
            var state = cred.GetVaultState();
            vaultToolStripMenuItem.Image = state == VaultState.Secured ? Properties.Resources.lockedMain : Properties.Resources.unlockedMain;
            vaultToolStripMenuItem.ToolTipText = LANG.Lang.getText(this, "Vault" + state, "Vault: " + state);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openPage("about.html", LocalWebPagesStrings.generateAbout());
        }

        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openPage("license.html", LocalWebPagesStrings.eula());
        }

        #endregion
    }
}

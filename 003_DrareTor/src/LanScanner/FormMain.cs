using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelvaRa;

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

            LOAD();
            setMenuItemsChecked();
            logText.Clear();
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
        }

        public void SAVE()
        {
            Config.WriteValue(sect, "scanOnStart", scanOnStart);
            Config.WriteValue(sect, "scanTwice", scanTwice);
            Config.WriteValue(sect, "defaultAction", defaultAction);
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
            INIT.UNLOAD();
        }
    }
}

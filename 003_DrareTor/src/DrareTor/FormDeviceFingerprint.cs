/*
 * Dialog that shows a device's MAC address read-only and lets the user edit its vendor and
 * hostname. The constructor copies the item's values into the controls. OK copies the two text
 * boxes back into the item field and sets DialogResult.OK. Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using static FastLanScanner;

namespace DrareTor
{
    public partial class FormDeviceFingerprint : BaseForm
    {

        public DeviceInfo item;
        public FormDeviceFingerprint( DeviceInfo item)
        {
            InitializeComponent();
            this.AfterInit(this.components);

            this.labelMacValue.Text = item.Mac;
            this.xTextVendor.Text = item.Vendor;
            this.xTextHost.Text = item.Hostname;
            this.item = item;

            xButtonClear.Image = Properties.Resources.trash;
            xButtonOK.Image = Properties.Resources.check;
            xButtonCancel.Image = Properties.Resources.delete;
        }

        private void xButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormDeviceFingerprint_Load(object sender, EventArgs e)
        {

        }

        private void xButtonClear_Click(object sender, EventArgs e)
        {
            // Only the boxes are emptied; the item keeps its old values until OK is pressed, so
            // Clear followed by Cancel changes nothing.
            xTextVendor.Text = "";
            xTextHost.Text = ""; 
        }

        private void xButtonOK_Click(object sender, EventArgs e)
        {
            this.item.Vendor = this.xTextVendor.Text;
            this.item.Hostname = this.xTextHost.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}

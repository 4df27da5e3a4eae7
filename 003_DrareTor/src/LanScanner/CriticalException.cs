using System;
using System.Windows.Forms;

namespace LanScanner
{
    /// <summary>
    /// Shows an exception that reached the UI thread. The answer is read by
    /// Program.Application_ThreadException: Ignore goes on, Abort closes the program, Retry sends
    /// the report to the admin.
    /// </summary>
    public partial class CriticalException : BaseForm
    {
        public CriticalException(Exception ex, bool showStackTrace)
        {
            InitializeComponent();
            AfterInit(components, true, DarkStyle.redStyle);

            textBoxDetails.Text = ex.GetType().Name + ": " + ex.Message
                + (showStackTrace ? "\r\n\r\n" + ex.StackTrace : "");
        }
    }
}

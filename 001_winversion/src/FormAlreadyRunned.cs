using System;
using System.Windows.Forms;

namespace CyneRel
{
    /// <summary>
    /// Says that the program is already running. Retry lets INIT check again, Cancel leaves.
    /// </summary>
    public partial class FormAlreadyRunned : BaseForm
    {
        public FormAlreadyRunned()
        {
            InitializeComponent();
            AfterInit(components);
            Text = LANG.Lang.WARNING;
            labelInfo.Text = LANG.Lang.translate("INIT", "alreadyRunning", "The program is already running.\r\nClose the other copy and press Retry, or press Cancel to leave.", "Program jest już uruchomiony.\r\nZamknij drugą kopię i naciśnij Ponów lub naciśnij Anuluj, aby wyjść.");
            xButtonRetry.Text = LANG.Lang.globalText("RETRY");
            xButtonCancel.Text = LANG.Lang.CANCEL;
        }
    }
}

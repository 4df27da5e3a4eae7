using System.Windows.Forms;

/// <summary>
/// Plain label of the SelvaRa forms.
/// </summary>
public class XLabel2 : Label
{
}

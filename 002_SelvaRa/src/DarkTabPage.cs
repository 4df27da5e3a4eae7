/// <summary>
/// Tab page that draws its own grey top border, broken where the parent TabControl's selected
/// header sits.
/// </summary>
public class DarkTabPage : TabPage
{
    /// <summary>
    /// Null when the page is not inside a TabControl, and then no border is drawn.
    /// </summary>
    public TabControl? OwnerTabControl { get { return Parent as TabControl; }}

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        Rectangle rect = ClientRectangle;
        rect.Width -= 1;
        rect.Height -= 1;

        using (Pen pen = new Pen(Color.FromArgb(90, 90, 90)))
        {
            if (OwnerTabControl != null)
            {
                // Mamy dostęp do TabControl!
                int selectedIndex = OwnerTabControl.SelectedIndex;

                if (selectedIndex >= 0)
                {
                    Rectangle header = OwnerTabControl.GetTabRect(selectedIndex);

                    // The left piece is skipped when the header starts at x 10 or less, such as
                    // the first tab. The right piece starts 6 px inside the header's right edge.
                    int left = header.Left;
                    int right = header.Right;

                    // górna linia od lewej do lewej zakładki
                    if (left > 10)
                        e.Graphics.DrawLine(pen, rect.Left, rect.Top, left - 3, rect.Top);

                    // górna linia od prawej zakładki do końca
                    e.Graphics.DrawLine(pen, right - 6, rect.Top, rect.Right, rect.Top);
                }
            }
        }
    }
}

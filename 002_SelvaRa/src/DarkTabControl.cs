/// <summary>
/// Tab control painted entirely in OnPaint in dark greys. Each header is filled and outlined on
/// three sides, with the selected one raised and lighter; it gets an optional ImageList image and
/// white centred text. The page area gets a frame on its left, right and bottom; DarkTabPage draws
/// a top line that skips the selected header.
/// </summary>
public class DarkTabControl : TabControl
{
    public DarkTabControl()
    {
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        DrawMode = TabDrawMode.OwnerDrawFixed;
        Appearance = TabAppearance.Normal;
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            cp.ExStyle &= ~0x200; // usuń WS_EX_CLIENTEDGE — wyłącza 3D obramowanie
            return cp;
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.Clear(Color.FromArgb(30, 30, 30));

        // Starts at 1 and ends as the height of the last header, which then places the page frame.
        // With no tabs, the frame sits just below the top.
        int tabHeight = 1;

        for (int i = 0; i < TabCount; i++)
        {
            Rectangle tabRect = GetTabRect(i);

            int imageIndex = 0;

            tabHeight = tabRect.Height;

            bool isSelected = i == SelectedIndex;

            // tło zakładki
            Color tabColor = isSelected
                ? Color.FromArgb(54, 54, 54)
                : Color.FromArgb(44, 44, 44);

            // Both kinds of header end 2 px below their GetTabRect. For a tab at y 0 with height
            // 20, the selected one spans -2 to 22 and an unselected one 2 to 22, so the selected
            // tab is 4 px taller.
            Rectangle rect = tabRect;
            rect.X += 1;
            rect.Width -= 3;
            rect.Height += 2;

            Rectangle textRect = rect;

            Color edgeColor = Color.FromArgb(60, 60, 60);
            if (isSelected)
            {
                imageIndex = 1;
                edgeColor = Color.FromArgb(90, 90, 90);
                rect.Y -= 2;
                rect.Height += 2;
            }
            else
            {
                textRect.Y += 1;
                rect.Y += 2;
                rect.Height -= 2;
            }

            using (SolidBrush brush = new SolidBrush(tabColor))
                e.Graphics.FillRectangle(brush, rect);

            // krawędź
            using (Pen pen = new Pen(edgeColor))
            {
                // There is no bottom edge, so the header runs into the page below it.
                e.Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom);
                e.Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
                e.Graphics.DrawLine(pen, rect.Right, rect.Top, rect.Right, rect.Bottom);
            }

            // Image 0 marks unselected tabs and image 1 the selected one. Each is drawn only when
            // the list holds that index.
            if (ImageList != null && ImageList.Images.Count > imageIndex)
            {
                var img = ImageList.Images[imageIndex];

                int y = rect.Top + (rect.Height - img.Height) / 2;
                int x = rect.Left + 6;

                e.Graphics.DrawImage(img, x, y);
            }

            // tekst
            TextRenderer.DrawText(
                e.Graphics,
                TabPages[i].Text,
                Font,
                textRect,
                Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
            );
        }

        // Inset frame. With a 400x300 client area and tabHeight 24, it spans x 3 to 396 and y 28
        // to 296.
        Rectangle page = ClientRectangle;

        page.X += 3;
        page.Width -= 3 + 4;
        page.Height -= tabHeight + 4 + 4;
        page.Y += tabHeight + 4;

        using (Pen pen = new Pen(Color.FromArgb(90, 90, 90)))
        {
            e.Graphics.DrawLine(pen, page.Left, page.Top, page.Left, page.Bottom);

            e.Graphics.DrawLine(pen, page.Right, page.Top, page.Right, page.Bottom);

            e.Graphics.DrawLine(pen, page.Left, page.Bottom, page.Right, page.Bottom);
        }
    }
}

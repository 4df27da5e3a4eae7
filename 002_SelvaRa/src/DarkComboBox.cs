/*
 * Dark drop-down list whose items are owner-drawn in VisualStyles grid colours, following the
 * DARK_MODE flag. Windows' own colouring of the edit part is suppressed.
 */
using SelvaRa;

public class DarkComboBox : ComboBox
{
    private bool _hover = false;

    public override Color BackColor
    {
        get => base.BackColor;
        set
        {
            base.BackColor = value;
        }
    }


    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public Color BackColorHover { get; set; } = Color.FromArgb(55, 55, 155);

    /// <summary>
    /// With DropDownList and OwnerDrawFixed, the closed box and the list rows are painted by
    /// OnDrawItem. Mouse enter and leave repaint the control.
    /// </summary>
    public DarkComboBox()
    {
        DrawMode = DrawMode.OwnerDrawFixed;
        DropDownStyle = ComboBoxStyle.DropDownList;

        // windows-native drawing will be replaced
        DoubleBuffered = true;
        FlatStyle = FlatStyle.Flat;

        MouseEnter += (s, e) => { _hover = true; Invalidate(); };
        MouseLeave += (s, e) => { _hover = false; Invalidate(); };
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        // An index below zero, as when nothing is selected, leaves the area unpainted.
        if (e.Index < 0)
            return;

        // When the ComboBoxEdit flag is set, the closed box itself is being drawn, and it keeps
        // the control's BackColor. List rows use the selection colour or the alternate grid
        // colour.
        bool isDisabled = (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;
        bool isSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;

        Color itemColor;
        if (isDisabled)
            itemColor = BackColor; // ComboBox BackColor
        else if (isSelected)
            itemColor = VisualStyles.DARK_MODE ? VisualStyles.selBackGridDark : VisualStyles.selBackGridLight;
        else
            itemColor = VisualStyles.DARK_MODE ? VisualStyles.backAltGridDark : VisualStyles.backAltGridLight;

        using (var brush = new SolidBrush(itemColor))
        {
            e.Graphics.FillRectangle(brush, e.Bounds);
        }

        TextRenderer.DrawText(
            e.Graphics,
            Items[e.Index].ToString(),
            Font,
            e.Bounds,
            ForeColor,
            TextFormatFlags.VerticalCenter
        );
    }

    protected override void WndProc(ref Message m)
    {
        if (m.Msg == 0x133) // WM_CTLCOLOREDIT
            return; // BLOCK Windows coloring of the edit part

        base.WndProc(ref m);
    }
}

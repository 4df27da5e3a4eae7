using System.Drawing;
using SelvaRa;
using Xunit;

public class ControlsTests
{
    static Bitmap paint(Control c)
    {
        var bmp = new Bitmap(c.Width, c.Height);
        c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
        return bmp;
    }

    [Fact]
    public void XButtonSplitsItsTextAndPaints()
    {
        using (var b = new XButton { Size = new Size(120, 40) })
        {
            b.Text = "Scan\r\nnetwork range";
            Assert.Equal("Scan", b.TextLarge);
            Assert.Equal("network range", b.TextSmall);
            Assert.Equal("Scan\r\nnetwork range", b.Text);
            b.Text = "OK\n";
            Assert.Equal("OK\n", b.TextLarge);
            Assert.Equal("OK\n", b.Text);
            // a font shared with another control stays usable after the next one is set
            var shared = new Font("Arial", 8f);
            b.SmallFont = shared;
            b.SmallFont = new Font("Arial", 9f);
            Assert.True(shared.GetHeight() > 0);
            using (var bmp = paint(b))
                Assert.NotEqual(bmp.GetPixel(0, 0).ToArgb(), bmp.GetPixel(60, 20).ToArgb());
        }
    }

    [Fact]
    public void CheckBoxRadioAndTextShowTheirStates()
    {
        using (var f = new Form())
        {
            var cb = new XCheckBox { Text = "one\r\ntwo" };
            var rb = new XRadioButton { Text = "radio", Size = new Size(100, 27) };
            var t = new XText { isRequired = true };
            f.Controls.AddRange(new Control[] { cb, rb, t });
            int oneLine = new XCheckBox { Text = "one" }.Height;
            Assert.True(cb.Height > oneLine);
            cb.Checked = true;
            rb.Checked = true;
            rb.Enabled = false;
            using (var bmp = paint(rb))
                Assert.Contains(Enumerable.Range(20, 70).Select(x => bmp.GetPixel(x, 13).ToArgb()), c => c != rb.BackColor.ToArgb());

            // required and empty is an error; with text it is required; focused it is active
            VisualStyles.setTexts(f, true, false, false);
            Assert.Equal(t.backColorError, t.BackColor);
            t.Text = "x";
            Assert.Equal(t.backColorRequired, t.BackColor);
            Assert.False(t.isTextEmpty);
            t.isRequired = false;
            Assert.Equal(Color.FromArgb(58, 58, 58), t.BackColor);
            t.IgnoreColorChange = true;
            t.BackColor = Color.Red;
            t.setBColor();
            Assert.Equal(Color.Red, t.BackColor);
        }
    }

    [Fact]
    public void LedTogglesWhenClickable()
    {
        using (var led = new LED { RodzajLEDy = LED.LEDTypes.GREEN })
        {
            Assert.True(led.isOFF);
            led.ToggleLED();
            Assert.True(led.isON);
            led.SetLEDbyBool(false);
            Assert.True(led.isOFF);
            int clicks = 0;
            led.Click += (s, e) => clicks++;
            var onClick = typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            onClick.Invoke(led.Leda, new object[] { EventArgs.Empty });
            Assert.True(led.isOFF);
            led.Clickable = true;
            onClick.Invoke(led.Leda, new object[] { EventArgs.Empty });
            Assert.True(led.isON);
            Assert.Equal(2, clicks);
            Assert.NotNull(led.Leda.BackgroundImage);
        }
    }

    [Fact]
    public void DarkTabControlPaintsItsTabs()
    {
        using (var f = new Form { Size = new Size(300, 200) })
        {
            var tabs = new DarkTabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(new DarkTabPage { Text = "First" });
            tabs.TabPages.Add(new DarkTabPage { Text = "Second" });
            f.Controls.Add(tabs);
            _ = f.Handle;
            using (var bmp = paint(tabs))
                Assert.True(Enumerable.Range(0, bmp.Width).Any(x => bmp.GetPixel(x, 5).ToArgb() != bmp.GetPixel(0, 5).ToArgb()));
        }
    }

    [Fact]
    public void VisualStylesColourFormsAndGrids()
    {
        using (var f = new Form())
        {
            var tb = new TextBox();
            var panel = new Panel();
            var inner = new ListBox();
            var log = new myLogText();
            panel.Controls.Add(inner);
            f.Controls.AddRange(new Control[] { tb, panel, log });
            VisualStyles.setDefaultDarkScheme(f, true);
            Assert.Equal(Color.FromArgb(58, 58, 58), tb.BackColor);
            Assert.Equal(Color.FromArgb(58, 58, 58), inner.BackColor);
            Assert.Equal(Color.Lime, log.textLog.ForeColor);
            VisualStyles.setDefaultDarkScheme(f, false);
            Assert.Equal(Color.FromArgb(224, 224, 224), tb.BackColor);

            var grid = new DataGridView();
            VisualStyles.SetDarkDataGridMode(grid, true);
            Assert.Equal(VisualStyles.backGridDark, grid.DefaultCellStyle.BackColor);
            Assert.False(grid.EnableHeadersVisualStyles);
            Assert.Equal(Color.FromArgb(100, 111, 127), VisualStyles.makeDarkColor(Color.FromArgb(200, 222, 255)));
        }
    }

    [Fact]
    public void FontSizesFollowControlTypesAndTags()
    {
        TestEnv.Fresh();
        FontSizes.setFontSizes(11, 9, 12, 10);
        using (var f = new Form())
        {
            var label = new Label();
            var button = new XButton();
            var grid = new DataGridView();
            var ignored = new Label { Tag = "IgnoreFontSize", Font = new Font("Arial", 7f) };
            var bigger = new Label { Tag = "FontSize+2" };
            var ctx = new ContextMenuStrip();
            ctx.Items.Add("item");
            var container = new System.ComponentModel.Container();
            container.Add(ctx);
            float ignoredSize = ignored.Font.Size;
            f.Controls.AddRange(new Control[] { label, button, grid, ignored, bigger });
            FontSizes.setFormFontSize(f, container, ignoreGrids: true);
            Assert.Equal(11f, label.Font.Size);
            Assert.Equal(12f, button.Font.Size);
            Assert.Equal(10f, button.SmallFont.Size);
            Assert.NotEqual(9f, grid.Font.Size);
            Assert.Equal(ignoredSize, ignored.Font.Size);
            Assert.Equal(13f, bigger.Font.Size);
            Assert.Equal(11f, ctx.Items[0].Font.Size);
        }
        FontSizes.SAVE();
        FontSizes.setFontSizes(10, 10, 10, 10);
        FontSizes.LOAD();
        Assert.Equal(9, FontSizes.gridFontSize);
        Assert.Equal(10, FontSizes.smallButtonFontSize);
    }
}

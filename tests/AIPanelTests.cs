/*
 * Renders panels to bitmaps and reads corner pixels to find which way the gradient runs; it also
 * checks the embedded toolbox image and that the blend setters repaint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlviMex;
using Xunit;

public class AIPanelTests
{
    static Bitmap Draw(Control control)
    {
        var bitmap = new Bitmap(control.Width, control.Height);
        control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
        return bitmap;
    }

    static void AssertDark(Bitmap bitmap, int x, int y, bool dark)
    {
        // Dark means green 0 to 59, light means 196 to 255, so a mid-gradient pixel fails both
        // checks.
        Assert.InRange(bitmap.GetPixel(x, y).G, dark ? 0 : 196, dark ? 59 : 255);
    }

    [Fact]
    public void GradientFollowsAngleElseBlendStyleUnderPaintHandlers()
    {
        var panel = new AIPanel { Size = new Size(120, 40), FromColor = Color.Black };
        panel.Paint += (s, e) => e.Graphics.FillRectangle(Brushes.Red, 50, 10, 10, 10);
        var bitmap = Draw(panel);
        // With FromColor black and the default angle, the top-left corner is dark and the
        // bottom-right light.
        AssertDark(bitmap, 0, 0, true);
        AssertDark(bitmap, 119, 39, false);
        // The Paint handler draws over the gradient, so its red square stays exact.
        Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(55, 15).ToArgb());

        // At -1 the gradient instead runs dark top-right to light bottom-left.
        panel.BlendAngle = -1;
        bitmap = Draw(panel);
        AssertDark(bitmap, 119, 0, true);
        AssertDark(bitmap, 0, 39, false);
    }

    [Fact]
    public void PaintXPFillsTheSenderPanel()
    {
        var aiPanel = new AIPanel { FromColor = Color.Black };
        var panel = new Panel { Size = new Size(60, 30) };
        panel.Paint += (s, e) => aiPanel.PaintXP(s, e, 0);
        var bitmap = Draw(panel);
        AssertDark(bitmap, 0, 0, true);
        AssertDark(bitmap, 59, 29, false);
    }

    [Fact]
    public void ToolboxBitmapIsEmbedded()
    {
        var attribute = (ToolboxBitmapAttribute)typeof(AIPanel).GetCustomAttributes(typeof(ToolboxBitmapAttribute), false)[0];
        Assert.Equal(new Size(16, 16), attribute.GetImage(typeof(AIPanel)).Size);
    }

    [Fact]
    public void SettingABlendOptionRepaints()
    {
        var panel = new AIPanel();
        // Invalidate only raises Invalidated once a handle exists.
        panel.CreateControl();
        int invalidated = 0;
        panel.Invalidated += (s, e) => invalidated++;
        panel.FromColor = Color.Red;
        panel.ToColor = Color.Blue;
        panel.BlendStyle = LinearGradientMode.Vertical;
        panel.BlendAngle = 90;
        // Each of the four setters counts exactly once.
        Assert.Equal(4, invalidated);
    }
}

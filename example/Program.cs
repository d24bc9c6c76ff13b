/*
 * Shows a 400 by 300 window filled by an AIPanel that holds a label and a plain Panel;
 * Application.Run blocks until the window closes.
 */
using System.Drawing;
using System.Windows.Forms;
using AlviMex;

static class Program
{
    static void Main()
    {
        var form = new Form { Text = "AIPanel example", ClientSize = new Size(400, 300) };
        var aiPanel = new AIPanel { Dock = DockStyle.Fill };
        aiPanel.Controls.Add(new Label { Text = "A label on the AIPanel", AutoSize = true, Location = new Point(20, 20), BackColor = Color.Transparent });
        var panel = new Panel { Bounds = new Rectangle(20, 80, 200, 100) };
        // PaintXP fills the sender, so the child panel gets its own gradient.
        panel.Paint += (sender, e) => aiPanel.PaintXP(sender, e, 0);
        aiPanel.Controls.Add(panel);
        form.Controls.Add(aiPanel);
        Application.Run(form);
    }
}

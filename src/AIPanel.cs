/*
 * Paints the panel's background as a two-colour linear gradient before normal painting runs. Each
 * blend property setter stores its value and invalidates the control, so the next OnPaint redraws
 * with it. OnPaint passes the panel to PaintXP, which builds the brush from either an angle or a
 * preset direction.
 */
namespace AlviMex
{
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Drawing;

    [ToolboxBitmap(typeof(AIPanel), "AIPanel1.bmp")]
    public class AIPanel : System.Windows.Forms.Panel
    {
        private Color _FromColor = Color.FromArgb(234, 235, 255);
        private Color _ToColor = Color.White;
        private LinearGradientMode _BlendStyle = LinearGradientMode.BackwardDiagonal;
        /// <summary>
        /// A value of -1 or lower makes PaintXP ignore this angle and use _BlendStyle instead.
        /// </summary>
        private int _BlendAngle = 45;

        public AIPanel()
        {
            // Double buffer the panel during drawing to reduce flicker.
            this.DoubleBuffered = true;
        }

        [Description("The colour to blend the panel from"), Category("Blend Options")]
        public Color FromColor
        {
            get
            {
                return this._FromColor;
            }
            set
            {
                this._FromColor = value;
                // Invalidate queues a repaint, so the new colour shows without waiting for another
                // redraw.
                this.Invalidate();
            }
        }

        [Description("The colour to blend the panel to"), Category("Blend Options")]
        public Color ToColor
        {
            get
            {
                return this._ToColor;
            }
            set
            {
                this._ToColor = value;
                this.Invalidate();
            }
        }

        [Description("The blend style to use"), Category("Blend Options")]
        public LinearGradientMode BlendStyle
        {
            get
            {
                return this._BlendStyle;
            }
            set
            {
                this._BlendStyle = value;
                this.Invalidate();
            }
        }

        [Description("The directional angle of the blend"), Category("Blend Options")]
        public int BlendAngle
        {
            get
            {
                return this._BlendAngle;
            }
            set
            {
                this._BlendAngle = value;
                this.Invalidate();
            }
        }

        public void PaintXP(object aSender, PaintEventArgs aE, int aChop)
        {
            // The sender must be a Panel or the cast throws; its size sets the gradient bounds.
            Panel panel = (Panel)aSender;
            LinearGradientBrush brush;

            // With the default 45, the angle constructor is used, scaled to the rectangle's shape.
            // Setting -1 uses the BackwardDiagonal preset instead.
            if (this.BlendAngle > -1)
            {
                brush = new LinearGradientBrush(new Rectangle(0, 0, panel.Width, panel.Height), this._FromColor, this.ToColor, this._BlendAngle, true);
            }
            else
            {
                brush = new LinearGradientBrush(new Rectangle(0, 0, panel.Width, panel.Height), this._FromColor, this.ToColor, this._BlendStyle);
            }

            aE.Graphics.FillRectangle(brush, 0, 0, panel.Width, panel.Height);
            // The brush holds a GDI+ resource, so it is released after each fill.
            brush.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.PaintXP(this, e, 3);
            // Calling base after the fill lets Paint event handlers draw on top of the gradient.
            base.OnPaint(e);
        }
    }
}

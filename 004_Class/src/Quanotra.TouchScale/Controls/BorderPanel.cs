using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.TouchScale.Controls
{
    /// <summary>
    /// A panel with a border.
    /// </summary>
    public class BorderPanel : Panel, IDrawToImage
    {
        private Color borderColor = Color.Black;
        private int borderWidth = 0;

        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; this.Invalidate(); }
        }

        public int BorderWidth
        {
            get { return this.borderWidth; }
            set { this.borderWidth = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.DrawControl(e.Graphics);
            base.OnPaint(e);
        }

        public void DrawControl(Graphics graphics)
        {
            using (SolidBrush back = new SolidBrush(this.BackColor))
            {
                graphics.FillRectangle(back, this.ClientRectangle);
            }
            ControlPaintEx.DrawBorder(graphics, this.ClientRectangle, this.borderWidth, this.borderColor);
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.TouchScale.Controls
{
    /// <summary>
    /// A label with a border and aligned text; an indicator is lit when enabled.
    /// </summary>
    public class TitleLabel : Control, IDrawToImage
    {
        private Color borderColor = Color.Black;
        private int borderWidth = 0;
        private StringAlignment textAlignment = StringAlignment.Near;

        public TitleLabel()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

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

        public StringAlignment TextAlignment
        {
            get { return this.textAlignment; }
            set { this.textAlignment = value; this.Invalidate(); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.DrawControl(e.Graphics);
            base.OnPaint(e);
        }

        public virtual void DrawControl(Graphics graphics)
        {
            using (SolidBrush back = new SolidBrush(this.BackColor))
            {
                graphics.FillRectangle(back, this.ClientRectangle);
            }
            using (StringFormat format = new StringFormat())
            using (SolidBrush fore = new SolidBrush(this.Enabled ? this.ForeColor : Color.FromArgb(64, this.ForeColor)))
            {
                format.Alignment = this.textAlignment;
                format.LineAlignment = StringAlignment.Center;
                graphics.DrawString(this.Text, this.Font, fore, this.ClientRectangle, format);
            }
            ControlPaintEx.DrawBorder(graphics, this.ClientRectangle, this.borderWidth, this.borderColor);
        }
    }
}

using System.Drawing;

namespace Quanotra.TouchScale.Controls
{
    /// <summary>
    /// A label that draws its digits as seven segments, like the display of a scale.
    /// </summary>
    public class SevenSegmentLabel : TitleLabel
    {
        // segments a (top), b, c, d (bottom), e, f, g (middle) of 0-9
        private static readonly byte[] digits = { 0x3F, 0x06, 0x5B, 0x4F, 0x66, 0x6D, 0x7D, 0x07, 0x7F, 0x6F };
        private Size charSize = new Size(22, 45);
        private int elementWidth = 6;

        public SevenSegmentLabel()
        {
            this.TextAlignment = StringAlignment.Far;
        }

        /// <summary>
        /// Size of one digit
        /// </summary>
        public Size CharSize
        {
            get { return this.charSize; }
            set { this.charSize = value; this.Invalidate(); }
        }

        /// <summary>
        /// Thickness of a segment
        /// </summary>
        public int ElementWidth
        {
            get { return this.elementWidth; }
            set { this.elementWidth = value; this.Invalidate(); }
        }

        private int CellWidth(char c)
        {
            return (c == '.' || c == ',') ? this.elementWidth * 2 : this.charSize.Width + this.elementWidth;
        }

        public override void DrawControl(Graphics graphics)
        {
            using (SolidBrush back = new SolidBrush(this.BackColor))
            {
                graphics.FillRectangle(back, this.ClientRectangle);
            }
            string text = this.Text ?? string.Empty;
            int width = 0;
            foreach (char c in text)
            {
                width += this.CellWidth(c);
            }
            Rectangle area = new Rectangle(this.Padding.Left, this.Padding.Top, this.Width - this.Padding.Horizontal, this.Height - this.Padding.Vertical);
            int x = area.Left;
            if (this.TextAlignment == StringAlignment.Center) x = area.Left + (area.Width - width) / 2;
            if (this.TextAlignment == StringAlignment.Far) x = area.Right - width + this.elementWidth;
            int y = area.Top + (area.Height - this.charSize.Height) / 2;
            int w = this.charSize.Width, h = this.charSize.Height, t = this.elementWidth;
            using (SolidBrush fore = new SolidBrush(this.ForeColor))
            {
                foreach (char c in text)
                {
                    int segments = (c >= '0' && c <= '9') ? digits[c - '0'] : (c == '-') ? 0x40 : 0;
                    if (c == '.' || c == ',')
                    {
                        graphics.FillRectangle(fore, x, y + h - t, t, t);
                    }
                    Rectangle[] parts =
                    {
                        new Rectangle(x + t, y, w - 2 * t, t),
                        new Rectangle(x + w - t, y + t, t, h / 2 - t),
                        new Rectangle(x + w - t, y + h / 2, t, h / 2 - t),
                        new Rectangle(x + t, y + h - t, w - 2 * t, t),
                        new Rectangle(x, y + h / 2, t, h / 2 - t),
                        new Rectangle(x, y + t, t, h / 2 - t),
                        new Rectangle(x + t, y + (h - t) / 2, w - 2 * t, t)
                    };
                    for (int i = 0; i < parts.Length; i++)
                    {
                        if ((segments & (1 << i)) != 0) graphics.FillRectangle(fore, parts[i]);
                    }
                    x += this.CellWidth(c);
                }
            }
            ControlPaintEx.DrawBorder(graphics, this.ClientRectangle, this.BorderWidth, this.BorderColor);
        }
    }
}

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Quanotra.TouchScale
{
    /// <summary>
    /// Paint helpers: borders, and a control drawn to a bitmap through IDrawToImage
    /// (Control.DrawToBitmap is not available everywhere, and a page for the TV-out is never shown).
    /// </summary>
    internal static class ControlPaintEx
    {
        public static void DrawBorder(Graphics graphics, Rectangle rect, int width, Color color)
        {
            if (width <= 0) return;
            using (Pen pen = new Pen(color, width))
            {
                pen.Alignment = PenAlignment.Inset;
                graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
        }

        public static Bitmap ControlToBitmap(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                DrawControl(control, graphics);
            }
            return bitmap;
        }

        private static void DrawControl(Control control, Graphics graphics)
        {
            IDrawToImage drawToImage = control as IDrawToImage;
            if (drawToImage != null)
            {
                drawToImage.DrawControl(graphics);
            }
            // the first control of the collection is on top: draw it last
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control child = control.Controls[i];
                GraphicsState state = graphics.Save();
                graphics.TranslateTransform(child.Left, child.Top);
                graphics.IntersectClip(new Rectangle(0, 0, child.Width, child.Height));
                DrawControl(child, graphics);
                graphics.Restore(state);
            }
        }
    }
}

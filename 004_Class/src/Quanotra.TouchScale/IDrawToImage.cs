/*
 * Declares a contract for types that render themselves onto a supplied Graphics surface.
 */
using System.Windows.Forms;

namespace Quanotra.TouchScale
{
    internal interface IDrawToImage
    {
        void DrawControl(System.Drawing.Graphics graphics);
    }





}

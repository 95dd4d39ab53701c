/*
 * Models the eight small square handles drawn around a selected label and finds which one a point
 * falls in. Each labelcorneritem keeps its index, cursor kind, fill colour and the square it was
 * last drawn in. labelcorneritems creates eight of them, and InRect tests a point against each
 * stored square in list order. A handle's square is only set when execute draws it, so hit-testing
 * finds nothing until the handles have been drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ts2x_Library.Label
{
    class labelcorneritem
    {
        /// <summary>
        /// This is a 1-based id. The collection assigns 1 through 8, which is separate from the
        /// handle's position in the list.
        /// </summary>
        private int index = 0;

        /// <summary>
        /// 索引
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        /// <summary>
        /// Defaults to false, and InRect does not consult it, so a hidden handle can still be hit.
        /// </summary>
        private bool visible = false;

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
        /// <summary>
        /// Has no setter. It changes only inside execute, and until then it is the empty rectangle
        /// at 0,0, which no point can fall inside.
        /// </summary>
        private Rectangle rect;

        /// <summary>
        /// 矩径
        /// </summary>
        public Rectangle Rect
        {
            get { return rect; }
        }
        Color canvasColor = Color.GreenYellow;

        /// <summary>
        /// 画布颜色
        /// </summary>
        public Color CanvasColor
        {
            get { return canvasColor; }
            set { canvasColor = value; }
        }
        CursorsOption cr;

        /// <summary>
        /// 游标
        /// </summary>
        public CursorsOption Cr
        {
            get { return cr; }
            set { cr = value; }
        }
        /// <summary>
        /// 画
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="size"></param>
        /// <param name="e"></param>
        public void execute(int left, int top, int size, Graphics e)
        {
            // Records the square before painting so that later hit-tests use exactly the area last
            // drawn. It is a size×size square with its top-left corner at left, top.
            rect = new Rectangle(left, top, size, size);
            SolidBrush b = null;
            b = new SolidBrush(CanvasColor);
            Pen p = new Pen(Color.Black, 1.0f);
            e.FillRectangle(b, rect);
            e.DrawRectangle(p, rect);
            b.Dispose();
            p.Dispose();
        }

    }
    /// <summary>
    /// 选中标签的8个角
    /// </summary>
    class labelcorneritems
    {
        List<labelcorneritem> buttons = new List<labelcorneritem>();
        private void Add(int id, CursorsOption cr)
        {
            labelcorneritem b = new labelcorneritem();
            b.Index = id;
            b.Cr = cr;
            buttons.Add(b);
        }
        /// <summary>
        /// Uses half-open bounds, so the right and bottom edges are excluded. For Rect(10,10,5,5),
        /// x values 10 through 14 hit and 15 misses.
        /// </summary>
        private bool PtInRect(Rectangle Rect, Point P)//判断这个点是包含在区域内
        {
            return (P.X >= Rect.Left) && (P.X < Rect.Right) && (P.Y >= Rect.Top) && (P.Y < Rect.Bottom);
        }

        /// <summary>
        /// The cursors come in mirrored pairs: 1 and 8 are NWSE, 2 and 7 are NS, 3 and 6 are NESW,
        /// and 4 and 5 are WE.
        /// </summary>
        public labelcorneritems()
        {
            Add(1, CursorsOption.SizeNWSE);
            Add(2, CursorsOption.SizeNS);
            Add(3, CursorsOption.SizeNESW);
            Add(4, CursorsOption.SizeWE);
            Add(5, CursorsOption.SizeWE);
            Add(6, CursorsOption.SizeNESW);
            Add(7, CursorsOption.SizeNS);
            Add(8, CursorsOption.SizeNWSE);

        }
        /// <summary>
        /// Takes the zero-based list position, so Items(0) is the handle with Index 1. A value
        /// outside 0 to 7 throws.
        /// </summary>
        public labelcorneritem Items(int index) { return buttons[index]; }
        /// <summary>
        /// Returns the first handle whose last drawn square contains p, or null. If squares
        /// overlap, the earlier handle in the list wins.
        /// </summary>
        public labelcorneritem InRect(Point p)
        {
            labelcorneritem rx = null;
            for (int i = 0; i < buttons.Count; i++)
            {
                rx = buttons[i];
                if (PtInRect(rx.Rect, p))
                {
                    return rx;
                }
            }
            return null;

        }
    }
}

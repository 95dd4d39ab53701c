/*
 * Hosts labeleditor controls for label editing in Windows Forms. Pageitems puts one editor on a
 * TabPage; PageControls is a TabControl that keeps a list of Pageitems alongside its tabs and
 * forwards key events to the editor of the selected tab. LabelEditorPage instead hosts a single
 * editor directly on a panel it paints itself. Both wrappers zoom their editor in whole steps from
 * 1 to 5. ElementItem holds the settings of one label element, and ElementItems is a list of them
 * with group data and lookup by Id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ts2x_Library.Label
{
    /// <summary>
    /// Pairs one labeleditor with the TabPage that shows it, and tracks that editor's zoom step and
    /// the file it came from.
    /// </summary>
    class Pageitems
    {
        private labeleditor label = null;
        private TabPage pagetab = null;
        private Rectangle rect;
        /// <summary>
        /// Current zoom step, kept between 1 and 5 by Zoom and Reduce; the editor's size is
        /// rescaled each time this changes.
        /// </summary>
        private int coefficient = 1;
        private string filename = "";

        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }

        /// <summary>
        /// Tab area used by PageControls for hit tests; it is stored as given and never computed
        /// here.
        /// </summary>
        public Rectangle Rect
        {
            get { return rect; }
            set { rect = value; }
        }

        /// <summary>
        /// Width and Height read and write the editor directly, so they report zoomed pixels, not
        /// the unzoomed size.
        /// </summary>
        public int Width
        {
            get { return label.Width; }
            set { label.Width = value; }
        }

        public int Height
        {
            get { return label.Height; }
            set { label.Height = value; }
        }

        public int LabelIndex
        {
            get { return label.LabelItems.LabelIndex; }
        }

        public labeleditor Label
        {
            get { return label; }
        }

        public TabPage Pagetab
        {
            get { return pagetab; }
        }

        /// <summary>
        /// Sets index and version on the editor's LabelItems before anything else, then places the
        /// editor 10 pixels in from the tab's corner; AutoScroll lets a zoomed editor larger than
        /// the tab be scrolled.
        /// </summary>
        public Pageitems(LabelVersion ver, int labelindex, string caption)
        {
            label = new labeleditor();
            label.LabelItems.LabelIndex = labelindex;
            label.LabelItems.LVersion = (int)ver;
            pagetab = new TabPage();
            pagetab.Text = caption;
            pagetab.AutoScroll = true;
            label.Top = 10;
            label.Left = 10;
            pagetab.Controls.Add(label);
        }

        /// <summary>
        /// Raises the zoom step by one, up to 5, and scales the size by new/old step. Example:
        /// width 300 at step 1 becomes 300/1*2 = 600 at step 2, then 600/2*3 = 900 at step 3. The
        /// division comes first, so a width that is not a multiple of the old step loses the
        /// remainder, e.g. 605 at step 2 gives 302*3 = 906.
        /// </summary>
        public void Zoom()
        {
            if (coefficient < 5)
            {
                coefficient++;
                if (label != null)
                {
                    label.Width = label.Width / (coefficient - 1) * coefficient;
                    label.Height = label.Height / (coefficient - 1) * coefficient;
                }
                label.Coefficient = coefficient;
            }
        }

        /// <summary>
        /// Inverse of Zoom, down to step 1: 900 at step 3 becomes 900/3*2 = 600. The size is scaled
        /// before the step is lowered because the old step is the divisor.
        /// </summary>
        public void Reduce()
        {
            if (coefficient > 1)
            {
                if (label != null)
                {
                    label.Width = label.Width / coefficient * (coefficient - 1);
                    label.Height = label.Height / coefficient * (coefficient - 1);
                }
                coefficient--;
                label.Coefficient = coefficient;
            }
        }
    }
    /// <summary>
    /// Keeps pages in the same order as the tabs it adds, so a tab's SelectedIndex can be used as
    /// an index into pages.
    /// </summary>
    class PageControls:TabControl
    {
        private List<Pageitems> pages = new List<Pageitems>();
        private const int CLOSE_SIZE = 15;
        private Point CurPoint = new Point(0,0);
        /// <summary>
        /// Index of the page whose Rect contains the mouse, or -1 for none.
        /// </summary>
        private int selectpage = -1;
        private int PageWidth = 0;

        /// <summary>
        /// Clears the mouse-over index and invalidates so the tabs are redrawn without it.
        /// </summary>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            selectpage = -1;
            Invalidate();
        }

        /// <summary>
        /// Checks each page's Rect in list order and keeps the first one that strictly contains (x,
        /// y); a point on an edge does not match. PageWidth ends up as the width of the last Rect
        /// examined.
        /// </summary>
        private void getselectpage(int x, int y)
        {
            for (int i = 0; i < pages.Count; i++)
            {
                PageWidth = pages[i].Rect.Width;
                if (x > pages[i].Rect.Left && x < pages[i].Rect.Right &&
                    y > pages[i].Rect.Top && y < pages[i].Rect.Bottom)
                {
                    selectpage = i;
                    return;
                }
            }
            selectpage = -1;
        }

        /// <summary>
        /// Lets the TabControl handle the key first, then passes it to the selected page's editor.
        /// IndexOf returns null when nothing is selected (SelectedIndex -1), so no editor gets the
        /// key.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Pageitems page = IndexOf(this.SelectedIndex);
            if (page != null) { page.Label.LabelKeyDown(e); }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            Pageitems page = IndexOf(this.SelectedIndex);
            if (page != null) { page.Label.LabelKeyUp(e); }
        }

        public List<Pageitems> Pages
        {
            get { return pages; }
        }

        /// <summary>
        /// The tab caption is labelindex + 1, so a zero-based index 0 shows as "1". The page goes
        /// into pages and its TabPage into Controls in the same call, which keeps list order and
        /// tab order matched.
        /// </summary>
        public Pageitems Add(LabelVersion ver, int labelindex, int width, int height)
        {
            int idx = this.TabPages.Count + 1;
            Pageitems item = new Pageitems(ver, labelindex, (labelindex + 1).ToString());
            item.Width = width;
            item.Height = height;
            pages.Add(item);
            this.Controls.Add(item.Pagetab);
            return item;
        }

        /// <summary>
        /// Returns null for any index outside 0..Count-1 instead of throwing.
        /// </summary>
        public Pageitems IndexOf(int index)
        {
            if (index < 0 || index >= pages.Count) { return null; }
            else { return pages[index]; }
        }

        /// <summary>
        /// Creates a 0 by 0 page with version lvM3Label and index 0, then clears the editor, loads
        /// the file and initialises it, in that order. The caption is set again afterwards because
        /// the loaded LabelIndex can differ from the 0 used to create the tab.
        /// </summary>
        public Pageitems LoadToFileTxt(string filename)
        {
            Pageitems page = Add(LabelVersion.lvM3Label, 0, 0, 0);
            page.FileName = filename;
            page.Label.Clear();
            page.Label.LoadToFile(filename, LoadDataOption.loNULL);
            page.Label.InitLabel();
            page.Pagetab.Text = (page.Label.LabelItems.LabelIndex + 1).ToString();
            return page;
        }

        /// <summary>
        /// Saves the editor of the given page; no tab or list state changes.
        /// </summary>
        public void SaveToFileTxt(Pageitems e, string filename)
        {
            e.Label.SaveToFile(filename);
        }

        public void Packagefile(Pageitems e, string labelfilename, string mapfilename)
        {
            
        }
    }

    /// <summary>
    /// Panel that hosts a single labeleditor, with the same zoom rules as Pageitems and a painted
    /// background and border.
    /// </summary>
    class LabelEditorPage : Panel
    {
        private labeleditor label = null;
        private int coefficient = 1;
        private string filename = "";

        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }

        public int LWidth
        {
            get { return label.Width; }
            set { label.Width = value; }
        }

        public int LHeight
        {
            get { return label.Height; }
            set { label.Height = value; }
        }

        /// <summary>
        /// Unlike Pageitems, this index can be set, and the value goes straight to the editor's
        /// LabelItems.
        /// </summary>
        public int LabelIndex
        {
            get { return label.LabelItems.LabelIndex; }
            set { label.LabelItems.LabelIndex = value;}
        }

        public labeleditor Label
        {
            get { return label; }
        }
        
        /// <summary>
        /// Starts with index 0 and version 0 and places the editor 10 pixels in from the panel's
        /// corner; Add can set these values later.
        /// </summary>
        public LabelEditorPage()
        {
            label = new labeleditor();
            label.LabelItems.LabelIndex = 0;
            label.LabelItems.LVersion = 0;
            label.Top = 10;
            label.Left = 10;
            this.Controls.Add(label);
        }

        /// <summary>
        /// Same stepping as Pageitems.Zoom: the size is multiplied by new/old step, dividing first,
        /// with the step limited to 5.
        /// </summary>
        public void Zoom()
        {
            if (coefficient < 5)
            {
                coefficient++;
                if (label != null)
                {
                    label.Width = label.Width / (coefficient - 1) * coefficient;
                    label.Height = label.Height / (coefficient - 1) * coefficient;
                }
                label.Coefficient = coefficient;
            }
        }

        /// <summary>
        /// Same as Pageitems.Reduce: the size is scaled by (step-1)/step while the old step is
        /// still current, with step 1 as the floor.
        /// </summary>
        public void Reduce()
        {
            if (coefficient > 1)
            {
                if (label != null)
                {
                    label.Width = label.Width / coefficient * (coefficient - 1);
                    label.Height = label.Height / coefficient * (coefficient - 1);
                }
                coefficient--;
                label.Coefficient = coefficient;
            }
        }

        /// <summary>
        /// No editor or page is created here; the one hosted editor gets the new size, index and
        /// version.
        /// </summary>
        public void Add(LabelVersion ver, int labelindex, int width, int height)
        {
            this.LWidth = width;
            this.LHeight = height;
            label.LabelItems.LabelIndex = labelindex;
            label.LabelItems.LVersion = (int)ver;
        }

        /// <summary>
        /// Clear runs before LoadToFile and InitLabel after it, the same order as
        /// PageControls.LoadToFileTxt.
        /// </summary>
        public void LoadToFileTxt(string filename)
        {
            this.Label.Clear();
            this.Label.LoadToFile(filename, LoadDataOption.loNULL);
            this.Label.InitLabel();
        }

        /// <summary>
        /// Writes this panel's editor to the file.
        /// </summary>
        public void SaveToFileTxt(Pageitems e, string filename)
        {
            this.Label.SaveToFile(filename);
        }

        /// <summary>
        /// The base handler runs first, then the hosted editor gets every key down event, since
        /// this panel has only one editor.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            label.LabelKeyDown(e); 
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            label.LabelKeyUp(e);
        }

        /// <summary>
        /// Client area at the origin, rebuilt from the current size on each read.
        /// </summary>
        private Rectangle Rect
        {
            get { return new Rectangle(0, 0, this.Width, this.Height); }
        }

        /// <summary>
        /// Left empty so the default background is not drawn; OnPaint fills the whole client area
        /// itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Fills the client area with BlanchedAlmond, then draws a one-pixel YellowGreen outline
        /// over it; both brush and pen are disposed after use.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.BlanchedAlmond);
            e.Graphics.FillRectangle(brush, Rect);
            brush.Dispose();
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.YellowGreen, 1)) e.Graphics.DrawRectangle(pen, Rect);
        }
    }

    /// <summary>
    /// One label element: identity and type, caption and display name, value, size, visibility and
    /// output format settings. Only some of these can be changed after construction.
    /// </summary>
    class ElementItem
    {
        private int type = 0;
        private int propertyid = 0;
        private LabelDataOption labeloption = LabelDataOption.ldoNULL;
        private string caption = "";
        private int elvalue = 0;
        private int width = 0;
        private int height = 0;
        private bool multinomial = true;
        private int id = 0;
        private bool visible = true;
        private int maxwidth = 0;
        private int maxheight = 0;
        private int minwidth = 0;
        private int minheight = 0;
        private string displayname = "";
        private bool islabelcorneritemuse = true;
        private bool printunit = false;
        private TimeFormatOption timeformat = TimeFormatOption.NULL;
        private DateFormatOption dateformat = DateFormatOption.NULL;
        /// <summary>
        /// Set only when the constructor gets a non-null value, so it stays null otherwise.
        /// </summary>
        public PropertyPeriods Visibles = null;

        public bool PrintUnit
        {
            get { return printunit; }
            set { printunit = value; }
        }

        public TimeFormatOption TimeFormat
        {
            get { return timeformat; }
            set { timeformat = value; }
        }

        public DateFormatOption DateFormat
        {
            get { return dateformat; }
            set { dateformat = value; }
        }

        public int Width
        {
            get { return width; }
        }

        public int Height
        {
            get { return height; }
        }

        public string DisplayName
        {
            get { return displayname; }
        }

        public bool IslabelcorneritemUse
        {
            get { return islabelcorneritemuse; }
            set { islabelcorneritemuse = value; }
        }

        public int MaxWidth
        {
            get { return maxwidth; }
            set { maxwidth = value; }
        }

        public int MaxHeight
        {
            get { return maxheight; }
            set { maxheight = value; }
        }

        public int MinWidth
        {
            get { return minwidth; }
            set { minwidth = value; }
        }

        public int MinHeight
        {
            get { return minheight; }
            set { minheight = value; }
        }

        public bool Visible
        {
            get { return visible; }
        }

        public LabelDataOption LabelOption
        {
            get { return labeloption; }
        }

        public int Id
        {
            get { return id; }
        }

        public bool Multinomial
        {
            get { return multinomial; }
        }

        public int Type
        {
            get { return type; } 
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public int PropertyId
        {
            get { return propertyid; }
            set { propertyid = value; }
        }

        public int Value
        {
            get { return elvalue; }
        }

        /// <summary>
        /// Copies the arguments into fields. The min and max sizes, PrintUnit and the time and date
        /// formats are not set here; they keep their defaults until set through their properties or
        /// ElementItems.InitProperty.
        /// </summary>
        public ElementItem(int n, int mode, int ptyid, string cap, 
            string display, int value, int w, int h, bool mul, LabelDataOption ldop, 
            bool b, PropertyPeriods visibles)
        {
            type = mode;
            propertyid = ptyid;
            caption = cap;
            elvalue = value;
            width = w;
            height = h;
            multinomial = mul;
            id = n;
            labeloption = ldop;
            visible = b;
            displayname = display;
            if (visibles != null) { Visibles = visibles; }
        }
    }

    /// <summary>
    /// List of ElementItem objects for one group, with the group's type, caption, row, index and
    /// position.
    /// </summary>
    class ElementItems : List<ElementItem>
    {
        private ElementLabelType type = ElementLabelType.eltNull;
        private LabelVersion lversion = LabelVersion.lvM3Label;
        private string caption = "";
        private int row = 0;
        private int index = 0;
        private int x = 0;
        private int y = 0;

        public int Y
        {
            get { return y; }
            set { y = value; }
        }

        public int X
        {
            get { return x; }
            set { x = value; }
        }

        public LabelVersion LVersion
        {
            get { return lversion; }
            set { lversion = value; }
        }

        public int Row
        {
            set { row = value; }
            get { return row; }
        }

        public int Index
        {
            set { index = value; }
            get { return index; }
        }

        /// <summary>
        /// Linear scan that returns the first item whose Id matches; if Ids repeat, later matches
        /// are never returned, and a missing Id gives null.
        /// </summary>
        public ElementItem IndexOfItem(int id)
        {
            ElementItem e;
            for (int i = 0; i < this.Count; i++)
            {
                e = this[i];
                if (e.Id == id) { return e; }
            }
            return null;
        }

        public ElementLabelType Type
        {
            get { return type; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public ElementItems(ElementLabelType mode, string cap, int irow, int idx)
        {
            row = irow;
            index = idx;
            type = mode;
            caption = cap;
        }

        /// <summary>
        /// Sets the same print-unit flag and time and date formats on every item already in the
        /// list; items added later keep their own values.
        /// </summary>
        public void InitProperty(bool uprint, TimeFormatOption tftime, DateFormatOption dfdate)
        {
            ElementItem e;
            for (int i = 0; i < this.Count; i++)
            {
                e = this[i];
                e.PrintUnit = uprint;
                e.TimeFormat = tftime;
                e.DateFormat = dfdate;
            }
        }

        /// <summary>
        /// Takes visibles, mul, w and h in a different order from the ElementItem constructor and
        /// passes them on in constructor order. this.Add(item) calls the inherited List.Add, since
        /// the argument counts differ.
        /// </summary>
        public ElementItem Add(int n, int mode, int ptyid, string cap,
            string display, int value, PropertyPeriods visibles, bool mul, int w, int h,
            LabelDataOption ldop, bool visible)
        {
            ElementItem item = new ElementItem(n, mode, ptyid, cap, display,
                value, w, h, mul, ldop, visible, visibles);
            this.Add(item);
            return item;
        }
    }
}

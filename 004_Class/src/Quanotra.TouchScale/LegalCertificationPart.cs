/*
 * Drives a scale display strip: tare, net weight, unit price and total appear in seven-segment
 * readouts, with a top row for range, e value, tare limit, scale mode, date and battery. The
 * constructor picks one of four layout builders by device type and then overwrites the built-in
 * captions with strings from ResourceService. It also hooks taps on three readouts and registers
 * GetControls with WeightInfoHandler, so that handler can find controls by element name. Callers
 * then push values through RefreshScaleBasicInfo, RefreshDateTime, PowerInfo and ApplyTheme. Taps
 * on net weight, price and total build a digit string that CheckClickMatch compares with the
 * sequence 1-2-3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Quanotra.TouchScale.Services;
using Quanotra.TouchScale.Controls;


namespace Quanotra.TouchScale
{
    public class LegalCertificationPart : UserControl
    {
        #region Field
        /// <summary>
        /// Resource names for the layout strings; LoadLayout selects one of them by device type.
        /// </summary>
        private const string Layout_1366x768_TS5s = "Layout_1366x768_TS5s";
        private const string Layout_1280x800_TS5 = "Layout_1280x800_TS5";
        private const string Layout_1280x800_TS4 = "Layout_1280x800_TS4";
        private const string Layout_1024x768_TS2 = "Layout_1024x768_TS2";
        private const string Layout_800x600_TS2 = "Layout_800x600_TS2";
        private const string Layout_600x800_TS1 = "Layout_600x800_TS1";

        private IContainer components = null;

        /// <summary>
        /// Reads this control's own embedded resources; LoadLayout and GetResourceString look up
        /// entries in it by name.
        /// </summary>
        ComponentResourceManager resources = new ComponentResourceManager(typeof(LegalCertificationPart));
        string layoutString = string.Empty;

        TouchScaleDeviceTypes scaleType = TouchScaleDeviceTypes.TS5;

        /// <summary>
        /// Holds one digit per tap on a readout ('1' net weight, '2' price, '3' total), in tap
        /// order.
        /// </summary>
        string clickMatchString = string.Empty;

        private Panel panel2;
        private SevenSegmentLabel lblTotalPrice;
        private SevenSegmentLabel lblPrice;
        private SevenSegmentLabel lblNetWeight;
        private Label lblWeightCaption;
        private Label lblNetWeightUnit;
        private Label lblTotalPriceUnit;
        private Label lblTotalPriceCaption;
        private Label lblPriceUnit;
        private Label lblPriceCaption;
        private Label lblMaxTareRange;
        private Label lblDateTime;
        private Panel panel1;
        private Label lblMaxRange;
        private Label lblE;
        private Label lblMinRange;
        /// <summary>
        /// label6, label7 and label9 are the thin white vertical separators between the readout
        /// columns; ApplyTheme uses their names to leave them uncoloured.
        /// </summary>
        private Label label9;
        private Label label7;
        private Label label6;
        private Panel pnlPriceFixIndicator;
        private Label label20;
        private Panel pnlNetWeightSteadyIndicator;
        private Label label19;
        private Panel pnlNetWeightIndicator;
        private Label label18;
        private Panel pnlTareWeightIndicator;
        private Label label8;
        private Label lblTareWeightUnit;
        private Label lblTareCaption;
        private SevenSegmentLabel lblTareWeight;
        private Panel pnlTotalPriceFixIndicator;
        private Label label4;
        private Panel pnlWeightFixIndicator;
        private Label label10;
        private Label lblScaleMode;
        private BatteryLife lblBatteryLife;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public LegalCertificationPart(TouchScaleDeviceTypes scaleType)
        {
            // Every layout builder must run before anything else in the constructor, because
            // ReadResource and the event hookups dereference the fields it creates. TS4, TS5 and
            // TSDB share the TS5 layout.
            switch (scaleType)
            {
                case TouchScaleDeviceTypes.TS1:
                    TS1_InitializeComponent();
                    break;
                case TouchScaleDeviceTypes.TS2:
                    TS2_InitializeComponent();
                    break;
                case TouchScaleDeviceTypes.TS4:
                case TouchScaleDeviceTypes.TS5:
                case TouchScaleDeviceTypes.TSDB:
                    TS5_InitializeComponent();
                    break;
                case TouchScaleDeviceTypes.TS5S:
                    TS5S_InitializeComponent();
                    break;
            }
            // Runs after the layout builder so the resource captions replace the texts set while
            // the controls were built.
            this.ReadResource();
            this.scaleType = scaleType;

            // Only these three readouts feed the tap sequence; tare weight is not hooked.
            this.lblNetWeight.MouseDown += new MouseEventHandler(this.lblValue_MouseDown);
            this.lblPrice.MouseDown += new MouseEventHandler(this.lblValue_MouseDown);
            this.lblTotalPrice.MouseDown += new MouseEventHandler(this.lblValue_MouseDown);
            // Hands GetControls to WeightInfoHandler, which from then on can reach this instance's
            // controls by name.
            this.InitControls();
        }
        #endregion

        #region Method
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Frees only the designer container; the child controls are disposed through the base
            // UserControl.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void RefreshBatteryVisable()
        {
            LogService.Info("aaa");
            if (this.lblBatteryLife != null)
            {
                LogService.Info("bbbIsHasBattery " + ScaleFunctionsProvider.GetInstance().IsHasBattery);
                // Shows the battery gauge only when ScaleFunctionsProvider reports a battery; the
                // null check covers a gauge that was never created.
                this.lblBatteryLife.Visible = ScaleFunctionsProvider.GetInstance().IsHasBattery;
            }
        }

        /// <summary>
        /// Theme colours are stored in fields so the recursive ApplyTheme(Control) overload can
        /// read them without passing them down each level.
        /// </summary>
        Color accentColor;
        Color backColor;
        Color accentForeColor;

        public void ApplyTheme(Color accentColor, Color backColor, Color accentForeColor)
        {
            // The fields must be set before the walk below, or the recursion would paint with the
            // previous theme.
            this.accentColor = accentColor;
            this.backColor = backColor;
            this.accentForeColor = accentForeColor;

            foreach (Control c in this.Controls)
            {
                this.ApplyTheme(c);
            }
        }

        /// <summary>
        /// PowerInfo
        /// </summary>
        public PowerInfo PowerInfo
        {
            // Write-only: each new power reading goes straight to the battery gauge, and nothing
            // is kept here.
            set
            {
                if (this.lblBatteryLife != null)
                {
                    this.lblBatteryLife.UpdateBatteryLife(value);
                }
            }
        }

        public void RefreshScaleBasicInfo(string range, string min, string e, string t)
        {
            // The value t goes to the tare range label; each label is invalidated so it repaints
            // at once.
            this.lblMaxRange.Text = range;
            this.lblMinRange.Text = min;
            this.lblE.Text = e;

            this.lblMaxTareRange.Text = t;

            this.lblMaxRange.Invalidate();
            this.lblMinRange.Invalidate();
            this.lblE.Invalidate();
            this.lblMaxTareRange.Invalidate();
        }

        void ApplyTheme(Control c)
        {
            // The branches are tested in order: a seven-segment readout takes the accent colours,
            // plain labels and panels take the background colour, and other control types keep
            // their colours. Their children are still visited.
            if (c is SevenSegmentLabel)
            {
                c.BackColor = this.accentColor;
                c.ForeColor = this.accentForeColor;
            }
            else if (c is Label)
            {
                if (c.Name == label6.Name || c.Name == label7.Name || c.Name == label9.Name)
                {
                    // 白色的2个竖着实线不能理
                }
                else
                {
                    c.BackColor = this.backColor;
                }
            }
            else if (c is Panel)
            {
                c.BackColor = this.backColor;
            }

            // Recurses through every level, so labels docked inside indicator panels get themed as
            // well.
            foreach (Control ctrl in c.Controls)
            {
                this.ApplyTheme(ctrl);
            }
        }

        public void RefreshDateTime(string value)
        {
            // A null or empty value keeps the previous date text, but the label still repaints.
            if (!string.IsNullOrEmpty(value))
                this.lblDateTime.Text = value;

            this.lblDateTime.Invalidate();
        }
        #endregion

        #region private Method
        /// <summary>
        /// 读取资源文件信息
        /// </summary>
        private void ReadResource()
        {
            // Each lookup supplies an English fallback, which is used when the key has no entry in
            // ResourceService.
            this.label20.Text = ResourceService.GetString("Layout.ScaleElements.Price Fix Indicator", "Fixed");
            this.label4.Text = ResourceService.GetString("Layout.ScaleElements.TotalPrice Fix Indicator", "Fixed");
            this.label10.Text = ResourceService.GetString("Layout.ScaleElements.Weight Fix Indicator", "Fixed");
            this.lblWeightCaption.Text = ResourceService.GetString("Layout.ScaleElements.Net Weight Text", "Weight");
            this.lblTotalPriceCaption.Text = ResourceService.GetString("Layout.ScaleElements.Total Text", "Total");
            this.lblPriceCaption.Text = ResourceService.GetString("Layout.ScaleElements.Price Text", "Price");

            this.lblTareCaption.Text = ResourceService.GetString("Layout.ScaleElements.Tare Weight Text", "Tare");

            this.lblMaxTareRange.Text = ResourceService.GetString("Layout.ScaleElements.Tare Range", "T= -5.998kg");
            this.lblMaxRange.Text = ResourceService.GetString("Layout.ScaleElements.Measuring Range Info", "Max 6/15kg");
            this.lblE.Text = ResourceService.GetString("Layout.ScaleElements.e Value", "e=2/5g");
            this.lblMinRange.Text = ResourceService.GetString("Layout.ScaleElements.Minimun Measure Weight", "Min 40g");
            
        }

        private void lblValue_MouseDown(object sender, MouseEventArgs e)
        {
            // Matches on Name rather than on the reference; a tap on any other control adds
            // nothing.
            SevenSegmentLabel ctrl = sender as SevenSegmentLabel;
            if (ctrl.Name == this.lblNetWeight.Name)
            {
                this.clickMatchString = this.clickMatchString + "1";
            }
            else if (ctrl.Name == this.lblPrice.Name)
            {
                this.clickMatchString = this.clickMatchString + "2";
            }
            else if (ctrl.Name == this.lblTotalPrice.Name)
            {
                this.clickMatchString = this.clickMatchString + "3";
            }

            // Raises this control's own MouseDown with the child's event arguments, so its
            // subscribers see coordinates relative to the tapped readout.
            this.OnMouseDown(e);
        }

        /// <summary>
        /// A full reset clears the sequence. A partial reset keeps only the last tap, so a sequence
        /// can start from it: "112" becomes "2". An empty string is left as it is.
        /// </summary>
        public void ResetClickMatchString(bool isFullReset)
        {
            if (isFullReset)
                this.clickMatchString = string.Empty;
            else
            {
                if (this.clickMatchString.Length >= 1)
                {
                    this.clickMatchString = this.clickMatchString[this.clickMatchString.Length - 1].ToString();
                }
            }
        }

        public bool CheckClickMatch()
        {
            // The string must equal "123" exactly: taps net, price, total give true, while net,
            // net, price, total give "1123" and false.
            return this.clickMatchString == "123";
        }

        private void LoadLayout(TouchScaleDeviceTypes scaleType)
        {
            // If no case matches, resource stays empty and the lookup below uses that name.
            string resource = string.Empty;
            switch (scaleType)
            {
                case TouchScaleDeviceTypes.TS1:
                    resource = Layout_600x800_TS1;
                    break;
                case TouchScaleDeviceTypes.TS2:
                    resource = Layout_800x600_TS2;
                    break;
                case TouchScaleDeviceTypes.TS4:
                    resource = Layout_1280x800_TS4;
                    break;
                case TouchScaleDeviceTypes.TS5:
                    resource = Layout_1280x800_TS5;
                    break;
                case TouchScaleDeviceTypes.TS5S:
                    resource = Layout_1366x768_TS5s;
                    break;
            }

            this.layoutString = this.resources.GetObject(resource).ToString();
        }

        /// <summary>
        /// 初始化控件显示
        /// </summary>
        private void InitControls()
        {
            // Turns WeightInfoHandler on and gives it this instance's lookup, replacing any lookup
            // registered before.
            WeightInfoHandler.GetInstance().Enabled = true;
            WeightInfoHandler.GetInstance().GetControls = GetControls;
        }

        /// <summary>
        /// 获取资源文件keyname指定的内容
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
        private string GetResourceString(string keyName)
        {
            return resources.GetObject(keyName).ToString();
        }

        #endregion

        /// <summary>
        /// 获取指定的名称的控件
        /// </summary>
        /// <param name="groupName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<Control> GetControls(string groupName, string name)
        {
            // groupName is not used; the match depends only on name. Every call returns a new
            // list, so callers may change it freely.
            List<Control> controls = null;
            switch (name)
            {
                case "Net Weight":
                    controls = new List<Control>();
                    controls.Add(this.lblNetWeight);
                    return controls;
                case "Net Weight Text":
                    controls = new List<Control>();
                    controls.Add(this.lblWeightCaption);
                    return controls;
                case "Tare Weight":
                    controls = new List<Control>();
                    controls.Add(this.lblTareWeight);
                    return controls;
                case "Price":
                    controls = new List<Control>();
                    controls.Add(this.lblPrice);
                    return controls;
                case "Total":
                    controls = new List<Control>();
                    controls.Add(this.lblTotalPrice);
                    return controls;
                case "Tare Weight Indicator":
                    controls = new List<Control>();
                    controls.Add(this.pnlTareWeightIndicator);
                    return controls;
                case "Net Weight Indicator":
                    controls = new List<Control>();
                    controls.Add(this.pnlNetWeightIndicator);
                    return controls;
                case "Weight Steady Indicator":
                    controls = new List<Control>();
                    controls.Add(this.pnlNetWeightSteadyIndicator);
                    return controls;
                case "Tare Weight Unit":
                    controls = new List<Control>();
                    controls.Add(this.lblTareWeightUnit);
                    return controls;
                case "Tare Weight Text":
                    controls = new List<Control>();
                    controls.Add(this.lblTareCaption);
                    return controls;
                case "Net Weight Unit":
                    controls = new List<Control>();
                    controls.Add(this.lblNetWeightUnit);
                    return controls;
                case "Price Unit":
                    controls = new List<Control>();
                    controls.Add(this.lblPriceUnit);
                    return controls;
                case "Total Unit":
                    controls = new List<Control>();
                    controls.Add(this.lblTotalPriceUnit);
                    return controls;
                case "Price Fix Indicator":
                    controls = new List<Control>();
                    controls.Add(this.pnlPriceFixIndicator);
                    return controls;
                case "Weight Fix Indicator":
                    controls = new List<Control>();
                    controls.Add(this.pnlWeightFixIndicator);
                    return controls;
                case "TotalPrice Fix Indicator":
                    controls = new List<Control>();
                    controls.Add(this.pnlTotalPriceFixIndicator);
                    return controls;

                    //Range Info
                case "Measuring Range Info":
                    controls = new List<Control>();
                    controls.Add(this.lblMaxRange);
                    return controls;
                case "Minimun Measure Weight":
                    controls = new List<Control>();
                    controls.Add(this.lblMinRange);
                    return controls;
                case "e Value":
                    controls = new List<Control>();
                    controls.Add(this.lblE);
                    return controls;
                case "Scale Info":          // Tare Weight Range
                    controls = new List<Control>();
                    controls.Add(this.lblMaxTareRange);
                    return controls;
                case "Scale mode":
                    controls = new List<Control>();
                    controls.Add(this.lblScaleMode);
                    return controls;
                // These two receivable elements exist in the handler's vocabulary but have no
                // control in this view, so they map to an empty list.
                case "Receiveable Caption":
                    controls = new List<Control>();
                    return controls;

                case "Receivable":
                    controls = new List<Control>();
                    return controls;

            }

            // Unknown names also give an empty list rather than null, so callers can iterate
            // without a check.
            return new List<Control>();
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the 598 by 124 layout. Here the top info row (panel1) sits inside panel2 at the
        /// origin, and the scale mode label and two fix indicators are added straight to this
        /// control. The four readouts tile one row: tare 0–130, net 130–300, price 300–450, total
        /// 450–600.
        /// </summary>
        private void TS1_InitializeComponent()
        {
            this.panel2 = new Panel();
            this.pnlPriceFixIndicator = new Panel();
            this.label20 = new Label();
            this.pnlNetWeightSteadyIndicator = new Panel();
            this.label19 = new Label();
            this.pnlNetWeightIndicator = new Panel();
            this.label18 = new Label();
            this.panel1 = new Panel();
            this.lblBatteryLife = new BatteryLife();
            this.lblDateTime = new Label();
            this.lblMaxTareRange = new Label();
            this.lblMaxRange = new Label();
            this.lblE = new Label();
            this.lblMinRange = new Label();
            this.pnlTareWeightIndicator = new Panel();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.lblWeightCaption = new Label();
            this.lblTotalPriceUnit = new Label();
            this.lblTotalPriceCaption = new Label();
            this.lblPriceUnit = new Label();
            this.lblPriceCaption = new Label();
            this.lblNetWeightUnit = new Label();
            this.lblTareWeightUnit = new Label();
            this.lblTareCaption = new Label();
            this.lblTotalPrice = new SevenSegmentLabel();
            this.lblPrice = new SevenSegmentLabel();
            this.lblNetWeight = new SevenSegmentLabel();
            this.lblTareWeight = new SevenSegmentLabel();
            this.pnlTotalPriceFixIndicator = new Panel();
            this.label4 = new Label();
            this.pnlWeightFixIndicator = new Panel();
            this.label10 = new Label();
            this.lblScaleMode = new Label();
            this.panel2.SuspendLayout();
            this.pnlPriceFixIndicator.SuspendLayout();
            this.pnlNetWeightSteadyIndicator.SuspendLayout();
            this.pnlNetWeightIndicator.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTareWeightIndicator.SuspendLayout();
            this.pnlTotalPriceFixIndicator.SuspendLayout();
            this.pnlWeightFixIndicator.SuspendLayout();
            this.SuspendLayout();
            // panel2
            this.panel2.BackColor = Color.Black;
            this.panel2.Controls.Add(this.pnlPriceFixIndicator);
            this.panel2.Controls.Add(this.pnlNetWeightSteadyIndicator);
            this.panel2.Controls.Add(this.pnlNetWeightIndicator);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.pnlTareWeightIndicator);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblWeightCaption);
            this.panel2.Controls.Add(this.lblTotalPriceUnit);
            this.panel2.Controls.Add(this.lblTotalPriceCaption);
            this.panel2.Controls.Add(this.lblPriceUnit);
            this.panel2.Controls.Add(this.lblPriceCaption);
            this.panel2.Controls.Add(this.lblNetWeightUnit);
            this.panel2.Controls.Add(this.lblTareWeightUnit);
            this.panel2.Controls.Add(this.lblTareCaption);
            this.panel2.Controls.Add(this.lblTotalPrice);
            this.panel2.Controls.Add(this.lblPrice);
            this.panel2.Controls.Add(this.lblNetWeight);
            this.panel2.Controls.Add(this.lblTareWeight);
            this.panel2.Location = new Point(-1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(600, 125);
            // pnlPriceFixIndicator
            this.pnlPriceFixIndicator.Controls.Add(this.label20);
            this.pnlPriceFixIndicator.Location = new Point(361, 19);
            this.pnlPriceFixIndicator.Name = "pnlPriceFixIndicator";
            this.pnlPriceFixIndicator.Size = new Size(41, 14);
            // label20
            this.label20.BackColor = Color.Black;
            this.label20.Dock = DockStyle.Fill;
            this.label20.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.label20.ForeColor = Color.White;
            this.label20.Location = new Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(41, 14);
            this.label20.Text = "Fixed";
            this.label20.TextAlign = ContentAlignment.TopCenter;
            // pnlNetWeightSteadyIndicator
            this.pnlNetWeightSteadyIndicator.Controls.Add(this.label19);
            this.pnlNetWeightSteadyIndicator.Location = new Point(203, 32);
            this.pnlNetWeightSteadyIndicator.Name = "pnlNetWeightSteadyIndicator";
            this.pnlNetWeightSteadyIndicator.Size = new Size(34, 16);
            // label19
            this.label19.BackColor = Color.Black;
            this.label19.Dock = DockStyle.Fill;
            this.label19.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.label19.ForeColor = Color.White;
            this.label19.Location = new Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(34, 16);
            this.label19.Text = "ST";
            this.label19.TextAlign = ContentAlignment.TopCenter;
            // pnlNetWeightIndicator
            this.pnlNetWeightIndicator.Controls.Add(this.label18);
            this.pnlNetWeightIndicator.Location = new Point(202, 17);
            this.pnlNetWeightIndicator.Name = "pnlNetWeightIndicator";
            this.pnlNetWeightIndicator.Size = new Size(44, 16);
            // label18
            this.label18.BackColor = Color.Black;
            this.label18.Dock = DockStyle.Fill;
            this.label18.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.label18.ForeColor = Color.White;
            this.label18.Location = new Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(44, 16);
            this.label18.Text = "->0<-";
            this.label18.TextAlign = ContentAlignment.TopCenter;
            // panel1
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.lblBatteryLife);
            this.panel1.Controls.Add(this.lblDateTime);
            this.panel1.Controls.Add(this.lblMaxTareRange);
            this.panel1.Controls.Add(this.lblMaxRange);
            this.panel1.Controls.Add(this.lblE);
            this.panel1.Controls.Add(this.lblMinRange);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(600, 18);
            // lblBatteryLife
            this.lblBatteryLife.BackColor = Color.Black;
            this.lblBatteryLife.BorderColor = Color.White;
            this.lblBatteryLife.ForeColor = Color.White;
            this.lblBatteryLife.Location = new Point(522, 0);
            this.lblBatteryLife.Name = "lblBatteryLife";
            this.lblBatteryLife.Size = new Size(74, 16);
            this.lblBatteryLife.StatusBarColor = Color.White;
            this.lblBatteryLife.TabIndex = 0;
            this.lblBatteryLife.Text = "label1";
            // lblDateTime
            this.lblDateTime.BackColor = Color.Black;
            this.lblDateTime.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblDateTime.ForeColor = Color.White;
            this.lblDateTime.Location = new Point(404, 0);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new Size(117, 18);
            this.lblDateTime.Text = "2011-12-31 13:56";
            this.lblDateTime.TextAlign = ContentAlignment.TopCenter;
            // lblMaxTareRange
            this.lblMaxTareRange.BackColor = Color.Black;
            this.lblMaxTareRange.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblMaxTareRange.ForeColor = Color.White;
            this.lblMaxTareRange.Location = new Point(303, 0);
            this.lblMaxTareRange.Name = "lblMaxTareRange";
            this.lblMaxTareRange.Size = new Size(101, 18);
            this.lblMaxTareRange.Text = "T= -5.998kg";
            this.lblMaxTareRange.TextAlign = ContentAlignment.TopCenter;
            // lblMaxRange
            this.lblMaxRange.BackColor = Color.Black;
            this.lblMaxRange.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblMaxRange.ForeColor = Color.White;
            this.lblMaxRange.Location = new Point(0, 0);
            this.lblMaxRange.Name = "lblMaxRange";
            this.lblMaxRange.Size = new Size(101, 18);
            this.lblMaxRange.Text = "Max 6/15kg";
            this.lblMaxRange.TextAlign = ContentAlignment.TopCenter;
            // lblE
            this.lblE.BackColor = Color.Black;
            this.lblE.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblE.ForeColor = Color.White;
            this.lblE.Location = new Point(202, 0);
            this.lblE.Name = "lblE";
            this.lblE.Size = new Size(101, 18);
            this.lblE.Text = "e=2/5g";
            this.lblE.TextAlign = ContentAlignment.TopCenter;
            // lblMinRange
            this.lblMinRange.BackColor = Color.Black;
            this.lblMinRange.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblMinRange.ForeColor = Color.White;
            this.lblMinRange.Location = new Point(101, 0);
            this.lblMinRange.Name = "lblMinRange";
            this.lblMinRange.Size = new Size(101, 18);
            this.lblMinRange.Text = "Min 40g";
            this.lblMinRange.TextAlign = ContentAlignment.TopCenter;
            // pnlTareWeightIndicator
            this.pnlTareWeightIndicator.Controls.Add(this.label8);
            this.pnlTareWeightIndicator.Location = new Point(238, 32);
            this.pnlTareWeightIndicator.Name = "pnlTareWeightIndicator";
            this.pnlTareWeightIndicator.Size = new Size(35, 17);
            // label8
            this.label8.BackColor = Color.Black;
            this.label8.Dock = DockStyle.Fill;
            this.label8.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(35, 17);
            this.label8.Text = "Net";
            this.label8.TextAlign = ContentAlignment.TopCenter;
            // label9
            this.label9.BackColor = Color.White;
            this.label9.Location = new Point(449, 22);
            this.label9.Name = "label9";
            this.label9.Size = new Size(2, 30);
            this.label9.Text = "label9";
            // label7
            this.label7.BackColor = Color.White;
            this.label7.Location = new Point(299, 20);
            this.label7.Name = "label7";
            this.label7.Size = new Size(2, 30);
            this.label7.Text = "label7";
            // label6
            this.label6.BackColor = Color.White;
            this.label6.Location = new Point(130, 18);
            this.label6.Name = "label6";
            this.label6.Size = new Size(2, 31);
            this.label6.Text = "label6";
            // lblWeightCaption
            this.lblWeightCaption.BackColor = Color.Black;
            this.lblWeightCaption.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblWeightCaption.ForeColor = Color.White;
            this.lblWeightCaption.Location = new Point(132, 19);
            this.lblWeightCaption.Name = "lblWeightCaption";
            this.lblWeightCaption.Size = new Size(71, 26);
            this.lblWeightCaption.Text = "Weight";
            this.lblWeightCaption.TextAlign = ContentAlignment.TopCenter;
            // lblTotalPriceUnit
            this.lblTotalPriceUnit.BackColor = Color.Black;
            this.lblTotalPriceUnit.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblTotalPriceUnit.ForeColor = Color.White;
            this.lblTotalPriceUnit.Location = new Point(537, 23);
            this.lblTotalPriceUnit.Name = "lblTotalPriceUnit";
            this.lblTotalPriceUnit.Size = new Size(61, 20);
            this.lblTotalPriceUnit.Text = "$";
            this.lblTotalPriceUnit.TextAlign = ContentAlignment.TopRight;
            // lblTotalPriceCaption
            this.lblTotalPriceCaption.BackColor = Color.Black;
            this.lblTotalPriceCaption.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblTotalPriceCaption.ForeColor = Color.White;
            this.lblTotalPriceCaption.Location = new Point(455, 20);
            this.lblTotalPriceCaption.Name = "lblTotalPriceCaption";
            this.lblTotalPriceCaption.Size = new Size(63, 26);
            this.lblTotalPriceCaption.Text = "Total";
            // lblPriceUnit
            this.lblPriceUnit.BackColor = Color.Black;
            this.lblPriceUnit.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblPriceUnit.ForeColor = Color.White;
            this.lblPriceUnit.Location = new Point(357, 23);
            this.lblPriceUnit.Name = "lblPriceUnit";
            this.lblPriceUnit.Size = new Size(87, 20);
            this.lblPriceUnit.Text = "$/kg";
            this.lblPriceUnit.TextAlign = ContentAlignment.TopRight;
            // lblPriceCaption
            this.lblPriceCaption.BackColor = Color.Black;
            this.lblPriceCaption.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblPriceCaption.ForeColor = Color.White;
            this.lblPriceCaption.Location = new Point(304, 21);
            this.lblPriceCaption.Name = "lblPriceCaption";
            this.lblPriceCaption.Size = new Size(62, 23);
            this.lblPriceCaption.Text = "Price";
            // lblNetWeightUnit
            this.lblNetWeightUnit.BackColor = Color.Black;
            this.lblNetWeightUnit.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblNetWeightUnit.ForeColor = Color.White;
            this.lblNetWeightUnit.Location = new Point(234, 23);
            this.lblNetWeightUnit.Name = "lblNetWeightUnit";
            this.lblNetWeightUnit.Size = new Size(61, 20);
            this.lblNetWeightUnit.Text = "kg";
            this.lblNetWeightUnit.TextAlign = ContentAlignment.TopRight;
            // lblTareWeightUnit
            this.lblTareWeightUnit.BackColor = Color.Black;
            this.lblTareWeightUnit.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblTareWeightUnit.ForeColor = Color.White;
            this.lblTareWeightUnit.Location = new Point(65, 25);
            this.lblTareWeightUnit.Name = "lblTareWeightUnit";
            this.lblTareWeightUnit.Size = new Size(61, 20);
            this.lblTareWeightUnit.Text = "kg";
            this.lblTareWeightUnit.TextAlign = ContentAlignment.TopRight;
            // lblTareCaption
            this.lblTareCaption.BackColor = Color.Black;
            this.lblTareCaption.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblTareCaption.ForeColor = Color.White;
            this.lblTareCaption.Location = new Point(2, 19);
            this.lblTareCaption.Name = "lblTareCaption";
            this.lblTareCaption.Size = new Size(62, 26);
            this.lblTareCaption.Text = "Tare";
            // lblTotalPrice
            this.lblTotalPrice.BackColor = Color.FromArgb(230, 32, 33);
            this.lblTotalPrice.CharSize = new Size(22, 63);
            this.lblTotalPrice.ElementWidth = 6;
            this.lblTotalPrice.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblTotalPrice.ForeColor = Color.White;
            this.lblTotalPrice.Location = new Point(450, 53);
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Padding = new Padding(4, 4, 6, 4);
            this.lblTotalPrice.Size = new Size(150, 71);
            this.lblTotalPrice.TabIndex = 8;
            this.lblTotalPrice.Text = "0.00";
            // lblPrice
            this.lblPrice.BackColor = Color.FromArgb(230, 32, 33);
            this.lblPrice.CharSize = new Size(22, 63);
            this.lblPrice.ElementWidth = 6;
            this.lblPrice.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblPrice.ForeColor = Color.White;
            this.lblPrice.Location = new Point(300, 53);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Padding = new Padding(4);
            this.lblPrice.Size = new Size(150, 71);
            this.lblPrice.TabIndex = 9;
            this.lblPrice.Text = "0.00";
            // lblNetWeight
            this.lblNetWeight.BackColor = Color.FromArgb(230, 32, 33);
            this.lblNetWeight.CharSize = new Size(22, 63);
            this.lblNetWeight.ElementWidth = 6;
            this.lblNetWeight.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblNetWeight.ForeColor = Color.White;
            this.lblNetWeight.Location = new Point(130, 53);
            this.lblNetWeight.Name = "lblNetWeight";
            this.lblNetWeight.Padding = new Padding(4);
            this.lblNetWeight.Size = new Size(170, 71);
            this.lblNetWeight.TabIndex = 10;
            this.lblNetWeight.Text = "0.000";
            // lblTareWeight
            this.lblTareWeight.BackColor = Color.FromArgb(230, 32, 33);
            this.lblTareWeight.CharSize = new Size(22, 63);
            this.lblTareWeight.ElementWidth = 6;
            this.lblTareWeight.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblTareWeight.ForeColor = Color.White;
            this.lblTareWeight.Location = new Point(0, 53);
            this.lblTareWeight.Name = "lblTareWeight";
            this.lblTareWeight.Padding = new Padding(4);
            this.lblTareWeight.Size = new Size(130, 71);
            this.lblTareWeight.TabIndex = 11;
            this.lblTareWeight.Text = "0.000";
            // pnlTotalPriceFixIndicator
            this.pnlTotalPriceFixIndicator.Controls.Add(this.label4);
            this.pnlTotalPriceFixIndicator.Location = new Point(834, 428);
            this.pnlTotalPriceFixIndicator.Name = "pnlTotalPriceFixIndicator";
            this.pnlTotalPriceFixIndicator.Size = new Size(35, 14);
            // label4
            this.label4.BackColor = Color.Black;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(35, 14);
            this.label4.Text = "Fix";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            // pnlWeightFixIndicator
            this.pnlWeightFixIndicator.Controls.Add(this.label10);
            this.pnlWeightFixIndicator.Location = new Point(1001, 419);
            this.pnlWeightFixIndicator.Name = "pnlWeightFixIndicator";
            this.pnlWeightFixIndicator.Size = new Size(35, 14);
            // label10
            this.label10.BackColor = Color.Black;
            this.label10.Dock = DockStyle.Fill;
            this.label10.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(35, 14);
            this.label10.Text = "Fix";
            this.label10.TextAlign = ContentAlignment.TopCenter;
            // lblScaleMode
            this.lblScaleMode.BackColor = Color.Black;
            this.lblScaleMode.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblScaleMode.ForeColor = Color.White;
            this.lblScaleMode.Location = new Point(479, 234);
            this.lblScaleMode.Name = "lblScaleMode";
            this.lblScaleMode.Size = new Size(120, 18);
            this.lblScaleMode.Text = "2011-12-31 13:56";
            this.lblScaleMode.TextAlign = ContentAlignment.TopCenter;
            // LegalCertificationPart
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.lblScaleMode);
            this.Controls.Add(this.pnlWeightFixIndicator);
            this.Controls.Add(this.pnlTotalPriceFixIndicator);
            this.Controls.Add(this.panel2);
            this.Name = "LegalCertificationPart";
            this.Size = new Size(598, 124);
            this.panel2.ResumeLayout(false);
            this.pnlPriceFixIndicator.ResumeLayout(false);
            this.pnlNetWeightSteadyIndicator.ResumeLayout(false);
            this.pnlNetWeightIndicator.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlTareWeightIndicator.ResumeLayout(false);
            this.pnlTotalPriceFixIndicator.ResumeLayout(false);
            this.pnlWeightFixIndicator.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the 1024 wide layout: panel1 is an 18 pixel info row at the top, and panel2
        /// starts at y 19 with captions above four readouts (tare 0–255, net 255–510, price
        /// 510–765, total 765–1025). Layout is suspended while the children are added and resumed
        /// at the end.
        /// </summary>
        private void TS2_InitializeComponent()
        {
            this.panel2 = new Panel();
            this.pnlTotalPriceFixIndicator = new Panel();
            this.label4 = new Label();
            this.pnlWeightFixIndicator = new Panel();
            this.label10 = new Label();
            this.pnlPriceFixIndicator = new Panel();
            this.label20 = new Label();
            this.pnlNetWeightSteadyIndicator = new Panel();
            this.label19 = new Label();
            this.pnlNetWeightIndicator = new Panel();
            this.label18 = new Label();
            this.pnlTareWeightIndicator = new Panel();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.lblWeightCaption = new Label();
            this.lblTotalPriceUnit = new Label();
            this.lblTotalPriceCaption = new Label();
            this.lblPriceUnit = new Label();
            this.lblPriceCaption = new Label();
            this.lblNetWeightUnit = new Label();
            this.lblTareWeightUnit = new Label();
            this.lblTareCaption = new Label();
            this.lblTotalPrice = new SevenSegmentLabel();
            this.lblPrice = new SevenSegmentLabel();
            this.lblNetWeight = new SevenSegmentLabel();
            this.lblTareWeight = new SevenSegmentLabel();
            this.lblMaxTareRange = new Label();
            this.lblDateTime = new Label();
            this.panel1 = new Panel();
            this.lblBatteryLife = new BatteryLife();
            this.lblScaleMode = new Label();
            this.lblMaxRange = new Label();
            this.lblE = new Label();
            this.lblMinRange = new Label();
            this.panel2.SuspendLayout();
            this.pnlTotalPriceFixIndicator.SuspendLayout();
            this.pnlWeightFixIndicator.SuspendLayout();
            this.pnlPriceFixIndicator.SuspendLayout();
            this.pnlNetWeightSteadyIndicator.SuspendLayout();
            this.pnlNetWeightIndicator.SuspendLayout();
            this.pnlTareWeightIndicator.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // panel2
            this.panel2.BackColor = Color.Black;
            this.panel2.Controls.Add(this.pnlTotalPriceFixIndicator);
            this.panel2.Controls.Add(this.pnlWeightFixIndicator);
            this.panel2.Controls.Add(this.pnlPriceFixIndicator);
            this.panel2.Controls.Add(this.pnlNetWeightSteadyIndicator);
            this.panel2.Controls.Add(this.pnlNetWeightIndicator);
            this.panel2.Controls.Add(this.pnlTareWeightIndicator);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblWeightCaption);
            this.panel2.Controls.Add(this.lblTotalPriceUnit);
            this.panel2.Controls.Add(this.lblTotalPriceCaption);
            this.panel2.Controls.Add(this.lblPriceUnit);
            this.panel2.Controls.Add(this.lblPriceCaption);
            this.panel2.Controls.Add(this.lblNetWeightUnit);
            this.panel2.Controls.Add(this.lblTareWeightUnit);
            this.panel2.Controls.Add(this.lblTareCaption);
            this.panel2.Controls.Add(this.lblTotalPrice);
            this.panel2.Controls.Add(this.lblPrice);
            this.panel2.Controls.Add(this.lblNetWeight);
            this.panel2.Controls.Add(this.lblTareWeight);
            this.panel2.Location = new Point(0, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1024, 138);
            // pnlTotalPriceFixIndicator
            this.pnlTotalPriceFixIndicator.Controls.Add(this.label4);
            this.pnlTotalPriceFixIndicator.Location = new Point(833, 0);
            this.pnlTotalPriceFixIndicator.Name = "pnlTotalPriceFixIndicator";
            this.pnlTotalPriceFixIndicator.Size = new Size(49, 17);
            // label4
            this.label4.BackColor = Color.Black;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(49, 17);
            this.label4.Text = "Fixed";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            // pnlWeightFixIndicator
            this.pnlWeightFixIndicator.Controls.Add(this.label10);
            this.pnlWeightFixIndicator.Location = new Point(396, 0);
            this.pnlWeightFixIndicator.Name = "pnlWeightFixIndicator";
            this.pnlWeightFixIndicator.Size = new Size(49, 17);
            // label10
            this.label10.BackColor = Color.Black;
            this.label10.Dock = DockStyle.Fill;
            this.label10.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(49, 17);
            this.label10.Text = "Fixed";
            this.label10.TextAlign = ContentAlignment.TopCenter;
            // pnlPriceFixIndicator
            this.pnlPriceFixIndicator.Controls.Add(this.label20);
            this.pnlPriceFixIndicator.Location = new Point(581, 1);
            this.pnlPriceFixIndicator.Name = "pnlPriceFixIndicator";
            this.pnlPriceFixIndicator.Size = new Size(49, 17);
            // label20
            this.label20.BackColor = Color.Black;
            this.label20.Dock = DockStyle.Fill;
            this.label20.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label20.ForeColor = Color.White;
            this.label20.Location = new Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(49, 17);
            this.label20.Text = "Fixed";
            this.label20.TextAlign = ContentAlignment.TopCenter;
            // pnlNetWeightSteadyIndicator
            this.pnlNetWeightSteadyIndicator.Controls.Add(this.label19);
            this.pnlNetWeightSteadyIndicator.Location = new Point(353, 19);
            this.pnlNetWeightSteadyIndicator.Name = "pnlNetWeightSteadyIndicator";
            this.pnlNetWeightSteadyIndicator.Size = new Size(37, 17);
            // label19
            this.label19.BackColor = Color.Black;
            this.label19.Dock = DockStyle.Fill;
            this.label19.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label19.ForeColor = Color.White;
            this.label19.Location = new Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(37, 17);
            this.label19.Text = "ST";
            this.label19.TextAlign = ContentAlignment.TopCenter;
            // pnlNetWeightIndicator
            this.pnlNetWeightIndicator.Controls.Add(this.label18);
            this.pnlNetWeightIndicator.Location = new Point(350, 0);
            this.pnlNetWeightIndicator.Name = "pnlNetWeightIndicator";
            this.pnlNetWeightIndicator.Size = new Size(48, 17);
            // label18
            this.label18.BackColor = Color.Black;
            this.label18.Dock = DockStyle.Fill;
            this.label18.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label18.ForeColor = Color.White;
            this.label18.Location = new Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(48, 17);
            this.label18.Text = "->0<-";
            this.label18.TextAlign = ContentAlignment.TopCenter;
            // pnlTareWeightIndicator
            this.pnlTareWeightIndicator.Controls.Add(this.label8);
            this.pnlTareWeightIndicator.Location = new Point(397, 18);
            this.pnlTareWeightIndicator.Name = "pnlTareWeightIndicator";
            this.pnlTareWeightIndicator.Size = new Size(40, 17);
            // label8
            this.label8.BackColor = Color.Black;
            this.label8.Dock = DockStyle.Fill;
            this.label8.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(40, 17);
            this.label8.Text = "Net";
            this.label8.TextAlign = ContentAlignment.TopCenter;
            // label9
            this.label9.BackColor = Color.White;
            this.label9.Location = new Point(764, 5);
            this.label9.Name = "label9";
            this.label9.Size = new Size(2, 30);
            this.label9.Text = "label9";
            // label7
            this.label7.BackColor = Color.White;
            this.label7.Location = new Point(509, 5);
            this.label7.Name = "label7";
            this.label7.Size = new Size(2, 30);
            this.label7.Text = "label7";
            // label6
            this.label6.BackColor = Color.White;
            this.label6.Location = new Point(254, 4);
            this.label6.Name = "label6";
            this.label6.Size = new Size(2, 31);
            this.label6.Text = "label6";
            // lblWeightCaption
            this.lblWeightCaption.BackColor = Color.Black;
            this.lblWeightCaption.Font = new Font("Arial", 18F, FontStyle.Regular);
            this.lblWeightCaption.ForeColor = Color.White;
            this.lblWeightCaption.Location = new Point(258, 3);
            this.lblWeightCaption.Name = "lblWeightCaption";
            this.lblWeightCaption.Size = new Size(88, 31);
            this.lblWeightCaption.Text = "Weight";
            // lblTotalPriceUnit
            this.lblTotalPriceUnit.BackColor = Color.Black;
            this.lblTotalPriceUnit.Font = new Font("Arial", 13.75F, FontStyle.Regular);
            this.lblTotalPriceUnit.ForeColor = Color.White;
            this.lblTotalPriceUnit.Location = new Point(952, 8);
            this.lblTotalPriceUnit.Name = "lblTotalPriceUnit";
            this.lblTotalPriceUnit.Size = new Size(68, 25);
            this.lblTotalPriceUnit.Text = "$";
            this.lblTotalPriceUnit.TextAlign = ContentAlignment.TopRight;
            // lblTotalPriceCaption
            this.lblTotalPriceCaption.BackColor = Color.Black;
            this.lblTotalPriceCaption.Font = new Font("Arial", 18F, FontStyle.Regular);
            this.lblTotalPriceCaption.ForeColor = Color.White;
            this.lblTotalPriceCaption.Location = new Point(772, 5);
            this.lblTotalPriceCaption.Name = "lblTotalPriceCaption";
            this.lblTotalPriceCaption.Size = new Size(89, 27);
            this.lblTotalPriceCaption.Text = "Total";
            // lblPriceUnit
            this.lblPriceUnit.BackColor = Color.Black;
            this.lblPriceUnit.Font = new Font("Arial", 13.75F, FontStyle.Regular);
            this.lblPriceUnit.ForeColor = Color.White;
            this.lblPriceUnit.Location = new Point(618, 8);
            this.lblPriceUnit.Name = "lblPriceUnit";
            this.lblPriceUnit.Size = new Size(144, 25);
            this.lblPriceUnit.Text = "$/kg";
            this.lblPriceUnit.TextAlign = ContentAlignment.TopRight;
            // lblPriceCaption
            this.lblPriceCaption.BackColor = Color.Black;
            this.lblPriceCaption.Font = new Font("Arial", 18F, FontStyle.Regular);
            this.lblPriceCaption.ForeColor = Color.White;
            this.lblPriceCaption.Location = new Point(515, 5);
            this.lblPriceCaption.Name = "lblPriceCaption";
            this.lblPriceCaption.Size = new Size(69, 27);
            this.lblPriceCaption.Text = "Price";
            // lblNetWeightUnit
            this.lblNetWeightUnit.BackColor = Color.Black;
            this.lblNetWeightUnit.Font = new Font("Arial", 13.75F, FontStyle.Regular);
            this.lblNetWeightUnit.ForeColor = Color.White;
            this.lblNetWeightUnit.Location = new Point(430, 8);
            this.lblNetWeightUnit.Name = "lblNetWeightUnit";
            this.lblNetWeightUnit.Size = new Size(76, 25);
            this.lblNetWeightUnit.Text = "kg";
            this.lblNetWeightUnit.TextAlign = ContentAlignment.TopRight;
            // lblTareWeightUnit
            this.lblTareWeightUnit.BackColor = Color.Black;
            this.lblTareWeightUnit.Font = new Font("Arial", 13.75F, FontStyle.Regular);
            this.lblTareWeightUnit.ForeColor = Color.White;
            this.lblTareWeightUnit.Location = new Point(112, 8);
            this.lblTareWeightUnit.Name = "lblTareWeightUnit";
            this.lblTareWeightUnit.Size = new Size(136, 25);
            this.lblTareWeightUnit.Text = "kg";
            this.lblTareWeightUnit.TextAlign = ContentAlignment.TopRight;
            // lblTareCaption
            this.lblTareCaption.BackColor = Color.Black;
            this.lblTareCaption.Font = new Font("Arial", 18F, FontStyle.Regular);
            this.lblTareCaption.ForeColor = Color.White;
            this.lblTareCaption.Location = new Point(3, 5);
            this.lblTareCaption.Name = "lblTareCaption";
            this.lblTareCaption.Size = new Size(68, 27);
            this.lblTareCaption.Text = "皮重";
            // lblTotalPrice
            this.lblTotalPrice.BackColor = Color.FromArgb(230, 32, 33);
            this.lblTotalPrice.CharSize = new Size(39, 90);
            this.lblTotalPrice.ElementWidth = 10;
            this.lblTotalPrice.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblTotalPrice.ForeColor = Color.White;
            this.lblTotalPrice.Location = new Point(765, 38);
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Padding = new Padding(4, 4, 6, 4);
            this.lblTotalPrice.Size = new Size(260, 99);
            this.lblTotalPrice.TabIndex = 8;
            this.lblTotalPrice.Text = "0.00";
            // lblPrice
            this.lblPrice.BackColor = Color.FromArgb(230, 32, 33);
            this.lblPrice.CharSize = new Size(39, 90);
            this.lblPrice.ElementWidth = 10;
            this.lblPrice.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblPrice.ForeColor = Color.White;
            this.lblPrice.Location = new Point(510, 38);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Padding = new Padding(4);
            this.lblPrice.Size = new Size(255, 99);
            this.lblPrice.TabIndex = 9;
            this.lblPrice.Text = "0.00";
            // lblNetWeight
            this.lblNetWeight.BackColor = Color.FromArgb(230, 32, 33);
            this.lblNetWeight.CharSize = new Size(39, 90);
            this.lblNetWeight.ElementWidth = 10;
            this.lblNetWeight.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblNetWeight.ForeColor = Color.White;
            this.lblNetWeight.Location = new Point(255, 38);
            this.lblNetWeight.Name = "lblNetWeight";
            this.lblNetWeight.Padding = new Padding(4);
            this.lblNetWeight.Size = new Size(255, 99);
            this.lblNetWeight.TabIndex = 10;
            this.lblNetWeight.Text = "0.000";
            // lblTareWeight
            this.lblTareWeight.BackColor = Color.FromArgb(230, 32, 33);
            this.lblTareWeight.CharSize = new Size(39, 90);
            this.lblTareWeight.ElementWidth = 10;
            this.lblTareWeight.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblTareWeight.ForeColor = Color.White;
            this.lblTareWeight.Location = new Point(0, 38);
            this.lblTareWeight.Name = "lblTareWeight";
            this.lblTareWeight.Padding = new Padding(4);
            this.lblTareWeight.Size = new Size(255, 99);
            this.lblTareWeight.TabIndex = 11;
            this.lblTareWeight.Text = "0.000";
            // lblMaxTareRange
            this.lblMaxTareRange.BackColor = Color.Black;
            this.lblMaxTareRange.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblMaxTareRange.ForeColor = Color.White;
            this.lblMaxTareRange.Location = new Point(426, 0);
            this.lblMaxTareRange.Name = "lblMaxTareRange";
            this.lblMaxTareRange.Size = new Size(142, 18);
            this.lblMaxTareRange.Text = "T= -5.998kg";
            this.lblMaxTareRange.TextAlign = ContentAlignment.TopCenter;
            // lblDateTime
            this.lblDateTime.BackColor = Color.Black;
            this.lblDateTime.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblDateTime.ForeColor = Color.White;
            this.lblDateTime.Location = new Point(771, 0);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new Size(177, 18);
            this.lblDateTime.Text = "2011-12-31 13:56";
            this.lblDateTime.TextAlign = ContentAlignment.TopCenter;
            // panel1
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.lblBatteryLife);
            this.panel1.Controls.Add(this.lblScaleMode);
            this.panel1.Controls.Add(this.lblDateTime);
            this.panel1.Controls.Add(this.lblMaxTareRange);
            this.panel1.Controls.Add(this.lblMaxRange);
            this.panel1.Controls.Add(this.lblE);
            this.panel1.Controls.Add(this.lblMinRange);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1024, 18);
            // lblBatteryLife
            this.lblBatteryLife.BackColor = Color.Black;
            this.lblBatteryLife.BorderColor = Color.White;
            this.lblBatteryLife.ForeColor = Color.White;
            this.lblBatteryLife.Location = new Point(948, 0);
            this.lblBatteryLife.Name = "lblBatteryLife";
            this.lblBatteryLife.Size = new Size(74, 17);
            this.lblBatteryLife.StatusBarColor = Color.White;
            this.lblBatteryLife.TabIndex = 0;
            this.lblBatteryLife.Text = "2323";
            // lblScaleMode
            this.lblScaleMode.BackColor = Color.Black;
            this.lblScaleMode.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblScaleMode.ForeColor = Color.White;
            this.lblScaleMode.Location = new Point(568, 0);
            this.lblScaleMode.Name = "lblScaleMode";
            this.lblScaleMode.Size = new Size(203, 18);
            this.lblScaleMode.Text = "Label scale mode";
            this.lblScaleMode.TextAlign = ContentAlignment.TopCenter;
            // lblMaxRange
            this.lblMaxRange.BackColor = Color.Black;
            this.lblMaxRange.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblMaxRange.ForeColor = Color.White;
            this.lblMaxRange.Location = new Point(0, 0);
            this.lblMaxRange.Name = "lblMaxRange";
            this.lblMaxRange.Size = new Size(142, 18);
            this.lblMaxRange.Text = "Max 6/15kg";
            this.lblMaxRange.TextAlign = ContentAlignment.TopCenter;
            // lblE
            this.lblE.BackColor = Color.Black;
            this.lblE.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblE.ForeColor = Color.White;
            this.lblE.Location = new Point(284, 0);
            this.lblE.Name = "lblE";
            this.lblE.Size = new Size(142, 18);
            this.lblE.Text = "e=2/5g";
            this.lblE.TextAlign = ContentAlignment.TopCenter;
            // lblMinRange
            this.lblMinRange.BackColor = Color.Black;
            this.lblMinRange.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblMinRange.ForeColor = Color.White;
            this.lblMinRange.Location = new Point(142, 0);
            this.lblMinRange.Name = "lblMinRange";
            this.lblMinRange.Size = new Size(142, 18);
            this.lblMinRange.Text = "Min 40g";
            this.lblMinRange.TextAlign = ContentAlignment.TopCenter;
            // LegalCertificationPart
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "LegalCertificationPart";
            this.Size = new Size(1024, 445);
            this.panel2.ResumeLayout(false);
            this.pnlTotalPriceFixIndicator.ResumeLayout(false);
            this.pnlWeightFixIndicator.ResumeLayout(false);
            this.pnlPriceFixIndicator.ResumeLayout(false);
            this.pnlNetWeightSteadyIndicator.ResumeLayout(false);
            this.pnlNetWeightIndicator.ResumeLayout(false);
            this.pnlTareWeightIndicator.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the 1280 by 159 layout shared by TS4, TS5 and TSDB. The top row splits into 200
        /// pixel cells at x 0, 200, … 1000, with the battery at 1200. The readouts span 0–260,
        /// 260–578, 578–896 and 896–1280.
        /// </summary>
        private void TS5_InitializeComponent()
        {
            this.panel2 = new Panel();
            this.pnlWeightFixIndicator = new Panel();
            this.label10 = new Label();
            this.pnlTotalPriceFixIndicator = new Panel();
            this.label4 = new Label();
            this.pnlPriceFixIndicator = new Panel();
            this.label20 = new Label();
            this.pnlNetWeightSteadyIndicator = new Panel();
            this.label19 = new Label();
            this.pnlNetWeightIndicator = new Panel();
            this.label18 = new Label();
            this.pnlTareWeightIndicator = new Panel();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.lblWeightCaption = new Label();
            this.lblTotalPriceUnit = new Label();
            this.lblTotalPriceCaption = new Label();
            this.lblPriceUnit = new Label();
            this.lblPriceCaption = new Label();
            this.lblNetWeightUnit = new Label();
            this.lblTareWeightUnit = new Label();
            this.lblTareCaption = new Label();
            this.lblTotalPrice = new SevenSegmentLabel();
            this.lblPrice = new SevenSegmentLabel();
            this.lblNetWeight = new SevenSegmentLabel();
            this.lblTareWeight = new SevenSegmentLabel();
            this.lblMaxTareRange = new Label();
            this.lblDateTime = new Label();
            this.panel1 = new Panel();
            this.lblBatteryLife = new BatteryLife();
            this.lblScaleMode = new Label();
            this.lblMaxRange = new Label();
            this.lblE = new Label();
            this.lblMinRange = new Label();
            this.panel2.SuspendLayout();
            this.pnlWeightFixIndicator.SuspendLayout();
            this.pnlTotalPriceFixIndicator.SuspendLayout();
            this.pnlPriceFixIndicator.SuspendLayout();
            this.pnlNetWeightSteadyIndicator.SuspendLayout();
            this.pnlNetWeightIndicator.SuspendLayout();
            this.pnlTareWeightIndicator.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // panel2
            this.panel2.BackColor = Color.Black;
            this.panel2.Controls.Add(this.pnlWeightFixIndicator);
            this.panel2.Controls.Add(this.pnlTotalPriceFixIndicator);
            this.panel2.Controls.Add(this.pnlPriceFixIndicator);
            this.panel2.Controls.Add(this.pnlNetWeightSteadyIndicator);
            this.panel2.Controls.Add(this.pnlNetWeightIndicator);
            this.panel2.Controls.Add(this.pnlTareWeightIndicator);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblWeightCaption);
            this.panel2.Controls.Add(this.lblTotalPriceUnit);
            this.panel2.Controls.Add(this.lblTotalPriceCaption);
            this.panel2.Controls.Add(this.lblPriceUnit);
            this.panel2.Controls.Add(this.lblPriceCaption);
            this.panel2.Controls.Add(this.lblNetWeightUnit);
            this.panel2.Controls.Add(this.lblTareWeightUnit);
            this.panel2.Controls.Add(this.lblTareCaption);
            this.panel2.Controls.Add(this.lblTotalPrice);
            this.panel2.Controls.Add(this.lblPrice);
            this.panel2.Controls.Add(this.lblNetWeight);
            this.panel2.Controls.Add(this.lblTareWeight);
            this.panel2.Location = new Point(0, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1280, 140);
            // pnlWeightFixIndicator
            this.pnlWeightFixIndicator.Controls.Add(this.label10);
            this.pnlWeightFixIndicator.Location = new Point(414, 0);
            this.pnlWeightFixIndicator.Name = "pnlWeightFixIndicator";
            this.pnlWeightFixIndicator.Size = new Size(49, 17);
            // label10
            this.label10.BackColor = Color.Black;
            this.label10.Dock = DockStyle.Fill;
            this.label10.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(49, 17);
            this.label10.Text = "Fixed";
            this.label10.TextAlign = ContentAlignment.TopCenter;
            // pnlTotalPriceFixIndicator
            this.pnlTotalPriceFixIndicator.Controls.Add(this.label4);
            this.pnlTotalPriceFixIndicator.Location = new Point(976, 1);
            this.pnlTotalPriceFixIndicator.Name = "pnlTotalPriceFixIndicator";
            this.pnlTotalPriceFixIndicator.Size = new Size(49, 17);
            // label4
            this.label4.BackColor = Color.Black;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(49, 17);
            this.label4.Text = "Fixed";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            // pnlPriceFixIndicator
            this.pnlPriceFixIndicator.Controls.Add(this.label20);
            this.pnlPriceFixIndicator.Location = new Point(657, 2);
            this.pnlPriceFixIndicator.Name = "pnlPriceFixIndicator";
            this.pnlPriceFixIndicator.Size = new Size(49, 17);
            // label20
            this.label20.BackColor = Color.Black;
            this.label20.Dock = DockStyle.Fill;
            this.label20.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label20.ForeColor = Color.White;
            this.label20.Location = new Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(49, 17);
            this.label20.Text = "Fixed";
            this.label20.TextAlign = ContentAlignment.TopCenter;
            // pnlNetWeightSteadyIndicator
            this.pnlNetWeightSteadyIndicator.Controls.Add(this.label19);
            this.pnlNetWeightSteadyIndicator.Location = new Point(361, 19);
            this.pnlNetWeightSteadyIndicator.Name = "pnlNetWeightSteadyIndicator";
            this.pnlNetWeightSteadyIndicator.Size = new Size(44, 15);
            // label19
            this.label19.BackColor = Color.Black;
            this.label19.Dock = DockStyle.Fill;
            this.label19.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label19.ForeColor = Color.White;
            this.label19.Location = new Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(44, 15);
            this.label19.Text = "ST";
            this.label19.TextAlign = ContentAlignment.TopCenter;
            // pnlNetWeightIndicator
            this.pnlNetWeightIndicator.Controls.Add(this.label18);
            this.pnlNetWeightIndicator.Location = new Point(361, 0);
            this.pnlNetWeightIndicator.Name = "pnlNetWeightIndicator";
            this.pnlNetWeightIndicator.Size = new Size(47, 15);
            // label18
            this.label18.BackColor = Color.Black;
            this.label18.Dock = DockStyle.Fill;
            this.label18.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label18.ForeColor = Color.White;
            this.label18.Location = new Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(47, 15);
            this.label18.Text = "->0<-";
            this.label18.TextAlign = ContentAlignment.TopCenter;
            // pnlTareWeightIndicator
            this.pnlTareWeightIndicator.Controls.Add(this.label8);
            this.pnlTareWeightIndicator.Location = new Point(414, 18);
            this.pnlTareWeightIndicator.Name = "pnlTareWeightIndicator";
            this.pnlTareWeightIndicator.Size = new Size(42, 15);
            // label8
            this.label8.BackColor = Color.Black;
            this.label8.Dock = DockStyle.Fill;
            this.label8.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(42, 15);
            this.label8.Text = "Net";
            this.label8.TextAlign = ContentAlignment.TopCenter;
            // label9
            this.label9.BackColor = Color.White;
            this.label9.Location = new Point(895, 4);
            this.label9.Name = "label9";
            this.label9.Size = new Size(2, 30);
            this.label9.Text = "label9";
            // label7
            this.label7.BackColor = Color.White;
            this.label7.Location = new Point(577, 4);
            this.label7.Name = "label7";
            this.label7.Size = new Size(2, 30);
            this.label7.Text = "label7";
            // label6
            this.label6.BackColor = Color.White;
            this.label6.Location = new Point(260, 2);
            this.label6.Name = "label6";
            this.label6.Size = new Size(2, 31);
            this.label6.Text = "label6";
            // lblWeightCaption
            this.lblWeightCaption.BackColor = Color.Black;
            this.lblWeightCaption.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblWeightCaption.ForeColor = Color.White;
            this.lblWeightCaption.Location = new Point(267, 2);
            this.lblWeightCaption.Name = "lblWeightCaption";
            this.lblWeightCaption.Size = new Size(97, 33);
            this.lblWeightCaption.Text = "Weight";
            // lblTotalPriceUnit
            this.lblTotalPriceUnit.BackColor = Color.Black;
            this.lblTotalPriceUnit.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblTotalPriceUnit.ForeColor = Color.White;
            this.lblTotalPriceUnit.Location = new Point(1141, 2);
            this.lblTotalPriceUnit.Name = "lblTotalPriceUnit";
            this.lblTotalPriceUnit.Size = new Size(136, 33);
            this.lblTotalPriceUnit.Text = "$";
            this.lblTotalPriceUnit.TextAlign = ContentAlignment.TopRight;
            // lblTotalPriceCaption
            this.lblTotalPriceCaption.BackColor = Color.Black;
            this.lblTotalPriceCaption.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblTotalPriceCaption.ForeColor = Color.White;
            this.lblTotalPriceCaption.Location = new Point(904, 2);
            this.lblTotalPriceCaption.Name = "lblTotalPriceCaption";
            this.lblTotalPriceCaption.Size = new Size(78, 33);
            this.lblTotalPriceCaption.Text = "Total";
            // lblPriceUnit
            this.lblPriceUnit.BackColor = Color.Black;
            this.lblPriceUnit.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblPriceUnit.ForeColor = Color.White;
            this.lblPriceUnit.Location = new Point(697, 2);
            this.lblPriceUnit.Name = "lblPriceUnit";
            this.lblPriceUnit.Size = new Size(195, 33);
            this.lblPriceUnit.Text = "$/kg";
            this.lblPriceUnit.TextAlign = ContentAlignment.TopRight;
            // lblPriceCaption
            this.lblPriceCaption.BackColor = Color.Black;
            this.lblPriceCaption.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblPriceCaption.ForeColor = Color.White;
            this.lblPriceCaption.Location = new Point(585, 2);
            this.lblPriceCaption.Name = "lblPriceCaption";
            this.lblPriceCaption.Size = new Size(75, 33);
            this.lblPriceCaption.Text = "Price";
            // lblNetWeightUnit
            this.lblNetWeightUnit.BackColor = Color.Black;
            this.lblNetWeightUnit.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblNetWeightUnit.ForeColor = Color.White;
            this.lblNetWeightUnit.Location = new Point(447, 2);
            this.lblNetWeightUnit.Name = "lblNetWeightUnit";
            this.lblNetWeightUnit.Size = new Size(128, 33);
            this.lblNetWeightUnit.Text = "kg";
            this.lblNetWeightUnit.TextAlign = ContentAlignment.TopRight;
            // lblTareWeightUnit
            this.lblTareWeightUnit.BackColor = Color.Black;
            this.lblTareWeightUnit.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblTareWeightUnit.ForeColor = Color.White;
            this.lblTareWeightUnit.Location = new Point(91, 2);
            this.lblTareWeightUnit.Name = "lblTareWeightUnit";
            this.lblTareWeightUnit.Size = new Size(168, 33);
            this.lblTareWeightUnit.Text = "kg";
            this.lblTareWeightUnit.TextAlign = ContentAlignment.TopRight;
            // lblTareCaption
            this.lblTareCaption.BackColor = Color.Black;
            this.lblTareCaption.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblTareCaption.ForeColor = Color.White;
            this.lblTareCaption.Location = new Point(3, 2);
            this.lblTareCaption.Name = "lblTareCaption";
            this.lblTareCaption.Size = new Size(83, 33);
            this.lblTareCaption.Text = "皮重";
            // lblTotalPrice
            this.lblTotalPrice.BackColor = Color.FromArgb(230, 32, 33);
            this.lblTotalPrice.CharSize = new Size(50, 95);
            this.lblTotalPrice.ElementWidth = 12;
            this.lblTotalPrice.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblTotalPrice.ForeColor = Color.White;
            this.lblTotalPrice.Location = new Point(896, 37);
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Padding = new Padding(4, 4, 6, 4);
            this.lblTotalPrice.Size = new Size(384, 104);
            this.lblTotalPrice.TabIndex = 8;
            this.lblTotalPrice.Text = "0.00";
            // lblPrice
            this.lblPrice.BackColor = Color.FromArgb(230, 32, 33);
            this.lblPrice.CharSize = new Size(50, 95);
            this.lblPrice.ElementWidth = 12;
            this.lblPrice.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblPrice.ForeColor = Color.White;
            this.lblPrice.Location = new Point(578, 37);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Padding = new Padding(4);
            this.lblPrice.Size = new Size(318, 104);
            this.lblPrice.TabIndex = 9;
            this.lblPrice.Text = "0.00";
            // lblNetWeight
            this.lblNetWeight.BackColor = Color.FromArgb(230, 32, 33);
            this.lblNetWeight.CharSize = new Size(50, 95);
            this.lblNetWeight.ElementWidth = 12;
            this.lblNetWeight.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblNetWeight.ForeColor = Color.White;
            this.lblNetWeight.Location = new Point(260, 37);
            this.lblNetWeight.Name = "lblNetWeight";
            this.lblNetWeight.Padding = new Padding(4);
            this.lblNetWeight.Size = new Size(318, 104);
            this.lblNetWeight.TabIndex = 10;
            this.lblNetWeight.Text = "0.000";
            // lblTareWeight
            this.lblTareWeight.BackColor = Color.FromArgb(230, 32, 33);
            this.lblTareWeight.CharSize = new Size(50, 95);
            this.lblTareWeight.ElementWidth = 12;
            this.lblTareWeight.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblTareWeight.ForeColor = Color.White;
            this.lblTareWeight.Location = new Point(0, 37);
            this.lblTareWeight.Name = "lblTareWeight";
            this.lblTareWeight.Padding = new Padding(4);
            this.lblTareWeight.Size = new Size(260, 104);
            this.lblTareWeight.TabIndex = 11;
            this.lblTareWeight.Text = "0.000";
            // lblMaxTareRange
            this.lblMaxTareRange.BackColor = Color.Black;
            this.lblMaxTareRange.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblMaxTareRange.ForeColor = Color.White;
            this.lblMaxTareRange.Location = new Point(600, 0);
            this.lblMaxTareRange.Name = "lblMaxTareRange";
            this.lblMaxTareRange.Size = new Size(200, 18);
            this.lblMaxTareRange.Text = "T= -5.998kg";
            this.lblMaxTareRange.TextAlign = ContentAlignment.TopCenter;
            // lblDateTime
            this.lblDateTime.BackColor = Color.Black;
            this.lblDateTime.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblDateTime.ForeColor = Color.White;
            this.lblDateTime.Location = new Point(1000, 0);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new Size(200, 18);
            this.lblDateTime.Text = "2011-12-31 13:56";
            this.lblDateTime.TextAlign = ContentAlignment.TopCenter;
            // panel1
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.lblBatteryLife);
            this.panel1.Controls.Add(this.lblScaleMode);
            this.panel1.Controls.Add(this.lblDateTime);
            this.panel1.Controls.Add(this.lblMaxTareRange);
            this.panel1.Controls.Add(this.lblMaxRange);
            this.panel1.Controls.Add(this.lblE);
            this.panel1.Controls.Add(this.lblMinRange);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1280, 18);
            // lblBatteryLife
            this.lblBatteryLife.BackColor = Color.Black;
            this.lblBatteryLife.BorderColor = Color.White;
            this.lblBatteryLife.ForeColor = Color.White;
            this.lblBatteryLife.Location = new Point(1200, 1);
            this.lblBatteryLife.Name = "lblBatteryLife";
            this.lblBatteryLife.Size = new Size(74, 16);
            this.lblBatteryLife.StatusBarColor = Color.White;
            this.lblBatteryLife.TabIndex = 0;
            this.lblBatteryLife.Text = "label1";
            // lblScaleMode
            this.lblScaleMode.BackColor = Color.Black;
            this.lblScaleMode.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblScaleMode.ForeColor = Color.White;
            this.lblScaleMode.Location = new Point(800, 0);
            this.lblScaleMode.Name = "lblScaleMode";
            this.lblScaleMode.Size = new Size(200, 18);
            this.lblScaleMode.Text = "Label scale mode";
            this.lblScaleMode.TextAlign = ContentAlignment.TopCenter;
            // lblMaxRange
            this.lblMaxRange.BackColor = Color.Black;
            this.lblMaxRange.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblMaxRange.ForeColor = Color.White;
            this.lblMaxRange.Location = new Point(0, 0);
            this.lblMaxRange.Name = "lblMaxRange";
            this.lblMaxRange.Size = new Size(200, 18);
            this.lblMaxRange.Text = "Max 6/15kg";
            this.lblMaxRange.TextAlign = ContentAlignment.TopCenter;
            // lblE
            this.lblE.BackColor = Color.Black;
            this.lblE.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblE.ForeColor = Color.White;
            this.lblE.Location = new Point(400, 0);
            this.lblE.Name = "lblE";
            this.lblE.Size = new Size(200, 18);
            this.lblE.Text = "e=2/5g";
            this.lblE.TextAlign = ContentAlignment.TopCenter;
            // lblMinRange
            this.lblMinRange.BackColor = Color.Black;
            this.lblMinRange.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.lblMinRange.ForeColor = Color.White;
            this.lblMinRange.Location = new Point(200, 0);
            this.lblMinRange.Name = "lblMinRange";
            this.lblMinRange.Size = new Size(200, 18);
            this.lblMinRange.Text = "Min 40g";
            this.lblMinRange.TextAlign = ContentAlignment.TopCenter;
            // LegalCertificationPart
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "LegalCertificationPart";
            this.Size = new Size(1280, 159);
            this.panel2.ResumeLayout(false);
            this.pnlWeightFixIndicator.ResumeLayout(false);
            this.pnlTotalPriceFixIndicator.ResumeLayout(false);
            this.pnlPriceFixIndicator.ResumeLayout(false);
            this.pnlNetWeightSteadyIndicator.ResumeLayout(false);
            this.pnlNetWeightIndicator.ResumeLayout(false);
            this.pnlTareWeightIndicator.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the 1366 by 165 layout. Top row cells are 213 wide (0, 213, 426, 639, 852, 1065),
        /// with the battery at 1286. The readouts start at x -1, 339, 679 and 1019, so neighbours
        /// overlap by one pixel, and the total readout ends at 1366.
        /// </summary>
        private void TS5S_InitializeComponent()
        {
            this.panel2 = new Panel();
            this.pnlTotalPriceFixIndicator = new Panel();
            this.label4 = new Label();
            this.pnlWeightFixIndicator = new Panel();
            this.label10 = new Label();
            this.pnlPriceFixIndicator = new Panel();
            this.label20 = new Label();
            this.pnlNetWeightSteadyIndicator = new Panel();
            this.label19 = new Label();
            this.pnlNetWeightIndicator = new Panel();
            this.label18 = new Label();
            this.pnlTareWeightIndicator = new Panel();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.lblWeightCaption = new Label();
            this.lblTotalPriceUnit = new Label();
            this.lblTotalPriceCaption = new Label();
            this.lblPriceUnit = new Label();
            this.lblPriceCaption = new Label();
            this.lblNetWeightUnit = new Label();
            this.lblTareWeightUnit = new Label();
            this.lblTareCaption = new Label();
            this.lblTotalPrice = new SevenSegmentLabel();
            this.lblPrice = new SevenSegmentLabel();
            this.lblNetWeight = new SevenSegmentLabel();
            this.lblTareWeight = new SevenSegmentLabel();
            this.lblMaxTareRange = new Label();
            this.lblDateTime = new Label();
            this.panel1 = new Panel();
            this.lblBatteryLife = new BatteryLife();
            this.lblScaleMode = new Label();
            this.lblMaxRange = new Label();
            this.lblE = new Label();
            this.lblMinRange = new Label();
            this.panel2.SuspendLayout();
            this.pnlTotalPriceFixIndicator.SuspendLayout();
            this.pnlWeightFixIndicator.SuspendLayout();
            this.pnlPriceFixIndicator.SuspendLayout();
            this.pnlNetWeightSteadyIndicator.SuspendLayout();
            this.pnlNetWeightIndicator.SuspendLayout();
            this.pnlTareWeightIndicator.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // panel2
            this.panel2.BackColor = Color.Black;
            this.panel2.Controls.Add(this.pnlTotalPriceFixIndicator);
            this.panel2.Controls.Add(this.pnlWeightFixIndicator);
            this.panel2.Controls.Add(this.pnlPriceFixIndicator);
            this.panel2.Controls.Add(this.pnlNetWeightSteadyIndicator);
            this.panel2.Controls.Add(this.pnlNetWeightIndicator);
            this.panel2.Controls.Add(this.pnlTareWeightIndicator);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblWeightCaption);
            this.panel2.Controls.Add(this.lblTotalPriceUnit);
            this.panel2.Controls.Add(this.lblTotalPriceCaption);
            this.panel2.Controls.Add(this.lblPriceUnit);
            this.panel2.Controls.Add(this.lblPriceCaption);
            this.panel2.Controls.Add(this.lblNetWeightUnit);
            this.panel2.Controls.Add(this.lblTareWeightUnit);
            this.panel2.Controls.Add(this.lblTareCaption);
            this.panel2.Controls.Add(this.lblTotalPrice);
            this.panel2.Controls.Add(this.lblPrice);
            this.panel2.Controls.Add(this.lblNetWeight);
            this.panel2.Controls.Add(this.lblTareWeight);
            this.panel2.Location = new Point(0, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1366, 147);
            // pnlTotalPriceFixIndicator
            this.pnlTotalPriceFixIndicator.Controls.Add(this.label4);
            this.pnlTotalPriceFixIndicator.Location = new Point(1095, 1);
            this.pnlTotalPriceFixIndicator.Name = "pnlTotalPriceFixIndicator";
            this.pnlTotalPriceFixIndicator.Size = new Size(49, 18);
            // label4
            this.label4.BackColor = Color.Black;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(49, 18);
            this.label4.Text = "Fixed";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            // pnlWeightFixIndicator
            this.pnlWeightFixIndicator.Controls.Add(this.label10);
            this.pnlWeightFixIndicator.Location = new Point(494, -1);
            this.pnlWeightFixIndicator.Name = "pnlWeightFixIndicator";
            this.pnlWeightFixIndicator.Size = new Size(49, 18);
            // label10
            this.label10.BackColor = Color.Black;
            this.label10.Dock = DockStyle.Fill;
            this.label10.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(49, 18);
            this.label10.Text = "Fixed";
            this.label10.TextAlign = ContentAlignment.TopCenter;
            // pnlPriceFixIndicator
            this.pnlPriceFixIndicator.Controls.Add(this.label20);
            this.pnlPriceFixIndicator.Location = new Point(759, 2);
            this.pnlPriceFixIndicator.Name = "pnlPriceFixIndicator";
            this.pnlPriceFixIndicator.Size = new Size(49, 18);
            // label20
            this.label20.BackColor = Color.Black;
            this.label20.Dock = DockStyle.Fill;
            this.label20.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label20.ForeColor = Color.White;
            this.label20.Location = new Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(49, 18);
            this.label20.Text = "Fixed";
            this.label20.TextAlign = ContentAlignment.TopCenter;
            // pnlNetWeightSteadyIndicator
            this.pnlNetWeightSteadyIndicator.Controls.Add(this.label19);
            this.pnlNetWeightSteadyIndicator.Location = new Point(441, 18);
            this.pnlNetWeightSteadyIndicator.Name = "pnlNetWeightSteadyIndicator";
            this.pnlNetWeightSteadyIndicator.Size = new Size(45, 16);
            // label19
            this.label19.BackColor = Color.Black;
            this.label19.Dock = DockStyle.Fill;
            this.label19.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label19.ForeColor = Color.White;
            this.label19.Location = new Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(45, 16);
            this.label19.Text = "ST";
            this.label19.TextAlign = ContentAlignment.TopCenter;
            // pnlNetWeightIndicator
            this.pnlNetWeightIndicator.Controls.Add(this.label18);
            this.pnlNetWeightIndicator.Location = new Point(441, 0);
            this.pnlNetWeightIndicator.Name = "pnlNetWeightIndicator";
            this.pnlNetWeightIndicator.Size = new Size(47, 17);
            // label18
            this.label18.BackColor = Color.Black;
            this.label18.Dock = DockStyle.Fill;
            this.label18.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label18.ForeColor = Color.White;
            this.label18.Location = new Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(47, 17);
            this.label18.Text = "->0<-";
            this.label18.TextAlign = ContentAlignment.TopCenter;
            // pnlTareWeightIndicator
            this.pnlTareWeightIndicator.Controls.Add(this.label8);
            this.pnlTareWeightIndicator.Location = new Point(495, 18);
            this.pnlTareWeightIndicator.Name = "pnlTareWeightIndicator";
            this.pnlTareWeightIndicator.Size = new Size(41, 17);
            // label8
            this.label8.BackColor = Color.Black;
            this.label8.Dock = DockStyle.Fill;
            this.label8.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(41, 17);
            this.label8.Text = "Net";
            this.label8.TextAlign = ContentAlignment.TopCenter;
            // label9
            this.label9.BackColor = Color.White;
            this.label9.Location = new Point(1019, 4);
            this.label9.Name = "label9";
            this.label9.Size = new Size(2, 30);
            this.label9.Text = "label9";
            // label7
            this.label7.BackColor = Color.White;
            this.label7.Location = new Point(679, 4);
            this.label7.Name = "label7";
            this.label7.Size = new Size(2, 30);
            this.label7.Text = "label7";
            // label6
            this.label6.BackColor = Color.White;
            this.label6.Location = new Point(339, 2);
            this.label6.Name = "label6";
            this.label6.Size = new Size(2, 31);
            this.label6.Text = "label6";
            // lblWeightCaption
            this.lblWeightCaption.BackColor = Color.Black;
            this.lblWeightCaption.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblWeightCaption.ForeColor = Color.White;
            this.lblWeightCaption.Location = new Point(346, 2);
            this.lblWeightCaption.Name = "lblWeightCaption";
            this.lblWeightCaption.Size = new Size(95, 33);
            this.lblWeightCaption.Text = "Weight";
            // lblTotalPriceUnit
            this.lblTotalPriceUnit.BackColor = Color.Black;
            this.lblTotalPriceUnit.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblTotalPriceUnit.ForeColor = Color.White;
            this.lblTotalPriceUnit.Location = new Point(1223, 2);
            this.lblTotalPriceUnit.Name = "lblTotalPriceUnit";
            this.lblTotalPriceUnit.Size = new Size(136, 33);
            this.lblTotalPriceUnit.Text = "$";
            this.lblTotalPriceUnit.TextAlign = ContentAlignment.TopRight;
            // lblTotalPriceCaption
            this.lblTotalPriceCaption.BackColor = Color.Black;
            this.lblTotalPriceCaption.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblTotalPriceCaption.ForeColor = Color.White;
            this.lblTotalPriceCaption.Location = new Point(1027, 2);
            this.lblTotalPriceCaption.Name = "lblTotalPriceCaption";
            this.lblTotalPriceCaption.Size = new Size(93, 33);
            this.lblTotalPriceCaption.Text = "Total Price";
            // lblPriceUnit
            this.lblPriceUnit.BackColor = Color.Black;
            this.lblPriceUnit.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblPriceUnit.ForeColor = Color.White;
            this.lblPriceUnit.Location = new Point(800, 2);
            this.lblPriceUnit.Name = "lblPriceUnit";
            this.lblPriceUnit.Size = new Size(211, 33);
            this.lblPriceUnit.Text = "$/kg";
            this.lblPriceUnit.TextAlign = ContentAlignment.TopRight;
            // lblPriceCaption
            this.lblPriceCaption.BackColor = Color.Black;
            this.lblPriceCaption.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblPriceCaption.ForeColor = Color.White;
            this.lblPriceCaption.Location = new Point(686, 2);
            this.lblPriceCaption.Name = "lblPriceCaption";
            this.lblPriceCaption.Size = new Size(93, 33);
            this.lblPriceCaption.Text = "Price";
            // lblNetWeightUnit
            this.lblNetWeightUnit.BackColor = Color.Black;
            this.lblNetWeightUnit.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblNetWeightUnit.ForeColor = Color.White;
            this.lblNetWeightUnit.Location = new Point(535, 2);
            this.lblNetWeightUnit.Name = "lblNetWeightUnit";
            this.lblNetWeightUnit.Size = new Size(136, 33);
            this.lblNetWeightUnit.Text = "kg";
            this.lblNetWeightUnit.TextAlign = ContentAlignment.TopRight;
            // lblTareWeightUnit
            this.lblTareWeightUnit.BackColor = Color.Black;
            this.lblTareWeightUnit.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblTareWeightUnit.ForeColor = Color.White;
            this.lblTareWeightUnit.Location = new Point(127, 2);
            this.lblTareWeightUnit.Name = "lblTareWeightUnit";
            this.lblTareWeightUnit.Size = new Size(207, 33);
            this.lblTareWeightUnit.Text = "kg";
            this.lblTareWeightUnit.TextAlign = ContentAlignment.TopRight;
            // lblTareCaption
            this.lblTareCaption.BackColor = Color.Black;
            this.lblTareCaption.Font = new Font("Arial", 19.75F, FontStyle.Regular);
            this.lblTareCaption.ForeColor = Color.White;
            this.lblTareCaption.Location = new Point(3, 2);
            this.lblTareCaption.Name = "lblTareCaption";
            this.lblTareCaption.Size = new Size(89, 32);
            this.lblTareCaption.Text = "Tare";
            // lblTotalPrice
            this.lblTotalPrice.BackColor = Color.FromArgb(230, 32, 33);
            this.lblTotalPrice.CharSize = new Size(50, 100);
            this.lblTotalPrice.ElementWidth = 12;
            this.lblTotalPrice.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblTotalPrice.ForeColor = Color.White;
            this.lblTotalPrice.Location = new Point(1019, 37);
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Padding = new Padding(4, 4, 6, 4);
            this.lblTotalPrice.Size = new Size(347, 109);
            this.lblTotalPrice.TabIndex = 8;
            this.lblTotalPrice.Text = "0.00";
            // lblPrice
            this.lblPrice.BackColor = Color.FromArgb(230, 32, 33);
            this.lblPrice.CharSize = new Size(50, 100);
            this.lblPrice.ElementWidth = 12;
            this.lblPrice.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblPrice.ForeColor = Color.White;
            this.lblPrice.Location = new Point(679, 37);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Padding = new Padding(4);
            this.lblPrice.Size = new Size(341, 109);
            this.lblPrice.TabIndex = 9;
            this.lblPrice.Text = "0.00";
            // lblNetWeight
            this.lblNetWeight.BackColor = Color.FromArgb(230, 32, 33);
            this.lblNetWeight.CharSize = new Size(50, 100);
            this.lblNetWeight.ElementWidth = 12;
            this.lblNetWeight.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblNetWeight.ForeColor = Color.White;
            this.lblNetWeight.Location = new Point(339, 37);
            this.lblNetWeight.Name = "lblNetWeight";
            this.lblNetWeight.Padding = new Padding(4);
            this.lblNetWeight.Size = new Size(341, 109);
            this.lblNetWeight.TabIndex = 10;
            this.lblNetWeight.Text = "0.000";
            // lblTareWeight
            this.lblTareWeight.BackColor = Color.FromArgb(230, 32, 33);
            this.lblTareWeight.CharSize = new Size(50, 100);
            this.lblTareWeight.ElementWidth = 12;
            this.lblTareWeight.Font = new Font("Arial", 56.75F, FontStyle.Bold);
            this.lblTareWeight.ForeColor = Color.White;
            this.lblTareWeight.Location = new Point(-1, 37);
            this.lblTareWeight.Name = "lblTareWeight";
            this.lblTareWeight.Padding = new Padding(4);
            this.lblTareWeight.Size = new Size(341, 109);
            this.lblTareWeight.TabIndex = 11;
            this.lblTareWeight.Text = "0.000";
            // lblMaxTareRange
            this.lblMaxTareRange.BackColor = Color.Black;
            this.lblMaxTareRange.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblMaxTareRange.ForeColor = Color.White;
            this.lblMaxTareRange.Location = new Point(639, 0);
            this.lblMaxTareRange.Name = "lblMaxTareRange";
            this.lblMaxTareRange.Size = new Size(213, 18);
            this.lblMaxTareRange.Text = "T= -5.998kg";
            this.lblMaxTareRange.TextAlign = ContentAlignment.TopCenter;
            // lblDateTime
            this.lblDateTime.BackColor = Color.Black;
            this.lblDateTime.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblDateTime.ForeColor = Color.White;
            this.lblDateTime.Location = new Point(1065, 0);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new Size(213, 18);
            this.lblDateTime.Text = "2011-12-31 13:56";
            this.lblDateTime.TextAlign = ContentAlignment.TopCenter;
            // panel1
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.lblBatteryLife);
            this.panel1.Controls.Add(this.lblScaleMode);
            this.panel1.Controls.Add(this.lblDateTime);
            this.panel1.Controls.Add(this.lblMaxTareRange);
            this.panel1.Controls.Add(this.lblMaxRange);
            this.panel1.Controls.Add(this.lblE);
            this.panel1.Controls.Add(this.lblMinRange);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1366, 18);
            // lblBatteryLife
            this.lblBatteryLife.BackColor = Color.Black;
            this.lblBatteryLife.BorderColor = Color.White;
            this.lblBatteryLife.ForeColor = Color.White;
            this.lblBatteryLife.Location = new Point(1286, 1);
            this.lblBatteryLife.Name = "lblBatteryLife";
            this.lblBatteryLife.Size = new Size(74, 16);
            this.lblBatteryLife.StatusBarColor = Color.White;
            this.lblBatteryLife.TabIndex = 0;
            this.lblBatteryLife.Text = "label1";
            // lblScaleMode
            this.lblScaleMode.BackColor = Color.Black;
            this.lblScaleMode.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblScaleMode.ForeColor = Color.White;
            this.lblScaleMode.Location = new Point(852, 0);
            this.lblScaleMode.Name = "lblScaleMode";
            this.lblScaleMode.Size = new Size(213, 18);
            this.lblScaleMode.Text = "Label scale mode";
            this.lblScaleMode.TextAlign = ContentAlignment.TopCenter;
            // lblMaxRange
            this.lblMaxRange.BackColor = Color.Black;
            this.lblMaxRange.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblMaxRange.ForeColor = Color.White;
            this.lblMaxRange.Location = new Point(0, 0);
            this.lblMaxRange.Name = "lblMaxRange";
            this.lblMaxRange.Size = new Size(213, 18);
            this.lblMaxRange.Text = "Max 6/15kg";
            this.lblMaxRange.TextAlign = ContentAlignment.TopCenter;
            // lblE
            this.lblE.BackColor = Color.Black;
            this.lblE.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblE.ForeColor = Color.White;
            this.lblE.Location = new Point(426, 0);
            this.lblE.Name = "lblE";
            this.lblE.Size = new Size(213, 18);
            this.lblE.Text = "e=2/5g";
            this.lblE.TextAlign = ContentAlignment.TopCenter;
            // lblMinRange
            this.lblMinRange.BackColor = Color.Black;
            this.lblMinRange.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblMinRange.ForeColor = Color.White;
            this.lblMinRange.Location = new Point(213, 0);
            this.lblMinRange.Name = "lblMinRange";
            this.lblMinRange.Size = new Size(213, 18);
            this.lblMinRange.Text = "Min 40g";
            this.lblMinRange.TextAlign = ContentAlignment.TopCenter;
            // LegalCertificationPart
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "LegalCertificationPart";
            this.Size = new Size(1366, 165);
            this.panel2.ResumeLayout(false);
            this.pnlTotalPriceFixIndicator.ResumeLayout(false);
            this.pnlWeightFixIndicator.ResumeLayout(false);
            this.pnlPriceFixIndicator.ResumeLayout(false);
            this.pnlNetWeightSteadyIndicator.ResumeLayout(false);
            this.pnlNetWeightIndicator.ResumeLayout(false);
            this.pnlTareWeightIndicator.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

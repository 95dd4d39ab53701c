using Quanotra.TouchScale.Controls;

namespace Quanotra.TouchScale
{
	partial class SecondDisplayPage
	{
		private System.ComponentModel.IContainer components = null;

		private TitleLabel lblMaxWeight;
		private TitleLabel lblMinWeight;
		private TitleLabel lbleValue;
		private TitleLabel lblMaxTare;
		private TitleLabel lblPluName;
		private TitleLabel lblPluImage;
		private BorderPanel borderPanel1;

		private TitleLabel lblTareWeightUnit;
		private TitleLabel lblTareCaption;
		private TitleLabel lblTareIndicator;
		private SevenSegmentLabel lblTareWeight;
		private BorderPanel borderPanel2;

		private TitleLabel lblNetWeightUnit;
		private TitleLabel lblWeightCaption;
		private TitleLabel lblZeroIndicator;
		private TitleLabel lblWeightSteadyIndicator;
		private SevenSegmentLabel lblNetWeight;
		private BorderPanel borderPanel3;

		private TitleLabel lblPriceUnit;
		private TitleLabel lblPriceFix;
		private TitleLabel lblPriceCaption;
		private SevenSegmentLabel lblPrice;
		private BorderPanel borderPanel4;

        private TitleLabel lblTotalUnit;
		private TitleLabel lblTotalCaption;
		private SevenSegmentLabel lblTotal;

		private BorderPanel borderPanel5;
		private BorderPanel borderPanel6;
		private BorderPanel borderPanel7;
		private BorderPanel borderPanel8;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.lblMaxWeight = new TitleLabel();
            this.lblMinWeight = new TitleLabel();
            this.lbleValue = new TitleLabel();
            this.lblMaxTare = new TitleLabel();
            this.lblPluName = new TitleLabel();
            this.lblPluImage = new TitleLabel();
            this.borderPanel1 = new BorderPanel();
            this.lblTareWeight = new Quanotra.TouchScale.Controls.SevenSegmentLabel();
            this.borderPanel5 = new BorderPanel();
            this.lblTareWeightUnit = new TitleLabel();
            this.lblTareCaption = new TitleLabel();
            this.borderPanel2 = new BorderPanel();
            this.lblTareIndicator = new TitleLabel();
            this.lblNetWeight = new Quanotra.TouchScale.Controls.SevenSegmentLabel();
            this.lblZeroIndicator = new TitleLabel();
            this.lblWeightSteadyIndicator = new TitleLabel();
            this.borderPanel6 = new BorderPanel();
            this.lblNetWeightUnit = new TitleLabel();
            this.lblWeightCaption = new TitleLabel();
            this.borderPanel3 = new BorderPanel();
            this.lblPrice = new Quanotra.TouchScale.Controls.SevenSegmentLabel();
            this.borderPanel7 = new BorderPanel();
            this.lblPriceUnit = new TitleLabel();
            this.lblPriceFix = new TitleLabel();
            this.lblPriceCaption = new TitleLabel();
            this.borderPanel4 = new BorderPanel();
            this.lblTotal = new Quanotra.TouchScale.Controls.SevenSegmentLabel();
            this.borderPanel8 = new BorderPanel();
            this.lblTotalUnit = new TitleLabel();
            this.lblTotalCaption = new TitleLabel();
            this.borderPanel1.SuspendLayout();
            this.borderPanel5.SuspendLayout();
            this.borderPanel2.SuspendLayout();
            this.borderPanel6.SuspendLayout();
            this.borderPanel3.SuspendLayout();
            this.borderPanel7.SuspendLayout();
            this.borderPanel4.SuspendLayout();
            this.borderPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMaxWeight
            // 
            this.lblMaxWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblMaxWeight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMaxWeight.Location = new System.Drawing.Point(0, 0);
            this.lblMaxWeight.Name = "lblMaxWeight";
            this.lblMaxWeight.Size = new System.Drawing.Size(120, 18);
            this.lblMaxWeight.TabIndex = 4;
            this.lblMaxWeight.Text = "Max 6/15kg";
            // 
            // lblMinWeight
            // 
            this.lblMinWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblMinWeight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMinWeight.Location = new System.Drawing.Point(120, 0);
            this.lblMinWeight.Name = "lblMinWeight";
            this.lblMinWeight.Size = new System.Drawing.Size(120, 18);
            this.lblMinWeight.TabIndex = 3;
            this.lblMinWeight.Text = "Min 40g";
            // 
            // lbleValue
            // 
            this.lbleValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lbleValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbleValue.Location = new System.Drawing.Point(240, 0);
            this.lbleValue.Name = "lbleValue";
            this.lbleValue.Size = new System.Drawing.Size(120, 18);
            this.lbleValue.TabIndex = 2;
            this.lbleValue.Text = "e=2/5g";
            // 
            // lblMaxTare
            // 
            this.lblMaxTare.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblMaxTare.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMaxTare.Location = new System.Drawing.Point(360, 0);
            this.lblMaxTare.Name = "lblMaxTare";
            this.lblMaxTare.Size = new System.Drawing.Size(120, 18);
            this.lblMaxTare.TabIndex = 1;
            this.lblMaxTare.Text = "T=-5.998kg";
            // 
            // lblPluName
            // 
            this.lblPluName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(210)))), ((int)(((byte)(234)))));
            this.lblPluName.BorderColor = System.Drawing.Color.Black;
            this.lblPluName.BorderWidth = 1;
            this.lblPluName.Font = new System.Drawing.Font("Arial", 19.75F);
            this.lblPluName.Location = new System.Drawing.Point(0, 18);
            this.lblPluName.Name = "lblPluName";
            this.lblPluName.Size = new System.Drawing.Size(480, 27);
            this.lblPluName.TabIndex = 0;
            // 
            // lblPluImage
            // 
            this.lblPluImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(210)))), ((int)(((byte)(234)))));
            this.lblPluImage.BorderColor = System.Drawing.Color.Black;
            this.lblPluImage.BorderWidth = 1;
            this.lblPluImage.Location = new System.Drawing.Point(0, 44);
            this.lblPluImage.Name = "lblPluImage";
            this.lblPluImage.Size = new System.Drawing.Size(283, 316);
            this.lblPluImage.TabIndex = 4;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(210)))), ((int)(((byte)(234)))));
            this.borderPanel1.BorderColor = System.Drawing.Color.Black;
            this.borderPanel1.BorderWidth = 1;
            this.borderPanel1.Controls.Add(this.lblTareWeight);
            this.borderPanel1.Controls.Add(this.borderPanel5);
            this.borderPanel1.Location = new System.Drawing.Point(282, 44);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(198, 79);
            // 
            // lblTareWeight
            // 
            this.lblTareWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(210)))), ((int)(((byte)(234)))));
            this.lblTareWeight.CharSize = new System.Drawing.Size(22, 45);
            this.lblTareWeight.ElementWidth = 6;
            this.lblTareWeight.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTareWeight.ForeColor = System.Drawing.Color.Black;
            this.lblTareWeight.Location = new System.Drawing.Point(2, 23);
            this.lblTareWeight.Name = "lblTareWeight";
            this.lblTareWeight.Padding = new System.Windows.Forms.Padding(4);
            this.lblTareWeight.Size = new System.Drawing.Size(148, 54);
            this.lblTareWeight.TabIndex = 11;
            this.lblTareWeight.Text = "0.000";
            this.lblTareWeight.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // borderPanel5
            // 
            this.borderPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.borderPanel5.Controls.Add(this.lblTareWeightUnit);
            this.borderPanel5.Controls.Add(this.lblTareCaption);
            this.borderPanel5.Location = new System.Drawing.Point(1, 1);
            this.borderPanel5.Name = "borderPanel5";
            this.borderPanel5.Size = new System.Drawing.Size(196, 21);
            // 
            // lblTareWeightUnit
            // 
            this.lblTareWeightUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblTareWeightUnit.Location = new System.Drawing.Point(122, 1);
            this.lblTareWeightUnit.Name = "lblTareWeightUnit";
            this.lblTareWeightUnit.Size = new System.Drawing.Size(73, 18);
            this.lblTareWeightUnit.TabIndex = 0;
            this.lblTareWeightUnit.Text = "kg";
            this.lblTareWeightUnit.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblTareCaption
            // 
            this.lblTareCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblTareCaption.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTareCaption.Location = new System.Drawing.Point(47, 1);
            this.lblTareCaption.Name = "lblTareCaption";
            this.lblTareCaption.Size = new System.Drawing.Size(85, 18);
            this.lblTareCaption.TabIndex = 0;
            this.lblTareCaption.Text = "Tare";
            this.lblTareCaption.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // borderPanel2
            // 
            this.borderPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(210)))), ((int)(((byte)(234)))));
            this.borderPanel2.BorderColor = System.Drawing.Color.Black;
            this.borderPanel2.BorderWidth = 1;
            this.borderPanel2.Controls.Add(this.lblTareIndicator);
            this.borderPanel2.Controls.Add(this.lblNetWeight);
            this.borderPanel2.Controls.Add(this.lblZeroIndicator);
            this.borderPanel2.Controls.Add(this.lblWeightSteadyIndicator);
            this.borderPanel2.Controls.Add(this.borderPanel6);
            this.borderPanel2.Location = new System.Drawing.Point(282, 122);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Size = new System.Drawing.Size(198, 79);
            // 
            // lblTareIndicator
            // 
            this.lblTareIndicator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblTareIndicator.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.lblTareIndicator.BorderWidth = 1;
            this.lblTareIndicator.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTareIndicator.Location = new System.Drawing.Point(161, 58);
            this.lblTareIndicator.Name = "lblTareIndicator";
            this.lblTareIndicator.Size = new System.Drawing.Size(34, 19);
            this.lblTareIndicator.TabIndex = 10;
            this.lblTareIndicator.Text = "NET";
            this.lblTareIndicator.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblNetWeight
            // 
            this.lblNetWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(210)))), ((int)(((byte)(234)))));
            this.lblNetWeight.CharSize = new System.Drawing.Size(22, 45);
            this.lblNetWeight.ElementWidth = 6;
            this.lblNetWeight.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblNetWeight.ForeColor = System.Drawing.Color.Black;
            this.lblNetWeight.Location = new System.Drawing.Point(2, 23);
            this.lblNetWeight.Name = "lblNetWeight";
            this.lblNetWeight.Padding = new System.Windows.Forms.Padding(4);
            this.lblNetWeight.Size = new System.Drawing.Size(148, 54);
            this.lblNetWeight.TabIndex = 11;
            this.lblNetWeight.Text = "0.000";
            this.lblNetWeight.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblZeroIndicator
            // 
            this.lblZeroIndicator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblZeroIndicator.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.lblZeroIndicator.BorderWidth = 1;
            this.lblZeroIndicator.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblZeroIndicator.Location = new System.Drawing.Point(161, 41);
            this.lblZeroIndicator.Name = "lblZeroIndicator";
            this.lblZeroIndicator.Size = new System.Drawing.Size(34, 19);
            this.lblZeroIndicator.TabIndex = 10;
            this.lblZeroIndicator.Text = "->0<-";
            this.lblZeroIndicator.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblWeightSteadyIndicator
            // 
            this.lblWeightSteadyIndicator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblWeightSteadyIndicator.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.lblWeightSteadyIndicator.BorderWidth = 1;
            this.lblWeightSteadyIndicator.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblWeightSteadyIndicator.Location = new System.Drawing.Point(161, 23);
            this.lblWeightSteadyIndicator.Name = "lblWeightSteadyIndicator";
            this.lblWeightSteadyIndicator.Size = new System.Drawing.Size(34, 19);
            this.lblWeightSteadyIndicator.TabIndex = 10;
            this.lblWeightSteadyIndicator.Text = "ST";
            this.lblWeightSteadyIndicator.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // borderPanel6
            // 
            this.borderPanel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.borderPanel6.Controls.Add(this.lblNetWeightUnit);
            this.borderPanel6.Controls.Add(this.lblWeightCaption);
            this.borderPanel6.Location = new System.Drawing.Point(1, 0);
            this.borderPanel6.Name = "borderPanel6";
            this.borderPanel6.Size = new System.Drawing.Size(196, 21);
            // 
            // lblNetWeightUnit
            // 
            this.lblNetWeightUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblNetWeightUnit.Location = new System.Drawing.Point(122, 0);
            this.lblNetWeightUnit.Name = "lblNetWeightUnit";
            this.lblNetWeightUnit.Size = new System.Drawing.Size(73, 19);
            this.lblNetWeightUnit.TabIndex = 0;
            this.lblNetWeightUnit.Text = "kg";
            this.lblNetWeightUnit.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblWeightCaption
            // 
            this.lblWeightCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblWeightCaption.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblWeightCaption.Location = new System.Drawing.Point(61, 2);
            this.lblWeightCaption.Name = "lblWeightCaption";
            this.lblWeightCaption.Size = new System.Drawing.Size(59, 17);
            this.lblWeightCaption.TabIndex = 0;
            this.lblWeightCaption.Text = "Weight";
            this.lblWeightCaption.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // borderPanel3
            // 
            this.borderPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(210)))), ((int)(((byte)(234)))));
            this.borderPanel3.BorderColor = System.Drawing.Color.Black;
            this.borderPanel3.BorderWidth = 1;
            this.borderPanel3.Controls.Add(this.lblPrice);
            this.borderPanel3.Controls.Add(this.borderPanel7);
            this.borderPanel3.Location = new System.Drawing.Point(282, 200);
            this.borderPanel3.Name = "borderPanel3";
            this.borderPanel3.Size = new System.Drawing.Size(198, 79);
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(210)))), ((int)(((byte)(234)))));
            this.lblPrice.CharSize = new System.Drawing.Size(22, 45);
            this.lblPrice.ElementWidth = 6;
            this.lblPrice.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblPrice.ForeColor = System.Drawing.Color.Black;
            this.lblPrice.Location = new System.Drawing.Point(2, 23);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Padding = new System.Windows.Forms.Padding(4);
            this.lblPrice.Size = new System.Drawing.Size(148, 54);
            this.lblPrice.TabIndex = 11;
            this.lblPrice.Text = "0.00";
            this.lblPrice.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // borderPanel7
            // 
            this.borderPanel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.borderPanel7.Controls.Add(this.lblPriceUnit);
            this.borderPanel7.Controls.Add(this.lblPriceFix);
            this.borderPanel7.Controls.Add(this.lblPriceCaption);
            this.borderPanel7.Location = new System.Drawing.Point(1, 0);
            this.borderPanel7.Name = "borderPanel7";
            this.borderPanel7.Size = new System.Drawing.Size(196, 21);
            // 
            // lblPriceUnit
            // 
            this.lblPriceUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblPriceUnit.Location = new System.Drawing.Point(122, 0);
            this.lblPriceUnit.Name = "lblPriceUnit";
            this.lblPriceUnit.Size = new System.Drawing.Size(73, 19);
            this.lblPriceUnit.TabIndex = 0;
            this.lblPriceUnit.Text = "￥/PCS(kg)";
            this.lblPriceUnit.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblPriceFix
            // 
            this.lblPriceFix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblPriceFix.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.lblPriceFix.BorderWidth = 1;
            this.lblPriceFix.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPriceFix.Location = new System.Drawing.Point(2, 0);
            this.lblPriceFix.Name = "lblPriceFix";
            this.lblPriceFix.Size = new System.Drawing.Size(29, 19);
            this.lblPriceFix.TabIndex = 0;
            this.lblPriceFix.Text = "Fix";
            this.lblPriceFix.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblPriceCaption
            // 
            this.lblPriceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblPriceCaption.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblPriceCaption.Location = new System.Drawing.Point(61, 0);
            this.lblPriceCaption.Name = "lblPriceCaption";
            this.lblPriceCaption.Size = new System.Drawing.Size(56, 18);
            this.lblPriceCaption.TabIndex = 0;
            this.lblPriceCaption.Text = "Price";
            this.lblPriceCaption.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // borderPanel4
            // 
            this.borderPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(210)))), ((int)(((byte)(234)))));
            this.borderPanel4.BorderColor = System.Drawing.Color.Black;
            this.borderPanel4.BorderWidth = 1;
            this.borderPanel4.Controls.Add(this.lblTotal);
            this.borderPanel4.Controls.Add(this.borderPanel8);
            this.borderPanel4.Location = new System.Drawing.Point(282, 278);
            this.borderPanel4.Name = "borderPanel4";
            this.borderPanel4.Size = new System.Drawing.Size(198, 82);
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(210)))), ((int)(((byte)(234)))));
            this.lblTotal.CharSize = new System.Drawing.Size(22, 45);
            this.lblTotal.ElementWidth = 6;
            this.lblTotal.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(2, 23);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Padding = new System.Windows.Forms.Padding(4);
            this.lblTotal.Size = new System.Drawing.Size(148, 56);
            this.lblTotal.TabIndex = 11;
            this.lblTotal.Text = "0.00";
            this.lblTotal.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // borderPanel8
            // 
            this.borderPanel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.borderPanel8.Controls.Add(this.lblTotalUnit);
            this.borderPanel8.Controls.Add(this.lblTotalCaption);
            this.borderPanel8.Location = new System.Drawing.Point(1, 0);
            this.borderPanel8.Name = "borderPanel8";
            this.borderPanel8.Size = new System.Drawing.Size(196, 21);
            // 
            // lblTotalUnit
            // 
            this.lblTotalUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblTotalUnit.Location = new System.Drawing.Point(122, 2);
            this.lblTotalUnit.Name = "lblTotalUnit";
            this.lblTotalUnit.Size = new System.Drawing.Size(73, 17);
            this.lblTotalUnit.TabIndex = 0;
            this.lblTotalUnit.Text = "$";
            this.lblTotalUnit.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblTotalCaption
            // 
            this.lblTotalCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(126)))), ((int)(((byte)(194)))));
            this.lblTotalCaption.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTotalCaption.Location = new System.Drawing.Point(51, 3);
            this.lblTotalCaption.Name = "lblTotalCaption";
            this.lblTotalCaption.Size = new System.Drawing.Size(69, 15);
            this.lblTotalCaption.TabIndex = 0;
            this.lblTotalCaption.Text = "Total";
            this.lblTotalCaption.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // SecondDisplayPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.ControlBox = false;
            this.Controls.Add(this.borderPanel4);
            this.Controls.Add(this.borderPanel3);
            this.Controls.Add(this.borderPanel2);
            this.Controls.Add(this.borderPanel1);
            this.Controls.Add(this.lblPluImage);
            this.Controls.Add(this.lblPluName);
            this.Controls.Add(this.lblMaxTare);
            this.Controls.Add(this.lbleValue);
            this.Controls.Add(this.lblMinWeight);
            this.Controls.Add(this.lblMaxWeight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SecondDisplayPage";
            this.Text = "SecondDisplay";
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel5.ResumeLayout(false);
            this.borderPanel2.ResumeLayout(false);
            this.borderPanel6.ResumeLayout(false);
            this.borderPanel3.ResumeLayout(false);
            this.borderPanel7.ResumeLayout(false);
            this.borderPanel4.ResumeLayout(false);
            this.borderPanel8.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}

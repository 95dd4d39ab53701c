/*
 * A borderless 480×360 form for a second display that shows the current item's name and image,
 * tare, net weight, price, total and receivable amount. A single shared instance is created
 * through GetInstance. The constructor lays out the controls first, then sets up a
 * WeightInfoHandler marked as a second display. It then loads localized captions and applies theme
 * colors. The handler reaches the labels through GetControls, which maps an element name to its
 * label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quanotra.TouchScale.Controls;
using Quanotra.TouchScale.Services;
using Quanotra.TouchScale.Forms;
namespace Quanotra.TouchScale
{
	internal class SecondDisplayCashPage : FormEx
	{
		/// <summary>
		/// Guards the creation of instance in GetInstance so two threads cannot each build a page.
		/// </summary>
		private static object lockHelper = new object();
		private TitleLabel lblMaxWeight;
		private TitleLabel lblMinWeight;
		private TitleLabel lbleValue;
		private TitleLabel lblMaxTare;
		private TitleLabel lblPluName;
		private TitleLabel lblPluImage;
		private BorderPanel borderPanel1;
		private BorderPanel borderPanel2;
		private BorderPanel borderPanel3;
		private BorderPanel borderPanel4;
		private BorderPanel borderPanel5;
		private BorderPanel borderPanel6;
		private BorderPanel borderPanel7;
		private BorderPanel borderPanel8;
		private SevenSegmentLabel lblTareWeight;
		private SevenSegmentLabel lblNetWeight;
		private SevenSegmentLabel lblPrice;
		private SevenSegmentLabel lblTotal;
		private TitleLabel lblTareWeightUnit;
		private TitleLabel lblTareCaption;
		private TitleLabel lblNetWeightUnit;
		private TitleLabel lblWeightCaption;
		private TitleLabel lblPriceUnit;
		private TitleLabel lblPriceFix;
		private TitleLabel lblPriceCaption;
		private TitleLabel lblTotalUnit;
		private TitleLabel lblTotalCaption;
		private TitleLabel lblWeightSteadyIndicator;
		private TitleLabel lblZeroIndicator;
		private TitleLabel lblTareIndicator;
		private BorderPanel borderPanel9;
		private TitleLabel lblReceiableCaption;
		private TitleLabel lblReceiableAmt;
		/// <summary>
		/// The single shared page; it is created lazily by GetInstance.
		/// </summary>
		private static SecondDisplayCashPage instance;

		/// <summary>
		/// Disposes the components container only when disposing managed resources and it was set,
		/// then lets the base form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: four 120-pixel info labels fill the top row (4 × 120 = 480). The four
		/// value panels at x=282 start at y=44, 122, 200 and 278, so each 79-pixel panel overlaps
		/// the next by one pixel (44 + 79 = 123). Layout is suspended while children are added and
		/// resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMaxWeight = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblMinWeight = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lbleValue = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblMaxTare = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblPluName = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblPluImage = new Quanotra.TouchScale.Controls.TitleLabel();
			this.borderPanel1 = new Quanotra.TouchScale.Controls.BorderPanel();
			this.lblTareWeight = new Quanotra.TouchScale.Controls.SevenSegmentLabel();
			this.borderPanel5 = new Quanotra.TouchScale.Controls.BorderPanel();
			this.lblTareWeightUnit = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblTareCaption = new Quanotra.TouchScale.Controls.TitleLabel();
			this.borderPanel2 = new Quanotra.TouchScale.Controls.BorderPanel();
			this.lblTareIndicator = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblNetWeight = new Quanotra.TouchScale.Controls.SevenSegmentLabel();
			this.lblZeroIndicator = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblWeightSteadyIndicator = new Quanotra.TouchScale.Controls.TitleLabel();
			this.borderPanel6 = new Quanotra.TouchScale.Controls.BorderPanel();
			this.lblNetWeightUnit = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblWeightCaption = new Quanotra.TouchScale.Controls.TitleLabel();
			this.borderPanel3 = new Quanotra.TouchScale.Controls.BorderPanel();
			this.lblPrice = new Quanotra.TouchScale.Controls.SevenSegmentLabel();
			this.borderPanel7 = new Quanotra.TouchScale.Controls.BorderPanel();
			this.lblPriceUnit = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblPriceFix = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblPriceCaption = new Quanotra.TouchScale.Controls.TitleLabel();
			this.borderPanel4 = new Quanotra.TouchScale.Controls.BorderPanel();
			this.lblTotal = new Quanotra.TouchScale.Controls.SevenSegmentLabel();
			this.borderPanel8 = new Quanotra.TouchScale.Controls.BorderPanel();
			this.lblTotalUnit = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblTotalCaption = new Quanotra.TouchScale.Controls.TitleLabel();
			this.borderPanel9 = new Quanotra.TouchScale.Controls.BorderPanel();
			this.lblReceiableAmt = new Quanotra.TouchScale.Controls.TitleLabel();
			this.lblReceiableCaption = new Quanotra.TouchScale.Controls.TitleLabel();
			this.borderPanel1.SuspendLayout();
			this.borderPanel5.SuspendLayout();
			this.borderPanel2.SuspendLayout();
			this.borderPanel6.SuspendLayout();
			this.borderPanel3.SuspendLayout();
			this.borderPanel7.SuspendLayout();
			this.borderPanel4.SuspendLayout();
			this.borderPanel8.SuspendLayout();
			this.borderPanel9.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMaxWeight
			// 
			this.lblMaxWeight.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblMaxWeight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblMaxWeight.Location = new System.Drawing.Point(0, 0);
			this.lblMaxWeight.Name = "lblMaxWeight";
			this.lblMaxWeight.Size = new System.Drawing.Size(120, 18);
			this.lblMaxWeight.TabIndex = 4;
			this.lblMaxWeight.Text = "Max 6/15kg";
			// 
			// lblMinWeight
			// 
			this.lblMinWeight.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblMinWeight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblMinWeight.Location = new System.Drawing.Point(120, 0);
			this.lblMinWeight.Name = "lblMinWeight";
			this.lblMinWeight.Size = new System.Drawing.Size(120, 18);
			this.lblMinWeight.TabIndex = 3;
			this.lblMinWeight.Text = "Min 40g";
			// 
			// lbleValue
			// 
			this.lbleValue.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lbleValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.lbleValue.Location = new System.Drawing.Point(240, 0);
			this.lbleValue.Name = "lbleValue";
			this.lbleValue.Size = new System.Drawing.Size(120, 18);
			this.lbleValue.TabIndex = 2;
			this.lbleValue.Text = "e=2/5g";
			// 
			// lblMaxTare
			// 
			this.lblMaxTare.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblMaxTare.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblMaxTare.Location = new System.Drawing.Point(360, 0);
			this.lblMaxTare.Name = "lblMaxTare";
			this.lblMaxTare.Size = new System.Drawing.Size(120, 18);
			this.lblMaxTare.TabIndex = 1;
			this.lblMaxTare.Text = "T=-5.998kg";
			// 
			// lblPluName
			// 
			this.lblPluName.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
			this.lblPluName.BorderColor = System.Drawing.Color.Black;
			this.lblPluName.BorderWidth = 1;
			this.lblPluName.Font = new System.Drawing.Font("Arial", 19.75F, System.Drawing.FontStyle.Regular);
			this.lblPluName.Location = new System.Drawing.Point(0, 18);
			this.lblPluName.Name = "lblPluName";
			this.lblPluName.Size = new System.Drawing.Size(480, 27);
			this.lblPluName.TabIndex = 0;
			// 
			// lblPluImage
			// 
			this.lblPluImage.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
			this.lblPluImage.BorderColor = System.Drawing.Color.Black;
			this.lblPluImage.BorderWidth = 1;
			this.lblPluImage.Location = new System.Drawing.Point(0, 44);
			this.lblPluImage.Name = "lblPluImage";
			this.lblPluImage.Size = new System.Drawing.Size(283, 256);
			this.lblPluImage.TabIndex = 4;
			// 
			// borderPanel1
			// 
			this.borderPanel1.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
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
			this.lblTareWeight.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
			this.lblTareWeight.CharSize = new System.Drawing.Size(22, 45);
			this.lblTareWeight.ElementWidth = 6;
			this.lblTareWeight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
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
			this.borderPanel5.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.borderPanel5.Controls.Add(this.lblTareWeightUnit);
			this.borderPanel5.Controls.Add(this.lblTareCaption);
			this.borderPanel5.Location = new System.Drawing.Point(1, 1);
			this.borderPanel5.Name = "borderPanel5";
			this.borderPanel5.Size = new System.Drawing.Size(196, 21);
			// 
			// lblTareWeightUnit
			// 
			this.lblTareWeightUnit.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblTareWeightUnit.Location = new System.Drawing.Point(122, 1);
			this.lblTareWeightUnit.Name = "lblTareWeightUnit";
			this.lblTareWeightUnit.Size = new System.Drawing.Size(73, 18);
			this.lblTareWeightUnit.TabIndex = 0;
			this.lblTareWeightUnit.Text = "kg";
			this.lblTareWeightUnit.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// lblTareCaption
			// 
			this.lblTareCaption.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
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
			this.borderPanel2.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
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
			this.lblTareIndicator.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblTareIndicator.BorderColor = System.Drawing.Color.FromArgb(212, 208, 200);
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
			this.lblNetWeight.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
			this.lblNetWeight.CharSize = new System.Drawing.Size(22, 45);
			this.lblNetWeight.ElementWidth = 6;
			this.lblNetWeight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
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
			this.lblZeroIndicator.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblZeroIndicator.BorderColor = System.Drawing.Color.FromArgb(212, 208, 200);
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
			this.lblWeightSteadyIndicator.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblWeightSteadyIndicator.BorderColor = System.Drawing.Color.FromArgb(212, 208, 200);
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
			this.borderPanel6.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.borderPanel6.Controls.Add(this.lblNetWeightUnit);
			this.borderPanel6.Controls.Add(this.lblWeightCaption);
			this.borderPanel6.Location = new System.Drawing.Point(1, 0);
			this.borderPanel6.Name = "borderPanel6";
			this.borderPanel6.Size = new System.Drawing.Size(196, 21);
			// 
			// lblNetWeightUnit
			// 
			this.lblNetWeightUnit.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblNetWeightUnit.Location = new System.Drawing.Point(122, 0);
			this.lblNetWeightUnit.Name = "lblNetWeightUnit";
			this.lblNetWeightUnit.Size = new System.Drawing.Size(73, 19);
			this.lblNetWeightUnit.TabIndex = 0;
			this.lblNetWeightUnit.Text = "kg";
			this.lblNetWeightUnit.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// lblWeightCaption
			// 
			this.lblWeightCaption.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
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
			this.borderPanel3.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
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
			this.lblPrice.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
			this.lblPrice.CharSize = new System.Drawing.Size(22, 45);
			this.lblPrice.ElementWidth = 6;
			this.lblPrice.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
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
			this.borderPanel7.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.borderPanel7.Controls.Add(this.lblPriceUnit);
			this.borderPanel7.Controls.Add(this.lblPriceFix);
			this.borderPanel7.Controls.Add(this.lblPriceCaption);
			this.borderPanel7.Location = new System.Drawing.Point(1, 0);
			this.borderPanel7.Name = "borderPanel7";
			this.borderPanel7.Size = new System.Drawing.Size(196, 21);
			// 
			// lblPriceUnit
			// 
			this.lblPriceUnit.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblPriceUnit.Location = new System.Drawing.Point(122, 0);
			this.lblPriceUnit.Name = "lblPriceUnit";
			this.lblPriceUnit.Size = new System.Drawing.Size(73, 19);
			this.lblPriceUnit.TabIndex = 0;
			this.lblPriceUnit.Text = "￥/PCS(kg)";
			this.lblPriceUnit.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// lblPriceFix
			// 
			this.lblPriceFix.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblPriceFix.BorderColor = System.Drawing.Color.FromArgb(212, 208, 200);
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
			this.lblPriceCaption.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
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
			this.borderPanel4.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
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
			this.lblTotal.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
			this.lblTotal.CharSize = new System.Drawing.Size(22, 45);
			this.lblTotal.ElementWidth = 6;
			this.lblTotal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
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
			this.borderPanel8.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.borderPanel8.Controls.Add(this.lblTotalUnit);
			this.borderPanel8.Controls.Add(this.lblTotalCaption);
			this.borderPanel8.Location = new System.Drawing.Point(1, 0);
			this.borderPanel8.Name = "borderPanel8";
			this.borderPanel8.Size = new System.Drawing.Size(196, 21);
			// 
			// lblTotalUnit
			// 
			this.lblTotalUnit.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblTotalUnit.Location = new System.Drawing.Point(122, 2);
			this.lblTotalUnit.Name = "lblTotalUnit";
			this.lblTotalUnit.Size = new System.Drawing.Size(73, 17);
			this.lblTotalUnit.TabIndex = 0;
			this.lblTotalUnit.Text = "$";
			this.lblTotalUnit.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// lblTotalCaption
			// 
			this.lblTotalCaption.BackColor = System.Drawing.Color.FromArgb(75, 126, 194);
			this.lblTotalCaption.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lblTotalCaption.Location = new System.Drawing.Point(51, 3);
			this.lblTotalCaption.Name = "lblTotalCaption";
			this.lblTotalCaption.Size = new System.Drawing.Size(69, 15);
			this.lblTotalCaption.TabIndex = 0;
			this.lblTotalCaption.Text = "Total";
			this.lblTotalCaption.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// borderPanel9
			// 
			this.borderPanel9.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
			this.borderPanel9.BorderColor = System.Drawing.Color.Black;
			this.borderPanel9.BorderWidth = 1;
			this.borderPanel9.Controls.Add(this.lblReceiableAmt);
			this.borderPanel9.Controls.Add(this.lblReceiableCaption);
			this.borderPanel9.Location = new System.Drawing.Point(0, 299);
			this.borderPanel9.Name = "borderPanel9";
			this.borderPanel9.Size = new System.Drawing.Size(283, 61);
			// 
			// lblReceiableAmt
			// 
			this.lblReceiableAmt.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
			this.lblReceiableAmt.Font = new System.Drawing.Font("Arial", 21.25F, System.Drawing.FontStyle.Bold);
			this.lblReceiableAmt.ForeColor = System.Drawing.Color.FromArgb(209, 70, 15);
			this.lblReceiableAmt.Location = new System.Drawing.Point(133, 3);
			this.lblReceiableAmt.Name = "lblReceiableAmt";
			this.lblReceiableAmt.Size = new System.Drawing.Size(148, 55);
			this.lblReceiableAmt.TabIndex = 1;
			this.lblReceiableAmt.Text = "$0.00";
			this.lblReceiableAmt.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// lblReceiableCaption
			// 
			this.lblReceiableCaption.BackColor = System.Drawing.Color.FromArgb(192, 210, 234);
			this.lblReceiableCaption.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
			this.lblReceiableCaption.ForeColor = System.Drawing.Color.Black;
			this.lblReceiableCaption.Location = new System.Drawing.Point(2, 3);
			this.lblReceiableCaption.Name = "lblReceiableCaption";
			this.lblReceiableCaption.Size = new System.Drawing.Size(130, 55);
			this.lblReceiableCaption.TabIndex = 0;
			this.lblReceiableCaption.Text = "titleLabel1";
			// 
			// SecondDisplayCashPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.ControlBox = false;
			this.Controls.Add(this.borderPanel9);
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
			this.Name = "SecondDisplayCashPage";
			this.Text = "SecondDisplay";
			this.borderPanel1.ResumeLayout(false);
			this.borderPanel5.ResumeLayout(false);
			this.borderPanel2.ResumeLayout(false);
			this.borderPanel6.ResumeLayout(false);
			this.borderPanel3.ResumeLayout(false);
			this.borderPanel7.ResumeLayout(false);
			this.borderPanel4.ResumeLayout(false);
			this.borderPanel8.ResumeLayout(false);
			this.borderPanel9.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Starts null, so Dispose skips it unless something assigns it.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Private, so the page can only be obtained through GetInstance.
		/// </summary>
		private SecondDisplayCashPage()
		{
			// Must run first, because every later step reads the labels it creates.
			InitializeComponent();
			InitializeSecondDisplay();
			this.ReadResource();
			ApplyThemes();
			// Set after theming, so the item name stays centered whatever the theme step did.
			this.lblPluName.TextAlignment = StringAlignment.Center;
		}

		/// <summary>
		/// Double-checked locking: the outer test avoids taking the lock once the page exists, and
		/// the inner test stops a second waiting thread from building another page.
		/// </summary>
		public static SecondDisplayCashPage GetInstance()
		{
			if (instance == null)
			{
				lock (lockHelper)
				{
					if (instance == null) instance = new SecondDisplayCashPage();
				}
			}
			return instance;
		}

		private void ReadResource()
		{
			// Each caption comes from a resource key with an English fallback, replacing the
			// designer text such as "titleLabel1".
			this.lblTareCaption.Text = ResourceService.GetString("Layout.ScaleElements.Tare Weight Text", "Tare");
			this.lblWeightCaption.Text = ResourceService.GetString("Layout.ScaleElements.Net Weight Text", "Weight");
			this.lblPriceCaption.Text = ResourceService.GetString("Layout.ScaleElements.Price Text", "Price");
			this.lblTotalCaption.Text = ResourceService.GetString("Layout.ScaleElements.Total Text", "Total");
			this.lblReceiableCaption.Text = ResourceService.GetString("Layout.ScaleElements.Receiveable Caption1", " Receiveable");
		}

		private void InitializeSecondDisplay()
		{
			this.weightInfoHandler = new WeightInfoHandler();
			this.weightInfoHandler.IsSecondDisplay = true;
			// The delegate lets the handler look up which label to update for each scale element.
			this.weightInfoHandler.GetControls = new GetControlsDelegate(GetControls);
		}

		public override void ApplyThemes()
		{
			// Only the item-name strip and the four value captions get configured background
			// colors; all other labels keep their designer colors.
			ApplyTheme(this.lblPluName, SystemProperties.ScaleSecondDisplayArticleBackgroundColor);
			ApplyTheme(this.lblTareCaption, SystemProperties.ScaleSecondDisplayTareBackGroundColor);
			ApplyTheme(this.lblWeightCaption, SystemProperties.ScaleSecondDisplayWeightBackgroundColor);
			ApplyTheme(this.lblPriceCaption, SystemProperties.ScaleSecondDisplayPriceBackgroundColor);
			ApplyTheme(this.lblTotalCaption, SystemProperties.ScaleSecondDisplayTotalPriceBackGroundColor);
		}

		/// <summary>
		/// Matches on name only and ignores groupName. Each hit returns a new one-element list, for
		/// example "Net Weight" gives lblNetWeight and "Scale Info" gives lblMaxTare.
		/// </summary>
		private List<Control> GetControls(string groupName, string name)
		{
			List<Control> result = null;
			switch (name)
			{
				case "Net Weight":
					result = new List<Control>();
					result.Add(this.lblNetWeight);
					return result;
				case "Net Weight Text":
					result = new List<Control>();
					result.Add(this.lblWeightCaption);
					return result;
				case "Tare Weight":
					result = new List<Control>();
					result.Add(this.lblTareWeight);
					return result;
				case "Price":
					result = new List<Control>();
					result.Add(this.lblPrice);
					return result;
				case "Total":
					result = new List<Control>();
					result.Add(this.lblTotal);
					return result;
				case "Tare Weight Indicator":
					result = new List<Control>();
					result.Add(this.lblTareIndicator);
					return result;
				case "Net Weight Indicator":
					result = new List<Control>();
					result.Add(this.lblZeroIndicator);
					return result;
				case "Weight Steady Indicator":
					result = new List<Control>();
					result.Add(this.lblWeightSteadyIndicator);
					return result;
				case "Tare Weight Unit":
					result = new List<Control>();
					result.Add(this.lblTareWeightUnit);
					return result;
				case "Tare Weight Text":
					result = new List<Control>();
					result.Add(this.lblTareCaption);
					return result;
				case "Net Weight Unit":
					result = new List<Control>();
					result.Add(this.lblNetWeightUnit);
					return result;
				case "Price Unit":
					result = new List<Control>();
					result.Add(this.lblPriceUnit);
					return result;
				case "Total Unit":
					result = new List<Control>();
					result.Add(this.lblTotalUnit);
					return result;
				case "Measuring Range Info":
					result = new List<Control>();
					result.Add(this.lblMaxWeight);
					return result;
				case "Minimun Measure Weight":
					result = new List<Control>();
					result.Add(this.lblMinWeight);
					return result;
				case "e Value":
					result = new List<Control>();
					result.Add(this.lbleValue);
					return result;
				case "Scale Info":
					result = new List<Control>();
					result.Add(this.lblMaxTare);
					return result;
				case "Price Fix Indicator":
					result = new List<Control>();
					result.Add(this.lblPriceFix);
					return result;
				case "Plu Image":
					result = new List<Control>();
					result.Add(this.lblPluImage);
					return result;
				case "Operation Info":
					result = new List<Control>();
					result.Add(this.lblPluName);
					return result;
				case "Receiveable Caption":
					result = new List<Control>();
					result.Add(this.lblReceiableCaption);
					return result;
				case "Receivable":
					result = new List<Control>();
					result.Add(this.lblReceiableAmt);
					return result;
			}
			// An unknown name yields an empty list rather than null, so callers can iterate the
			// result without a check.
			return new List<Control>();
		}
	}
}

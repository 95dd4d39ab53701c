/*
 * Sets up a borderless 480x360 page with a small header row, a product name and image area, and
 * boxes for tare, weight, price and total. At most one instance is created, lazily, through
 * GetInstance under a lock. The constructor builds the designer controls, creates a
 * WeightInfoHandler marked as a second display and gives it GetControls as its lookup, loads
 * localized captions, centres the product name text and applies theme colours. GetControls maps
 * element names to this page's labels and returns a new list on every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Quanotra.TouchScale.Controls;
using Quanotra.TouchScale.Forms;
using Quanotra.TouchScale.Services;

namespace Quanotra.TouchScale
{
	internal partial class SecondDisplayPage : FormEx
	{
		/// <summary>
		/// Static, so it can guard creation of the first instance before any instance exists; every
		/// GetInstance caller locks on this one object.
		/// </summary>
		private static object lockHelper = new Object();

		#region constructor and destructor
		/// <summary>
		/// constructor
		/// </summary>
		private SecondDisplayPage()
		{
			// Must run first: the later steps read label fields that stay null until the designer
			// code assigns them.
			InitializeComponent();

			InitializeSecondDisplay();
			
			// Replaces the four caption texts set by the designer with resource strings. Each call
			// passes a default text that matches the designer caption.
			ReadResource();

			// The designer does not set an alignment for lblPluName, so it is set here.
			lblPluName.TextAlignment = StringAlignment.Center;

            ApplyThemes();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

        #region Public members

        /// <summary>
        /// Double-checked creation. The outer null test skips the lock once the page exists. The
        /// inner test stops a second thread from building another page when both threads saw null
        /// before either took the lock.
        /// </summary>
        public static SecondDisplayPage GetInstance()
        {
            if (instance == null)
            {
                lock (lockHelper)
                {
                    if (instance == null)
                        instance = new SecondDisplayPage();
                }
            }
            return instance;
        }

		#endregion

		/// <summary>
		/// Holds the single page; it stays null until the first GetInstance call.
		/// </summary>
		private static SecondDisplayPage instance = null;

        private void ReadResource()
        {
            lblTareCaption.Text = ResourceService.GetString("Layout.ScaleElements.Tare Weight Text", "Tare");
            lblWeightCaption.Text = ResourceService.GetString("Layout.ScaleElements.Net Weight Text", "Weight");
            lblPriceCaption.Text = ResourceService.GetString("Layout.ScaleElements.Price Text", "Price");
            lblTotalCaption.Text = ResourceService.GetString("Layout.ScaleElements.Total Text", "Total");
        }

        private void InitializeSecondDisplay()
        {
            // IsSecondDisplay and GetControls are set right after creation, so both are in place
            // before ReadResource and ApplyThemes run.
            weightInfoHandler = new WeightInfoHandler();
            weightInfoHandler.IsSecondDisplay = true;
            // Binds the delegate to this page's GetControls, so any lookup returns this page's
            // labels.
            weightInfoHandler.GetControls = this.GetControls;
        }

        /// <summary>
        /// apply theme
        /// </summary>
        public override void ApplyThemes()
        {
            // Only the product name and the four captions are themed; the value labels, units and
            // indicators keep their designer colours.
            ApplyTheme(lblPluName, SystemProperties.ScaleSecondDisplayArticleBackgroundColor);
            ApplyTheme(lblTareCaption, SystemProperties.ScaleSecondDisplayTareBackGroundColor);
            ApplyTheme(lblWeightCaption, SystemProperties.ScaleSecondDisplayWeightBackgroundColor);
            ApplyTheme(lblPriceCaption, SystemProperties.ScaleSecondDisplayPriceBackgroundColor);
            ApplyTheme(lblTotalCaption, SystemProperties.ScaleSecondDisplayTotalPriceBackGroundColor);
        }

        /// <summary>
        /// groupName is ignored; the match uses only name, by exact, case-sensitive string. For
        /// example, "Tare Weight" returns a list holding lblTareWeight, while "tare weight" falls
        /// to the default and returns an empty list. Keys must match the caller's spelling exactly,
        /// including "Minimun Measure Weight".
        /// </summary>
        private List<Control> GetControls(string groupName, string name)
        {
            switch (name)
            {
                case "Net Weight":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblNetWeight);

                        return controls;
                    }
                case "Net Weight Text":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblWeightCaption);

                        return controls;
                    }
                case "Tare Weight":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblTareWeight);

                        return controls;
                    }
                case "Price":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblPrice);

                        return controls;
                    }
                case "Total":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblTotal);

                        return controls;
                    }
                case "Tare Weight Indicator":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblTareIndicator);

                        return controls;
                    }
                case "Net Weight Indicator":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblZeroIndicator);

                        return controls;
                    }
                case "Weight Steady Indicator":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblWeightSteadyIndicator);

                        return controls;
                    }

                case "Tare Weight Unit":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblTareWeightUnit);

                        return controls;
                    }
                case "Tare Weight Text":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblTareCaption);

                        return controls;
                    }
                case "Net Weight Unit":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblNetWeightUnit);

                        return controls;
                    }
                case "Price Unit":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblPriceUnit);

                        return controls;
                    }
                case "Total Unit":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblTotalUnit);

                        return controls;
                    }
                // The key and the label differ: "Measuring Range Info" maps to lblMaxWeight, and
                // below, "Scale Info" maps to lblMaxTare and "Operation Info" maps to lblPluName.
                case "Measuring Range Info":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblMaxWeight);

                        return controls;
                    }
                case "Minimun Measure Weight":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblMinWeight);

                        return controls;
                    }
                case "e Value":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lbleValue);

                        return controls;
                    }
                case "Scale Info":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblMaxTare);

                        return controls;
                    }

                // This page has no receivable labels, so both receivable names give an empty list,
                // the same as the default branch.
                case "Receiveable Caption":
                    {
                        List<Control> controls = new List<Control>();


                        return controls;
                    }

                case "Receivable":
                    {
                        List<Control> controls = new List<Control>();



                        return controls;
                    }

                case "Price Fix Indicator":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblPriceFix);

                        return controls;
                    }
                // lblPluImage is a TitleLabel; whatever fills the image area reaches it only
                // through this lookup.
                case "Plu Image":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblPluImage);

                        return controls;
                    }
                case "Operation Info":
                    {
                        List<Control> controls = new List<Control>();

                        controls.Add(this.lblPluName);

                        return controls;
                    }

                // Unknown names get an empty list, not null, so the caller gets a list for every
                // name.
                default:
                    return new List<Control>();
            }

        }
	}
}

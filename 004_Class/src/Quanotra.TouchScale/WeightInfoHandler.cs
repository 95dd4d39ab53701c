using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Quanotra.TouchScale
{
    /// <summary>
    /// Shows a weight info on a display: the legal weight display (GetInstance) or a second display page;
    /// the display names its controls through GetControls, an indicator is lit by enabling it.
    /// </summary>
    public class WeightInfoHandler
    {
        private static WeightInfoHandler instance = null;
        private TSWeightInfo weightInfo = null;
        private bool enabled = true;
        private bool isSecondDisplay = false;
        private GetControlsDelegate getControls = null;

        public static WeightInfoHandler GetInstance()
        {
            if (instance == null)
            {
                instance = new WeightInfoHandler();
            }
            return instance;
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// a second display shows the customer the article name as operation info
        /// </summary>
        public bool IsSecondDisplay
        {
            get { return this.isSecondDisplay; }
            set { this.isSecondDisplay = value; }
        }

        public GetControlsDelegate GetControls
        {
            get { return this.getControls; }
            set { this.getControls = value; }
        }

        public TSWeightInfo WeightInfo
        {
            get { return this.weightInfo; }
            set
            {
                this.weightInfo = value;
                if (!this.enabled || value == null || this.getControls == null) return;

                Parameters parameters = SystemProperties.Parameters;
                string weightFormat = "F" + parameters.WeightDecimals;
                decimal price = (value.PluInfo != null) ? value.PluInfo.UnitPrice : 0;
                decimal total = Math.Round(price * value.NetWeight, parameters.TotalPriceDecimals, MidpointRounding.AwayFromZero);
                string unit = string.IsNullOrEmpty(value.UnitText) ? "kg" : value.UnitText;

                this.Show("Net Weight", value.IsWeightOverFlow ? "-----" : value.NetWeight.ToString(weightFormat, CultureInfo.InvariantCulture));
                this.Show("Tare Weight", value.TareWeight.ToString(weightFormat, CultureInfo.InvariantCulture));
                this.Show("Price", price.ToString("F" + parameters.PriceDecimals, CultureInfo.InvariantCulture));
                this.Show("Total", total.ToString("F" + parameters.TotalPriceDecimals, CultureInfo.InvariantCulture));
                this.Show("Net Weight Unit", unit);
                this.Show("Tare Weight Unit", unit);
                this.Show("Price Unit", parameters.CurrencySign + "/" + unit);
                this.Show("Total Unit", parameters.CurrencySign);
                this.Show("Measuring Range Info", value.MaxWeight);
                this.Show("Minimun Measure Weight", value.MinWeight);
                this.Show("e Value", value.eValue);
                this.Show("Scale Info", value.MaxTare);
                this.Show("Scale mode", value.ScaleMode);
                this.Show("Receivable", value.ReceivableAmt);
                this.Show("Operation Info", this.isSecondDisplay ? (value.PluInfo != null ? value.PluInfo.Name : string.Empty) : value.OperationInfo);
                this.Light("Tare Weight Indicator", value.IsHasTare);
                this.Light("Net Weight Indicator", value.IsZeroMode);
                this.Light("Weight Steady Indicator", value.IsFirmWeight);
                this.Light("Price Fix Indicator", value.IsPriceLock);
            }
        }

        private void Show(string name, string text)
        {
            foreach (Control control in this.getControls(string.Empty, name))
            {
                control.Text = text;
            }
        }

        private void Light(string name, bool on)
        {
            foreach (Control control in this.getControls(string.Empty, name))
            {
                control.Enabled = on;
            }
        }
    }
}

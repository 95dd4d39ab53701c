/*
 * Holds configuration for a scale and its second display as plain fields with defaults. The
 * properties store and return values without any checks. Instances are independent except for the
 * TV-out flag, which lives in a static field and is therefore shared by every Parameters object. A
 * change made through one instance shows up in all the others.
 */
using System;
using System.Drawing;

namespace Quanotra.TouchScale
{
    public class Parameters
    {
        #region [FIELD]
        /// <summary>
        /// Unlike the other settings, these two are public fields with no property wrapper, so
        /// callers read and assign them directly.
        /// </summary>
        public string ScalePortName = "COM2";
        public Int32 ScaleBaundRate = 115200;
        private ushort weightUnit = 0;
        private ushort scaleFrequency = 10;
        /// <summary>
        /// Decimal counts default to 2 for unit and total prices and 3 for weight. Their setters
        /// accept any int, including zero or negative values.
        /// </summary>
        private int priceDecimals = 2;
        private int totalPriceDecimals = 2;
        private int weightDecimals = 3;
        private string currencySign = "€";
        private TouchScaleDeviceTypes touchScaleDeviceType = TouchScaleDeviceTypes.TS5;
        private int batteryFlag = 0;

        /// <summary>
        /// Static, so one value is shared by all instances even though callers reach it through the
        /// instance property IsHasTvoutSecondDisplay.
        /// </summary>
        private static Boolean isHasTvoutSecondDisplay = false;
        /// <summary>
        /// The article area defaults to a lighter colour than the tare, weight, price and total
        /// price areas, which all share one ARGB value.
        /// </summary>
        private Color scaleSecondDisplayArticleBackgroundColor = Color.FromArgb(192, 210, 234);
        private Color scaleSecondDisplayTareBackGroundColor = Color.FromArgb(75, 126, 194);
        private Color scaleSecondDisplayWeightBackgroundColor = Color.FromArgb(75, 126, 194);
        private Color scaleSecondDisplayPriceBackgroundColor = Color.FromArgb(75, 126, 194);
        private Color scaleSecondDisplayTotalPriceBackGroundColor = Color.FromArgb(75, 126, 194);
        /// <summary>
        /// No initialiser, so this holds the default Color value, Color.Empty, until it is
        /// assigned.
        /// </summary>
        private Color forceColor;
        private bool isShowSecondDisplay = false;
        private bool isCashScale = false;
        #endregion

        #region [METHOD]
        public ushort WeightUnit
        {
            get { return this.weightUnit; }
            set
            {
                this.weightUnit = value;
            }
        }

        public ushort ScaleFrequency
        {
            get { return this.scaleFrequency; }
            set { this.scaleFrequency = value; }
        }

        /// <summary>
        /// Like the other setters here, this stores the value with no range check.
        /// </summary>
        public Int32 PriceDecimals
        {
            get { return this.priceDecimals; }
            set
            {
                this.priceDecimals = value;
            }
        }

        public Int32 TotalPriceDecimals
        {
            get { return this.totalPriceDecimals; }
            set
            {
                this.totalPriceDecimals = value;
            }
        }

        public Int32 WeightDecimals
        {
            get { return this.weightDecimals; }
            set
            {
                this.weightDecimals = value;
            }
        }

        public string CurrencySign
        {
            get { return this.currencySign; }
            set
            {
                this.currencySign = value;
            }
        }

        public TouchScaleDeviceTypes TouchScaleDeviceType
        {
            get
            {
                return touchScaleDeviceType;
            }
            set
            {
                touchScaleDeviceType = value;
            }
        }

        public Int32 BatteryFlag
        {
            get { return batteryFlag; }
            set { batteryFlag = value; }
        }

        public Color ScaleSecondDisplayArticleBackgroundColor
        {
            get { return this.scaleSecondDisplayArticleBackgroundColor; }
            set { this.scaleSecondDisplayArticleBackgroundColor = value; }
        }

        public Color ScaleSecondDisplayTareBackGroundColor
        {
            get { return this.scaleSecondDisplayTareBackGroundColor; }
            set { this.scaleSecondDisplayTareBackGroundColor = value; }
        }

        public Color ScaleSecondDisplayWeightBackgroundColor
        {
            get { return this.scaleSecondDisplayWeightBackgroundColor; }
            set { this.scaleSecondDisplayWeightBackgroundColor = value; }
        }

        public Color ScaleSecondDisplayPriceBackgroundColor
        {
            get { return this.scaleSecondDisplayPriceBackgroundColor; }
            set { this.scaleSecondDisplayPriceBackgroundColor = value; }
        }

        public Color ScaleSecondDisplayTotalPriceBackGroundColor
        {
            get { return this.scaleSecondDisplayTotalPriceBackGroundColor; }
            set { this.scaleSecondDisplayTotalPriceBackGroundColor = value; }
        }

        public Color ForceColor
        {
            get { return this.forceColor; }
            set { this.forceColor = value; }
        }

        /// <summary>
        /// Instance property over static storage, so setting it on any Parameters object changes
        /// the value seen by all of them.
        /// </summary>
        public bool IsHasTvoutSecondDisplay
        {
            get { return Parameters.isHasTvoutSecondDisplay; }
            set { Parameters.isHasTvoutSecondDisplay = value; }
        }

        public bool IsShowSecondDisplay
        {
            get { return isShowSecondDisplay; }
            set { isShowSecondDisplay = value; }
        }

        public bool IsCashScale
        {
            get
            {
                return isCashScale;
            }
            set
            {
                isCashScale = value;
            }
        }
        #endregion
    }
}

using System.Drawing;

namespace Quanotra.TouchScale
{
    /// <summary>
    /// The parameters in force, set by IScaleFunctions.InitialDevice and RefreshParameters
    /// </summary>
    internal static class SystemProperties
    {
        private static Parameters parameters = new Parameters();

        public static Parameters Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        public static TouchScaleDeviceTypes TouchScaleDeviceType
        {
            get { return parameters.TouchScaleDeviceType; }
        }

        public static bool IsHasTvoutSecondDisplay
        {
            get { return parameters.IsHasTvoutSecondDisplay; }
        }

        public static bool IsShowSecondDisplay
        {
            get { return parameters.IsShowSecondDisplay; }
        }

        public static Color ForceColor
        {
            get { return parameters.ForceColor; }
        }

        public static Color ScaleSecondDisplayArticleBackgroundColor
        {
            get { return parameters.ScaleSecondDisplayArticleBackgroundColor; }
        }

        public static Color ScaleSecondDisplayTareBackGroundColor
        {
            get { return parameters.ScaleSecondDisplayTareBackGroundColor; }
        }

        public static Color ScaleSecondDisplayWeightBackgroundColor
        {
            get { return parameters.ScaleSecondDisplayWeightBackgroundColor; }
        }

        public static Color ScaleSecondDisplayPriceBackgroundColor
        {
            get { return parameters.ScaleSecondDisplayPriceBackgroundColor; }
        }

        public static Color ScaleSecondDisplayTotalPriceBackGroundColor
        {
            get { return parameters.ScaleSecondDisplayTotalPriceBackGroundColor; }
        }
    }
}

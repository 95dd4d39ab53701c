/*
 * Holds a settable static ISecondDisplayProvider and gives one implementation that passes both
 * overloads to TvoutHepler.ShowTvOutSecondDisplay. The one-argument overload always displays
 * rather than saves.
 */
namespace Quanotra.TouchScale
{
    public class TvoutSecondDisplayProvider
    {
        private static ISecondDisplayProvider instance;

        public static ISecondDisplayProvider Instance
        {
            get { return instance; }
            set { instance = value; }
        }

        /// <summary>
        /// Returns the same field as Instance, which is null until it is set.
        /// </summary>
        public static ISecondDisplayProvider GetInstance()
        {
            return instance;
        }
    }

    public class TvoutSecondDisplay : ISecondDisplayProvider
    {
        public void ShowTvOutSecondDisplay(object value)
        {
            ShowTvOutSecondDisplay(value, false);
        }

        public void ShowTvOutSecondDisplay(object value, bool isSaveTvoutImage)
        {
            TvoutHepler.ShowTvOutSecondDisplay(value, isSaveTvoutImage);
        }
    }
}

/*
 * Wraps the TVout second-display calls in static methods and records what the screen is doing in a
 * shared run-type field. Callers open the device either through Open or implicitly through
 * PlayAdvertisement, then load marquee text, slide pictures or a movie. Most playback and drawing
 * calls return silently until TVout reports that it is initialized. StopPlayAdvertisement switches
 * the run type back to scale information and clears the screen, and Close releases the pay window
 * and the device.
 */
using System.Drawing;

namespace Quanotra.TouchScale.Tvout
{
    public class TvSecondDisplay
    {

        /// <summary>
        /// Starts as None; apart from the public setter, only PlayAdvertisement and
        /// StopPlayAdvertisement change it.
        /// </summary>
        private static TvoutRunType currentTvoutRunType = TvoutRunType.None;
        static private PayWindow payWindow = new PayWindow();



        public static TvoutRunType CurrentTvoutRunType
        {
            get { return TvSecondDisplay.currentTvoutRunType; }
            set { TvSecondDisplay.currentTvoutRunType = value; }
        }


        public static bool IsTvoutInitialized
        {
            get
            {
                return TVout.IsTvoutInitialized;
            }
        }


        public static bool Open()
        {
            if (TVout.Open()) return true;
            else return false;
        }


        /// <summary>
        /// The pay window is disposed once and then set to null, so later calls skip it, while the
        /// device is closed every time.
        /// </summary>
        public static void Close()
        {
            if (payWindow != null)
            {
                payWindow.Dispose();
                payWindow = null;
            }
            TVout.Close();
        }


        public static void InitMarquee(string[] content)
        {
            // Uses Arial with a dark red background and white text.
            TvSecondDisplay.InitMarquee(content, "Arial", Color.DarkRed, Color.White);
        }


        public static void InitMarquee(string[] content, string fontName, Color backColor, Color foreColor)
        {
            TVout.InitMarquee(content, fontName, backColor, foreColor);
        }

 
        public static void InitADPicture(string path)
        {
            TVout.InitAD(path);
        }


        public static void PlayMovieInWindow(string fileName)
        {
            if (!TVout.IsTvoutInitialized) return;
            TVout.PlayMovieInWindow(fileName);
        }


        public static void PausePlayMovie()
        {
            if (!TVout.IsTvoutInitialized) return;
            TVout.PausePlayMovie();
        }


        public static void ContinutePlayMovie()
        {
            if (!TVout.IsTvoutInitialized) return;
            TVout.RunPlayMovie();
        }

        public static void DrawImage(Bitmap bitmap)
        {
            if (!TVout.IsTvoutInitialized) return;
            // Draws into the fixed region from (0,0), 480 wide and 360 high, which is the same
            // area Movie mode sets as its video window.
            TVout.TvDrawImage(bitmap, 0, 0, 480, 360);
        }


        public static void PlayAdvertisement(string[] welcomeInfo, string[] marqueeContent, string slidePictureFolderPath, string slideVideoFilePath, string PlayType)
        {
            // Opens the device on demand, and if opening fails the method returns before changing
            // anything, including the run type.
            if (!TVout.IsTvoutInitialized)
            {
                if (!TvSecondDisplay.Open()) return;
            }

            TvSecondDisplay.currentTvoutRunType = TvoutRunType.PlayAdvertisement;
            TVout.PlayType = PlayType;
            // Only "AD" and "Movie" start playback; any other value still sets the run type and
            // TVout.PlayType.
            if (PlayType == "AD")
            {
                TVout.Clear();
                TvSecondDisplay.InitADPicture(slidePictureFolderPath);
            }
            else if (PlayType == "Movie")
            {
                TVout.SetVideoWindow(0, 0, 480, 360);

                TVout.Clear();

                TvSecondDisplay.PlayMovieInWindow(slideVideoFilePath);
            }
        }


        public static void StopPlayAdvertisement()
        {
            TvSecondDisplay.currentTvoutRunType = TvoutRunType.ShowScaleInfo;
            TVout.StopPlayAdvertisement();
            TVout.Clear();
        }
    }
}

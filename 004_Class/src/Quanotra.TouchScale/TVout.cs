/*
 * Wraps a native TV-out library and drives a 480x360 external screen through static state that all
 * callers share. Open initializes the native side once, and TvDrawImage copies a GDI+ bitmap to a
 * screen position. InitAD starts a thread that shows the image files of a folder in turn, three
 * seconds each. InitMarquee renders each message ahead of time into a wide strip, then starts a
 * thread that scrolls the strips one pixel per 20 ms across the bottom 32 rows. The is*Initialized
 * flags stop a second thread from starting; Close and the Stop methods abort threads and reset
 * their flags so the Init methods can run again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Quanotra.TouchScale
{
    internal static class TVout
    {
        private const string DllName = "TvOut.dll";
        private const uint STANDARD_RIGHTS_REQUIRED = 0x000F0000;
        private const uint SYNCHRONIZE = 0x00100000;
        private const uint EVENT_ALL_ACCESS = STANDARD_RIGHTS_REQUIRED | SYNCHRONIZE | 0x3;
        /// <summary>
        /// Passed as the timeout to WaitForSingleObject, it makes the wait block with no time
        /// limit.
        /// </summary>
        private const int INFINITE = -1;

        /// <summary>
        /// Size of the full screen; the ad thread and Clear cover all of it, and the marquee uses
        /// only its bottom 32 rows.
        /// </summary>
        private static readonly Size screenSize = new Size(480, 360);

        private static Thread thdPlay = null;
        private static IntPtr m_hPlayDone = IntPtr.Zero;
        private static Bitmap[] Msgbmp = null;
        private static Graphics marqueegr = null;
        private static Bitmap marqueebmp = null;
        private static Thread marqueethd = null;
        private static Thread ADthd = null;
        public static string PlayType = "Movie";
        private static bool isMarqueeInitialized = false;
        private static bool isADInitialized = false;
        private static bool isTvoutInitialized = false;

        private static int MsgCount;
        /// <summary>
        /// Kept after InitAD so ContinutePlayAdvertisement can restart the same folder.
        /// </summary>
        private static string ADPath;
        private static string[] MarqueeMsg;
        private static string FontName;
        private static Color BackColor;
        private static Color ForeColor;

        [DllImport(DllName, EntryPoint = "InitTvOut")]
        private static extern uint InitTvOut(IntPtr hWnd);

        [DllImport(DllName, EntryPoint = "DrawImage")]
        private static extern bool DrawImage(IntPtr hbm, int x, int y, int Width, int Height, int sx, int sy, TvOutDrawMode mode);

        [DllImport(DllName, EntryPoint = "SetVideoWindow")]
        public static extern void SetVideoWindow(int x, int y, int Width, int Height);

        [DllImport(DllName, EntryPoint = "DeInit")]
        private static extern void DeInit();

        [DllImport(DllName, EntryPoint = "PlayMovieInWindow")]
        public static extern uint PlayMovieInWindow(string fn);

        [DllImport(DllName, EntryPoint = "RunPlayMovie")]
        public static extern void RunPlayMovie();

        [DllImport(DllName, EntryPoint = "PausePlayMovie")]
        public static extern void PausePlayMovie();

        [DllImport("coredll", EntryPoint = "OpenEvent")]
        public static extern IntPtr OpenEvent(uint dwDesiredAccess, bool bInheritHandle, string lpName);

        [DllImport("coredll", EntryPoint = "WaitForSingleObject")]
        public static extern uint WaitForSingleObject(IntPtr hHandle, int dwMilliseconds);

        public static event EventHandler OnPlayMovieDone;

        public static void TvDrawImage(Bitmap bmp, int x, int y, int width, int height)
        {
            // Copies from the bitmap's top-left corner (source 0,0) to x,y at the given size, in
            // SRCCOPY mode.
            DrawImage(bmp.GetHbitmap(), x, y, width, height, 0, 0, TvOutDrawMode.SRCCOPY);
        }

        public static bool Open()
        {
            if (isTvoutInitialized) return true;

            uint result = InitTvOut(IntPtr.Zero);
            // The native call returns 0 on success. The flag is set only then, so after a failure
            // a later Open tries again.
            isTvoutInitialized = result == 0;
            return result == 0;
        }

        private static void ChkPlayDone()
        {
            while (true)
            {
                // Each time the handle is signalled, OnPlayMovieDone is raised with a null sender
                // and null args, and the loop waits again.
                WaitForSingleObject(m_hPlayDone, INFINITE);
                if (OnPlayMovieDone != null) OnPlayMovieDone(null, null);
            }
        }

        public static void Close()
        {
            try
            {
                // The worker threads are stopped before DeInit so neither draws to the screen
                // after the native side is shut down.
                if (marqueethd != null) marqueethd.Abort();
                if (ADthd != null) ADthd.Abort();
                DeInit();
                isADInitialized = false;
                isMarqueeInitialized = false;
                isTvoutInitialized = false;
                Thread.Sleep(200);
            }
            catch (Exception ex)
            {
                // Errors here are shown in a message box rather than passed to the caller.
                MessageBox.Show(ex.Message);
            }
        }

        public static void InitAD(string path)
        {
            // The flag is set only after the thread starts, so a null or empty path leaves InitAD
            // able to run again.
            if (isADInitialized) return;
            if (string.IsNullOrEmpty(path)) return;
            ADPath = path;
            ADthd = new Thread(new ThreadStart(ADPlay));
            ADthd.Start();
            isADInitialized = true;
        }

        private static bool IsImageFile(FileInfo file)
        {
            // The check ignores case; for example "photo.jpg" gives ".JPG" and matches, while
            // ".png" does not.
            string extension = file.Extension.ToUpper();
            return extension == ".BMP" || extension == ".JPG" || extension == ".GIF" || extension == ".JPEG";
        }

        private static void ADPlay()
        {
            Size size = screenSize;
            Bitmap canvas = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppRgb);
            Graphics graphics = Graphics.FromImage(canvas);
            Brush background = new SolidBrush(Color.DarkGreen);
            graphics.FillRectangle(background, 0, 0, size.Width, size.Height);
            TvDrawImage(canvas, 0, 0, size.Width, size.Height);
            // A dark green screen is shown for three seconds first. If the folder is missing the
            // thread then ends, but isADInitialized stays true until a Stop method or Close resets
            // it.
            Thread.Sleep(3000);

            if (!Directory.Exists(ADPath)) return;
            DirectoryInfo folder = new DirectoryInfo(ADPath);
            // The file list is read once, so files added later are not seen until the thread is
            // restarted.
            FileInfo[] files = folder.GetFiles();
            // Each image is loaded the first time its turn comes and kept, so each file is decoded
            // once per thread run.
            Bitmap[] images = new Bitmap[files.Length];

            while (true)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    if (images.Length != files.Length || i > images.Length - 1 || i > files.Length - 1)
                    {
                        Thread.Sleep(3000);
                        continue;
                    }
                    if (!IsImageFile(files[i])) continue;
                    // A file deleted since the list was read is skipped after a three-second wait.
                    if (!File.Exists(files[i].FullName))
                    {
                        Thread.Sleep(3000);
                        continue;
                    }
                    if (images[i] == null)
                    {
                        images[i] = new Bitmap(files[i].FullName);
                    }
                    graphics.FillRectangle(background, 0, 0, size.Width, size.Height);
                    // The image is drawn at its own size from x 5; anything beyond the 480x360
                    // canvas is cut off.
                    graphics.DrawImage(images[i], 5, 0);
                    TvDrawImage(canvas, 0, 0, size.Width, size.Height);
                    Thread.Sleep(3000);
                }
            }
        }

        public static void InitMarquee(string[] MarqueeMsg, string FontName, Color BackColor, Color ForeColor)
        {
            if (isMarqueeInitialized) return;
            // Null or empty input returns without setting the flag, so no thread starts.
            if (MarqueeMsg == null) return;
            if (MarqueeMsg.Length == 0) return;
            TVout.MarqueeMsg = MarqueeMsg;
            TVout.FontName = FontName;
            TVout.BackColor = BackColor;
            TVout.ForeColor = ForeColor;
            MsgCount = MarqueeMsg.Length;
            Msgbmp = new Bitmap[MsgCount];

            Font font = new Font(FontName, 20f, FontStyle.Regular);
            Brush backBrush = new SolidBrush(BackColor);
            Brush foreBrush = new SolidBrush(ForeColor);
            // A single 480x32 frame, reused for every step of the scroll.
            marqueebmp = new Bitmap(480, 32, PixelFormat.Format32bppRgb);
            marqueegr = Graphics.FromImage(marqueebmp);
            for (int i = 0; i < MarqueeMsg.Length; i++)
            {
                // The text is drawn at x 480 with 480 blank pixels on each side. For example, a
                // 300 px message gives a 1260 px strip, so the scroll starts and ends on a blank
                // frame.
                int width = (int)marqueegr.MeasureString(MarqueeMsg[i], font).Width + 960;
                int height = 32;
                Msgbmp[i] = new Bitmap(width, height, PixelFormat.Format32bppRgb);
                using (Graphics msgGraphics = Graphics.FromImage(Msgbmp[i]))
                {
                    msgGraphics.FillRectangle(backBrush, 0, 0, width, height);
                    msgGraphics.DrawString(MarqueeMsg[i], font, foreBrush, 480f, 2f);
                }
            }
            // The font and brushes are needed only to render the strips; Msgbmp keeps the result.
            font.Dispose();
            backBrush.Dispose();
            foreBrush.Dispose();

            marqueethd = new Thread(new ThreadStart(marquee));
            marqueethd.Start();
            isMarqueeInitialized = true;
        }

        private static void marquee()
        {
            int offset = 0;
            int index = 0;
            while (true)
            {
                offset = 0;
                while (true)
                {
                    // Copies a 480-wide window starting at offset from the strip into the frame.
                    marqueegr.DrawImage(Msgbmp[index],
                        new Rectangle(0, 0, 480, Msgbmp[index].Height),
                        new Rectangle(offset, 0, 480, Msgbmp[index].Height),
                        GraphicsUnit.Pixel);
                    // y 328 is 360 minus 32, so the frame sits on the bottom rows of the screen.
                    TvDrawImage(marqueebmp, 0, 328, 480, 32);
                    offset++;
                    // For a 1260 px strip, offsets 0 to 780 are drawn, the last being the blank
                    // right margin; then the next message starts.
                    if (offset + 480 > Msgbmp[index].Width)
                    {
                        index++;
                        if (index >= MsgCount) index = 0;
                        break;
                    }
                    // At 20 ms a step, a 1260 px strip takes at least about 15.6 seconds.
                    Thread.Sleep(20);
                }
            }
        }

        public static bool IsMarqueeInitialized
        {
            get { return isMarqueeInitialized; }
        }

        public static bool IsADInitialized
        {
            get { return isADInitialized; }
        }

        public static bool IsTvoutInitialized
        {
            get { return isTvoutInitialized; }
            set { isTvoutInitialized = value; }
        }

        /// <summary>
        /// Stops both worker threads, clears their flags so they can be started again, and pauses
        /// the native movie.
        /// </summary>
        public static void StopPlayAdvertisement()
        {
            if (marqueethd != null)
            {
                isMarqueeInitialized = false;
                marqueethd.Abort();
            }
            if (ADthd != null)
            {
                isADInitialized = false;
                ADthd.Abort();
            }
            PausePlayMovie();
        }

        public static void StopPlayAD()
        {
            if (ADthd != null)
            {
                isADInitialized = false;
                ADthd.Abort();
            }
        }

        /// <summary>
        /// Only the image slideshow is restarted (this does nothing if ADPath is null or empty);
        /// the marquee is not, and movie playback resumes.
        /// </summary>
        public static void ContinutePlayAdvertisement()
        {
            InitAD(ADPath);
            RunPlayMovie();
        }

        public static void Clear()
        {
            // A temporary black full-screen bitmap is pushed and then released.
            Bitmap blank = new Bitmap(screenSize.Width, screenSize.Height);
            Graphics graphics = Graphics.FromImage(blank);
            graphics.Clear(Color.Black);
            TvDrawImage(blank, 0, 0, blank.Width, blank.Height);
            graphics.Dispose();
            blank.Dispose();
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.TouchScale
{
    internal class PayWindow
    {
        private const string UseFontName = "Arial";

        private static string payLine1Content = "Welcome";
        /// <summary>
        /// When this is null, ShowWelcome draws "Now" followed by the current date and time on the
        /// second line.
        /// </summary>
        private static string payLine2Content = null;

        private Graphics gr;
        /// <summary>
        /// Holds the minute last drawn. Welcome sets it to 255, which no real minute (0 to 59) can
        /// equal, so the next tick always redraws.
        /// </summary>
        private int Minute;
        private Bitmap bmp = new Bitmap(480, 60);
        private Brush bb = new SolidBrush(Color.DarkSlateBlue);
        private Pen pen = new Pen(Color.Blue);
        /// <summary>
        /// Both entries must be non-null before ShowPay is called, because it reads their Length.
        /// </summary>
        public string[] Text = new string[2];
        private Font payfn3 = new Font(UseFontName, 26f, FontStyle.Bold);
        private Font payfn1 = new Font(UseFontName, 20f, FontStyle.Bold);
        private Font payfn2 = new Font(UseFontName, 16f, FontStyle.Bold);
        private Brush paybr = new SolidBrush(Color.White);
        /// <summary>
        /// While this is above zero, each tick counts it down and skips the minute check. For
        /// example, a value of 3 redraws the welcome text on the third tick.
        /// </summary>
        public int WelcomeWaitCnt = 0;
        private Timer tmr = new Timer();
        private bool isInitialized = false;

        public PayWindow()
        {
            gr = Graphics.FromImage(bmp);
            gr.FillRectangle(bb, new Rectangle(0, 0, 480, 60));
            // The frame is drawn once here; Clear fills from 6,4 inward, so later redraws leave
            // this outline in place.
            gr.DrawRectangle(pen, 5, 3, 473, 54);
            tmr.Tick += new EventHandler(tmr_Tick);
        }

        public void Start()
        {
            // Repeated Start calls do nothing until StopShow resets the flag.
            if (!isInitialized)
            {
                tmr.Interval = 1000;
                tmr.Enabled = true;
                Welcome();
                ShowWelcome();
                isInitialized = true;
            }
        }

        public void Clear()
        {
            gr.FillRectangle(bb, new Rectangle(6, 4, 471, 52));
        }

        private void tmr_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            if (WelcomeWaitCnt > 0)
            {
                WelcomeWaitCnt--;
                if (WelcomeWaitCnt == 0)
                {
                    Minute = now.Minute;
                    ShowWelcome();
                }
            }
            else if (now.Minute != Minute)
            {
                Minute = now.Minute;
                ShowWelcome();
            }
        }

        public void Welcome()
        {
            tmr.Enabled = true;
            Minute = 255;
        }

        public void ShowWelcome()
        {
            Clear();
            gr.DrawString(payLine1Content, payfn1, paybr, 10f, 6f);
            // The + binds tighter than ??, so a set PayLine2Content is shown unchanged, and only a
            // null value gets "Now" plus a yyyy-MM-dd HH:mm stamp.
            gr.DrawString(payLine2Content ?? "Now" + DateTime.Now.ToString(" yyyy-MM-dd HH:mm"), payfn2, paybr, 10f, 34f);
            TVout.TvDrawImage(bmp, 0, 0, 480, 60);
        }

        public void ShowPay()
        {
            tmr.Enabled = false;
            Clear();
            // With two lines, line one uses 20pt at y 6 and line two uses 16pt at y 34; with only
            // line one, it uses 26pt lower down at y 14.
            if (Text[0].Length > 0)
            {
                if (Text[1].Length > 0)
                    gr.DrawString(Text[0], payfn1, paybr, 10f, 6f);
                else
                    gr.DrawString(Text[0], payfn3, paybr, 10f, 14f);
            }
            if (Text[1].Length > 0)
            {
                gr.DrawString(Text[1], payfn2, paybr, 10f, 34f);
            }
            TVout.TvDrawImage(bmp, 0, 0, 480, 60);
        }

        public bool IsInitialized
        {
            get { return isInitialized; }
            set { isInitialized = value; }
        }

        public static string PayLine1Content
        {
            get { return payLine1Content; }
            set { payLine1Content = value; }
        }

        public static string PayLine2Content
        {
            get { return payLine2Content; }
            set { payLine2Content = value; }
        }

        /// <summary>
        /// Clearing the flag lets a later Start or StartShow re-arm the timer and redraw the
        /// welcome text.
        /// </summary>
        public void StopShow()
        {
            if (isInitialized)
            {
                isInitialized = false;
                tmr.Enabled = false;
            }
        }

        public void StartShow()
        {
            Start();
        }

        public void Dispose()
        {
            tmr.Enabled = false;
            // The handler is unhooked before the timer is released; after this call, tmr is null
            // and the object can't be used again.
            tmr.Tick -= new EventHandler(tmr_Tick);
            tmr.Dispose();
            tmr = null;
            gr.Dispose();
            bmp.Dispose();
            bb.Dispose();
            pen.Dispose();
            payfn1.Dispose();
            payfn2.Dispose();
            payfn3.Dispose();
            paybr.Dispose();
        }
    }
}

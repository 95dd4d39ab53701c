/*
 * Renders the customer second-display form to a bitmap, then either sends it to the TV-out screen
 * or saves it as a capture file. ChangeSecondDisplayPage picks which form singleton is current.
 * ShowTvOutSecondDisplay checks settings, run state and device type, then uses BeginInvoke to
 * re-run itself on that form's UI thread when called from another thread. The last rendered bitmap
 * stays in myBitMap until the next call replaces it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Quanotra.TouchScale.Forms;
using Quanotra.TouchScale.Services;
using Quanotra.TouchScale.Tvout;

namespace Quanotra.TouchScale
{
    internal class TvoutHepler
    {
        /// <summary>
        /// Matches ShowTvOutSecondDisplay so BeginInvoke can call it again with the same arguments.
        /// </summary>
        private delegate void ShowTvOutSecondDisplay_Delegate(object value, bool isSaveTvoutImage);

        private static FormEx currentSecondDisplayPage = null;

        public static Bitmap myBitMap;

        public static FormEx CurrentSecondDisplayPage
        {
            get { return currentSecondDisplayPage; }
            set { currentSecondDisplayPage = value; }
        }

        public static void ChangeSecondDisplayPage(bool isCashScale)
        {
            if (isCashScale)
                currentSecondDisplayPage = SecondDisplayCashPage.GetInstance();
            else
                currentSecondDisplayPage = SecondDisplayPage.GetInstance();
        }

        public static void ShowTvOutSecondDisplay(object value, bool isSaveTvoutImage)
        {
            if (!SystemProperties.IsHasTvoutSecondDisplay) return;
            if (!SystemProperties.IsShowSecondDisplay) return;
            if (TvSecondDisplay.CurrentTvoutRunType == TvoutRunType.PlayAdvertisement) return;
            // Suspend mode blocks screen updates but still lets a capture (isSaveTvoutImage true)
            // through.
            if (!TvSecondDisplay.IsTvoutInitialized
                || (ScaleFunctionsProvider.GetInstance().WeightInfo.IsSuspendMode && !isSaveTvoutImage)) return;
            if (SystemProperties.TouchScaleDeviceType == TouchScaleDeviceTypes.None
                || SystemProperties.TouchScaleDeviceType == TouchScaleDeviceTypes.TS4
                || SystemProperties.TouchScaleDeviceType == TouchScaleDeviceTypes.TSDB) return;

            // CurrentSecondDisplayPage must already be set. When marshalling, the call returns at
            // once, and all checks run again on the UI thread.
            if (CurrentSecondDisplayPage.InvokeRequired)
            {
                CurrentSecondDisplayPage.BeginInvoke(
                    new ShowTvOutSecondDisplay_Delegate(ShowTvOutSecondDisplay),
                    new object[] { value, isSaveTvoutImage });
            }
            else
            {
                // A value that is not a TSWeightInfo reaches RefreshWeightInfo as null because of
                // the as cast.
                if (value == null) return;
                CurrentSecondDisplayPage.RefreshWeightInfo(value as TSWeightInfo);
                if (myBitMap != null) myBitMap.Dispose();
                myBitMap = ControlPaintEx.ControlToBitmap(CurrentSecondDisplayPage);
                if (isSaveTvoutImage)
                {
                    string captureFolder = IOUtility.ApplicationStartupPath + Path.DirectorySeparatorChar + "TvoutCapture";
                    if (!Directory.Exists(captureFolder)) Directory.CreateDirectory(captureFolder);
                    // The file is named by time of day only, so a capture at 14:05:09 becomes
                    // 140509.bmp and replaces any earlier file with that name.
                    myBitMap.Save(captureFolder + Path.DirectorySeparatorChar + DateTime.Now.ToString("HHmmss") + ".bmp", ImageFormat.Bmp);
                }
                else
                {
                    TvSecondDisplay.DrawImage(myBitMap);
                }
            }
        }
    }
}

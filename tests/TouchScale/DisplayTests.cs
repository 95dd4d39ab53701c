using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quanotra.Tests.Device;
using Quanotra.TouchScale;
using Quanotra.TouchScale.Services;
using Quanotra.TouchScale.Tvout;
using Xunit;

namespace Quanotra.Tests.TouchScale
{
    [Collection("ScaleDevice")]
    public class DisplayTests : IDisposable
    {
        private readonly StandIn scale;
        private readonly IScaleFunctions functions;

        public DisplayTests(ScaleDeviceFixture fixture)
        {
            this.scale = fixture.Scale;
            this.functions = ScaleFunctionsTests.Open();
            this.scale.SetWeight(0);
            this.functions.PreTare(0);
            this.functions.Zero();
        }

        public void Dispose()
        {
            this.functions.Dispose();
        }

        [Fact]
        public void TheLegalDisplayShowsTheWeightOfTheScale()
        {
            using (Form form = new Form())
            {
                LegalCertificationPart part = new LegalCertificationPart(TouchScaleDeviceTypes.TS5);
                form.Controls.Add(part);
                form.Show();
                this.scale.SetWeight(1250);
                Assert.True(this.functions.PreTare(150));
                this.functions.RefreshWeightInfo();
                Assert.Equal("1.100", part.GetControls("", "Net Weight")[0].Text);
                Assert.Equal("0.150", part.GetControls("", "Tare Weight")[0].Text);
                Assert.True(part.GetControls("", "Tare Weight Indicator")[0].Enabled);
                Assert.False(part.GetControls("", "Net Weight Indicator")[0].Enabled);
                part.PowerInfo = this.functions.GetPowerInfo();
                form.Refresh();
                this.scale.SetWeight(150);
                this.functions.RefreshWeightInfo();
                Assert.Equal("0.000", part.GetControls("", "Net Weight")[0].Text);
                Assert.True(part.GetControls("", "Net Weight Indicator")[0].Enabled);
            }
        }

        private static Bitmap Capture(object weightInfo)
        {
            string folder = Path.Combine(IOUtility.ApplicationStartupPath, "TvoutCapture");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            new TvoutSecondDisplay().ShowTvOutSecondDisplay(weightInfo, true);
            string file = Assert.Single(Directory.GetFiles(folder, "*.bmp"));
            Bitmap capture;
            using (Bitmap saved = new Bitmap(file))
            {
                capture = new Bitmap(saved);
            }
            File.Delete(file);
            return capture;
        }

        private static int DarkPixels(Bitmap bitmap, Rectangle area)
        {
            int count = 0;
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.3f) count++;
                }
            }
            return count;
        }

        [Fact]
        public void TheTvoutSecondDisplayCapturesThePlainAndTheCashPage()
        {
            Parameters parameters = new Parameters();
            parameters.IsHasTvoutSecondDisplay = true;
            parameters.IsShowSecondDisplay = true;
            this.functions.RefreshParameters(parameters);
            try
            {
                Assert.True(this.functions.InitializeTvoutSecondDisplay());
                Rectangle netWeight = new Rectangle(284, 145, 148, 54);
                this.functions.RefreshWeightInfo();
                Bitmap empty = Capture(this.functions.WeightInfo);
                this.scale.SetWeight(8888);
                this.functions.RefreshWeightInfo();
                Bitmap plain = Capture(this.functions.WeightInfo);
                Assert.Equal(new Size(480, 360), plain.Size);
                Assert.Equal("8.888", TvoutHepler.CurrentSecondDisplayPage.Controls.Find("lblNetWeight", true)[0].Text);
                Assert.True(DarkPixels(plain, netWeight) > DarkPixels(empty, netWeight));

                this.functions.ChangeTvoutSecondDisplay(true);
                Bitmap cash = Capture(this.functions.WeightInfo);
                Assert.IsType<SecondDisplayCashPage>(TvoutHepler.CurrentSecondDisplayPage);
                Assert.Equal("8.888", TvoutHepler.CurrentSecondDisplayPage.Controls.Find("lblNetWeight", true)[0].Text);
                Assert.NotEqual(DarkPixels(plain, new Rectangle(0, 280, 480, 80)), DarkPixels(cash, new Rectangle(0, 280, 480, 80)));
                this.functions.ChangeTvoutSecondDisplay(false);
            }
            finally
            {
                parameters.IsHasTvoutSecondDisplay = false;
            }
        }

        [Fact]
        public void AdvertisingAndMarqueeStartAndStop()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tvout-ad")).FullName;
            using (Bitmap picture = new Bitmap(480, 300))
            {
                picture.Save(Path.Combine(folder, "fruit.bmp"));
            }
            TvSecondDisplay.PlayAdvertisement(new[] { "Welcome" }, new[] { "Fresh fruit" }, folder, "", "AD");
            Assert.Equal(TvoutRunType.PlayAdvertisement, TvSecondDisplay.CurrentTvoutRunType);
            Assert.True(TvSecondDisplay.IsTvoutInitialized);
            Assert.True(TVout.IsADInitialized);
            TvSecondDisplay.InitMarquee(new[] { "Fresh fruit", "Apples 1.99" });
            Assert.True(TVout.IsMarqueeInitialized);
            System.Threading.Thread.Sleep(300);
            TvSecondDisplay.StopPlayAdvertisement();
            Assert.Equal(TvoutRunType.ShowScaleInfo, TvSecondDisplay.CurrentTvoutRunType);
            Assert.False(TVout.IsADInitialized);
            Assert.False(TVout.IsMarqueeInitialized);
            TvSecondDisplay.Close();
            Assert.False(TvSecondDisplay.IsTvoutInitialized);
        }
    }
}

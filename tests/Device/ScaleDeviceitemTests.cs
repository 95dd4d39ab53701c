using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ts2x_Library;
using Xunit;

namespace Quanotra.Tests.Device
{
    [Collection("ScaleDevice")]
    public class ScaleDeviceitemTests : IDisposable
    {
        private readonly StandIn scale;
        private readonly ScaleDeviceitem device = new ScaleDeviceitem();

        public ScaleDeviceitemTests(ScaleDeviceFixture fixture)
        {
            this.scale = fixture.Scale;
            this.device.Host = "127.0.0.1";
            this.device.open();
            this.scale.SetWeight(0);
            this.device.Taref(0);
            this.device.Zero();
        }

        public void Dispose()
        {
            this.device.close();
        }

        [Fact]
        public void OpenReadsTheOpBoxVersion()
        {
            Assert.True(this.device.Active);
            Assert.Equal("12", this.device.DevInfo.OpBoxVer);
        }
    
        [Fact]
        public void AbortEndsAnUnansweredCommandAsAFailure()
        {
            using (UdpClient silentScale = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                ScaleDeviceitem silentDevice = new ScaleDeviceitem();
                silentDevice.Host = "127.0.0.1";
                silentDevice.Port = ((IPEndPoint)silentScale.Client.LocalEndPoint).Port;
                silentDevice.RetryCount = 1;
                silentDevice.open();
                silentDevice.Timeout = 5000;
                Task<bool> zero = Task.Run(() => silentDevice.Zero());
                Thread.Sleep(300);
                silentDevice.Abort();
                Assert.True(zero.Wait(2000));
                Assert.False(zero.Result);
                silentDevice.close();
            }
        }

        [Fact]
        public void DownloadALabelAndPrintItsMap()
        {
            string file = LabelTests.LabelFile();
            Assert.Throws<FileNotFoundException>(() => this.device.DownloadLabelFormat(file + ".missing", 2));
            int seen = this.scale.Count;
            Assert.True(this.device.Downloadlabel(file));
            this.scale.WaitFor("label format 2 package 0: 27 bytes", seen);
            this.scale.WaitFor("label map 2 package 3: 464 bytes", seen);
            labelitems values = new labelitems();
            values.AddLabel(2, "0.875kg", 1);
            Assert.True(this.device.Print(values));
            this.scale.WaitFor("raster printed: 200 x 80 dots", seen);
            Thread.Sleep(300);
            Assert.Equal(1, this.scale.Lines(seen).Count(l => l.StartsWith("raster printed")));
            this.device.close();
            Assert.False(this.device.Print(values));
            File.Delete(file);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Threading;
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
        public void ReadWeightTareZeroAndPretare()
        {
            this.scale.SetWeight(1250);
            ReceiveData weight = this.device.ReadWeight();
            Assert.Equal(1.25, weight.NetWeight, 3);
            Assert.False(weight.IsTare);
            Assert.True(this.device.Tare());
            weight = this.device.ReadWeight();
            Assert.Equal(0, weight.NetWeight, 3);
            Assert.Equal(1.25, weight.Tare, 3);
            Assert.True(weight.IsTare);
            this.scale.SetWeight(1000);
            Assert.Equal(-0.25, this.device.ReadWeight().NetWeight, 3);
            Assert.True(this.device.Taref(300));
            weight = this.device.ReadWeight();
            Assert.Equal(0.7, weight.NetWeight, 3);
            Assert.Equal(2, weight.Mode);
            Assert.True(this.device.Taref(0));
            this.scale.SetWeight(40);
            Assert.True(this.device.Zero());
            Assert.Equal(0, this.device.ReadWeight().NetWeight, 3);
        }

        [Fact]
        public void QueryStatusAndPrintALabel()
        {
            Assert.True(this.device.SetReceiptType(ReceiptFormatOption.PAPER_SERIES));
            this.scale.SetWeight(16000);
            ScaleInfo info = this.device.Query();
            Assert.True(info.isweightoverflow);
            Assert.Equal(ReceiptFormatOption.PAPER_SERIES, info.option);
            int seen = this.scale.Count;
            this.device.Clearlabel();
            this.device.AddLabel(7, "Apples", 1);
            this.device.AddLabel(2, "1.250kg", 1);
            Assert.True(this.device.Print());
            this.scale.WaitFor("label printed: 7/1=Apples, 2/1=1.250kg", seen);
        }
    
        [Fact]
        public void DownloadALabelAndPrintItsMap()
        {
            string file = LabelTests.LabelFile();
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
            File.Delete(file);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Quanotra.Tests.Device;
using Quanotra.TouchScale;
using ts2x_Library;
using Xunit;

namespace Quanotra.Tests.TouchScale
{
    /// <summary>
    /// The jobs that go over the serial port, against the serial stand-in (its pseudo-terminal as the port name).
    /// </summary>
    [Collection("ScaleDevice")]
    public class SerialTests : IDisposable
    {
        private const string PortName = "/tmp/ttyScale-tests";
        private readonly StandIn serial = new StandIn("stubs/SerialDevice/serialdevice", PortName, "listening");
        private readonly IScaleFunctions functions;

        public SerialTests(ScaleDeviceFixture fixture)
        {
            this.functions = ScaleFunctionsProvider.GetInstance();
            this.functions.DeviceInfos.Ip = "127.0.0.1";
            Parameters parameters = new Parameters();
            parameters.ScalePortName = PortName;
            Assert.True(this.functions.InitialDevice(parameters));
        }

        public void Dispose()
        {
            this.functions.Dispose();
            this.serial.Dispose();
        }

        [Fact]
        public void GetMachineInfoFillsTheDeviceInfosAndFailsWithoutTheDevice()
        {
            int seen = this.serial.Count;
            Assert.True(this.functions.GetMachineInfo());
            this.serial.WaitFor("connect 1324", seen);
            this.serial.WaitFor("upload 3: device info", seen);
            Assert.Equal("87", this.functions.DeviceInfos.Id);
            Assert.Equal("TS5 stand-in", this.functions.DeviceInfos.Name.TrimEnd('\0'));
            Assert.Equal("0501", this.functions.DeviceInfos.SoftVer);
            Assert.Equal(3, this.functions.DeviceInfos.NumDot);
            Assert.Equal(4, this.functions.DeviceInfos.LcdType);

            this.serial.Dispose();
            Assert.False(this.functions.GetMachineInfo());
            Assert.Equal("0", this.functions.DeviceInfos.Id);
        }

        [Fact]
        public void UpdateFirmwareDownloadsTheFilePageByPage()
        {
            string file = Path.Combine(Path.GetTempPath(), "firmware.bin");
            File.WriteAllBytes(file, new byte[0x2000 + 3 * 256 + 10]);
            List<string> progress = new List<string>();
            this.functions.ScaleProcess += (sender, e) => progress.Add(e.Position + "/" + e.Max);
            int seen = this.serial.Count;
            Assert.True(this.functions.UpdateFirmware(file));
            Assert.Equal(new[] { "1/4", "2/4", "3/4", "4/4" }, progress);
            this.serial.WaitFor("firmware: start", seen);
            this.serial.WaitFor("firmware: page 3", seen);
            this.serial.WaitFor("firmware: 4 pages received", seen);
            Assert.True(this.functions.UpdateFirmware(file));
            Assert.Equal(8, progress.Count);
            new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Fact]
        public void HecrLinkOpensAndClosesTheSerialPortWhileTheDeviceIsSilent()
        {
            HecrLink link = new HecrLink();
            link.mode = CommunicationMode.cmCOM;
            link.portname = PortName;
            link.baudrate = 115200;
            Task<bool> open = Task.Run(() => link.open());
            Assert.True(open.Wait(3000) && open.Result);
            Assert.True(Task.Run(() => link.close()).Wait(3000));
            Assert.False(link.Write(new byte[] { 1 }, 0, 1));
        }

        [Fact]
        public void UpdateOpBoxWritesItsLine()
        {
            Assert.True(this.functions.UpdateOpBox());
            this.serial.WaitFor("line: opbox update");
        }
    }
}

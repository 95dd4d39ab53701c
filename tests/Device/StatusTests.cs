using System;
using System.Linq;
using System.Text;
using Quanotra.TouchScale;
using ts2x_Library;
using Xunit;

namespace Quanotra.Tests.Device
{
    public class StatusTests
    {
        [Fact]
        public void ReceiveDataReadsNetTareAndGross()
        {
            ReceiveData data = new ReceiveData();
            data.Execute(new byte[] { 0x01, 0, 1, 3, 0, 0, 0x04, 0xE2 });
            Assert.Equal(1.25, data.NetWeight, 3);
            Assert.True(data.IsFirmWeight);
            Assert.False(data.IsTare);
            Assert.True(data.IsCanSale);
            Assert.Equal(0, data.GrossWeight);

            data.Execute(new byte[] { 0x00, 1, 1, 3, 0, 0, 0x01, 0xF4, 0, 0, 0x01, 0x2C, 0, 0, 0x03, 0x20 });
            Assert.Equal(0.5, data.NetWeight, 3);
            Assert.Equal(0.3, data.Tare, 3);
            Assert.Equal(0.8, data.GrossWeight, 3);
            Assert.True(data.IsTare);
            Assert.False(data.IsFirmWeight);

            data.Execute(new byte[] { 0x88, 2, 1, 2, 0x80, 0, 0, 0x19, 0, 0, 0, 0x19, 0x80, 0, 0, 0 });
            Assert.Equal(-0.25, data.NetWeight, 3);
            Assert.True(data.IsZero);
            Assert.False(data.IsCanSale);
        }

        [Fact]
        public void ScaleInfoReadsTheStatusFlagsReceiptFormatAndPower()
        {
            ScaleInfo info = new ScaleInfo();
            info.execute(new byte[] { 0, 1, 1, 0, 0, 0x2F, 0xA8, 0x02 });
            Assert.True(info.isok);
            Assert.Equal(ReceiptFormatOption.PAPER_SERIES, info.option);
            Assert.Equal(1, info.labelfileexists);
            Assert.Equal(12200, info.bat_vol);
            Assert.True(info.isbattery_flag);
            info.execute(new byte[] { 0xC2, 1, 1, 0x01, 0x02, 0x2A, 0x94, 0x03 });
            Assert.False(info.isok);
            Assert.False(info.Ispapertake);
            Assert.True(info.islackpaper);
            Assert.True(info.islowvoltage);
            Assert.False(info.isweightoverflow);
            Assert.Equal(ReceiptFormatOption.PAPER_SERIES, info.option);
            Assert.Equal(258, info.bat_ad);
            Assert.Equal(10900, info.bat_vol);
            Assert.True(info.ischargeoff);
            Assert.True(info.isbattery_flag);
        }

        [Fact]
        public void DeviceAndOpBoxInfoLayouts()
        {
            byte[] buffer = new byte[6].Concat(new byte[] { 0, 0, 0x30, 0x39 }).Concat(Encoding.ASCII.GetBytes("TS5-Scale".PadRight(16, '\0')))
                .Concat(new byte[] { 0x02, 0x15, 1, 0, 0, 0, 0, 2, 2, 3, 2, 0, 0, 4, 1 }).ToArray();
            DeviceInfo device = new DeviceInfo();
            Assert.True(device.Execute(buffer));
            Assert.Equal("12345", device.Id);
            Assert.Equal("TS5-Scale", device.Name);
            Assert.Equal("0215", device.SoftVer);
            Assert.Equal(1, device.Country);
            Assert.Equal(3, device.NumDot);
            Assert.Equal(4, device.LcdType);
            Assert.Equal(1, device.LcdMode);

            OPBoxStatusInfo opbox = new OPBoxStatusInfo();
            Assert.True(opbox.Execute(new byte[] { 1, 0, 1, 3, 3, 0x00, 0x95, 0x71, 0xD0 }));
            Assert.Equal(1, opbox.HardSwFlag);
            Assert.Equal(3, opbox.PrecisionF);
            Assert.Equal(9.794, opbox.Gravity, 6);

            byte[] points = new byte[8 + 15 * 8];
            points[0] = 1;
            points[1] = 1;
            new byte[] { 0, 25, 0x03, 0xE8, 0, 0, 0x30, 0x39 }.CopyTo(points, 8);
            TemperatureExpiation temperature = new TemperatureExpiation();
            Assert.True(temperature.Execute(points));
            Assert.Equal(1, temperature.TmFunFlag);
            Assert.Equal(1, temperature.LearnNum1);
            Assert.Equal(25, temperature.pot[0].TempR);
            Assert.Equal(1000, temperature.pot[0].Z_Ad);
            Assert.Equal(123, temperature.pot[0].AdRange);

            PrinterInfo printer = new PrinterInfo();
            printer.Execute(new byte[] { 5, 0x26, 0x12, 0x10, 0, 0, 0 });
            Assert.Equal(5, printer.Lsb);
            Assert.Equal(new DateTime(2026, 12, 10), printer.StartDate);
        }

        [Fact]
        public void PowerProcessorTurnsVoltsIntoPercent()
        {
            Assert.Equal(100, PowerProcessor.ExchangeVolToVal(13.2));
            Assert.Equal(0, PowerProcessor.ExchangeVolToVal(10.5));
            Assert.Equal(64, PowerProcessor.ExchangeVolToVal(12.2));
            Assert.Equal(57, PowerProcessor.ExchangeVolToVal(12.19));
            Assert.Equal(4, PowerProcessor.ExchangeVolToVal(11.0));
        }
    }
}

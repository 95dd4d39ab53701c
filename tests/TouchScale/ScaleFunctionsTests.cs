using System;
using System.Collections.Generic;
using System.IO;
using Quanotra.Tests.Device;
using Quanotra.TouchScale;
using ts2x_Library;
using Xunit;

namespace Quanotra.Tests.TouchScale
{
    [Collection("ScaleDevice")]
    public class ScaleFunctionsTests : IDisposable
    {
        private readonly StandIn scale;
        private readonly IScaleFunctions functions;

        public ScaleFunctionsTests(ScaleDeviceFixture fixture)
        {
            this.scale = fixture.Scale;
            this.functions = Open();
            this.scale.Send("mains", "power: mains");
            this.scale.SetWeight(0);
            this.functions.PreTare(0);
            this.functions.Zero();
        }

        public void Dispose()
        {
            this.functions.Dispose();
        }

        /// <summary>
        /// The scale functions as a program opens them, the scale's address set to the stand-in.
        /// </summary>
        public static IScaleFunctions Open()
        {
            IScaleFunctions functions = ScaleFunctionsProvider.GetInstance();
            functions.DeviceInfos.Ip = "127.0.0.1";
            Assert.True(functions.InitialDevice(new Parameters()));
            return functions;
        }

        [Fact]
        public void RefreshWeightInfoReadsTheWeightAndRaisesItsEvents()
        {
            List<string> events = new List<string>();
            this.functions.ScaleInfoChanged += (sender, e) => events.Add("info " + e.WeightInfo.NetWeight.ToString("F3"));
            this.functions.WeightChanging += (sender, e) => events.Add("changing");
            this.functions.WeightSteadyPrintEvent += (sender, e) => events.Add("steady " + e.WeightInfo.NetWeight.ToString("F3"));
            this.scale.SetWeight(1250);
            this.functions.RefreshWeightInfo();
            this.functions.RefreshWeightInfo();
            Assert.Equal(new[] { "changing", "info 1.250", "steady 1.250", "info 1.250" }, events);
            TSWeightInfo info = this.functions.WeightInfo;
            Assert.Equal(1.250m, info.NetWeight);
            Assert.Equal(1.250m, info.GrossWeight);
            Assert.True(info.IsFirmWeight);
            Assert.False(info.IsZeroMode);
            Assert.Equal(3, this.functions.CurrentScaleDecimals);
            this.scale.SetWeight(16000);
            this.functions.RefreshWeightInfo();
            Assert.True(this.functions.WeightInfo.IsWeightOverFlow);
            Assert.False(this.functions.WeightInfo.IsCanSale);
        }

        [Fact]
        public void ZeroTareAndPretare()
        {
            this.scale.SetWeight(80);
            Assert.True(this.functions.Zero());
            this.functions.RefreshWeightInfo();
            Assert.True(this.functions.WeightInfo.IsZeroMode);
            this.scale.SetWeight(480);
            Assert.True(this.functions.Tare());
            this.functions.RefreshWeightInfo();
            TSWeightInfo info = this.functions.WeightInfo;
            Assert.Equal(0m, info.NetWeight);
            Assert.Equal(0.400m, info.TareWeight);
            Assert.True(info.IsHasTare);
            Assert.False(info.IsPreTare);
            Assert.True(this.functions.PreTare(150));
            this.functions.RefreshWeightInfo();
            Assert.Equal(0.250m, info.NetWeight);
            Assert.Equal(0.400m, info.GrossWeight);
            Assert.True(info.IsPreTare);
        }

        [Fact]
        public void PrintALabelReprintItAndQueryTheStatus()
        {
            List<DeviceStatusChangeType> changes = new List<DeviceStatusChangeType>();
            this.functions.DeviceStatusChanged += (sender, e) => changes.Add(e.ChangeType);
            Assert.True(this.functions.SetLabelType((int)ReceiptFormatOption.PAPER_SERIES));
            string file = LabelTests.LabelFile();
            Assert.True(this.functions.DownloadLabel(file));
            File.Delete(file);
            int seen = this.scale.Count;
            this.functions.ClearCurrentLabelContent();
            this.functions.AddLabelElement(7, "Pears", 1);
            this.functions.AddLabelElement(3, "2.99", 1);
            Assert.True(this.functions.PrintLabel());
            this.scale.WaitFor("label printed: 7/1=Pears, 3/1=2.99", seen);
            Assert.True(this.functions.RePrintLastLabel());
            this.scale.WaitFor("label reprinted: 7/1=Pears, 3/1=2.99", seen);
            Assert.False(this.functions.QueryScaleStatus().Ispapertake);
            Assert.Contains(2, this.functions.GetExistLabelID());
            this.scale.Send("take", "label taken");
            Assert.True(this.functions.QueryScaleStatus().Ispapertake);
            Assert.Equal(DeviceStatusChangeType.PaperTaken, Assert.Single(changes));
            Assert.Equal(ReceiptFormatOption.PAPER_SERIES, this.functions.ReceiptFormat);
        }

        [Fact]
        public void PowerInfoFromTheStatus()
        {
            PowerInfo power = this.functions.GetPowerInfo();
            Assert.Equal(100, power.Percent);
            Assert.Equal((int)MyChargeStatuss.Charging, power.BatteryStatus);
            List<DeviceStatusChangeType> changes = new List<DeviceStatusChangeType>();
            this.functions.DeviceStatusChanged += (sender, e) => changes.Add(e.ChangeType);
            this.scale.Send("battery 12.2", "power: battery");
            power = this.functions.GetPowerInfo();
            Assert.Equal(64, power.Percent);
            Assert.Equal((int)MyChargeStatuss.High, power.BatteryStatus);
            this.scale.Send("battery 10.9", "power: battery");
            power = this.functions.GetPowerInfo();
            Assert.Equal(1, power.Percent);
            Assert.Equal((int)MyChargeStatuss.Critical, power.BatteryStatus);
            this.scale.Send("mains", "power: mains");
            this.functions.QueryScaleStatus();
            Assert.Equal(new List<DeviceStatusChangeType> { DeviceStatusChangeType.PowerCharge, DeviceStatusChangeType.PowerCharge }, changes);
        }

        [Fact]
        public void LcdSecondDisplayDrawerAndLight()
        {
            int seen = this.scale.Count;
            this.functions.ClearLCDSecondDisplayContent();
            this.functions.AddLCDSecondDisplayElement(1, 0, 0, "Pears");
            this.functions.AddLCDSecondDisplayElement(2, 0, 1, "Total 2.99");
            Assert.True(this.functions.ShowLCDSecondDisplay());
            this.scale.WaitFor("LCD 1: Pears", seen);
            this.scale.WaitFor("LCD 2: Total 2.99", seen);
            Assert.True(this.functions.SetLCDSecondDisplayAdvertismentWord("Fresh today"));
            this.scale.WaitFor("advertising: Fresh today", seen);
            Assert.True(this.functions.OpenCashDrawer());
            this.scale.WaitFor("drawer opened", seen);
            Assert.True(this.functions.OpenCurrencyDetectorLight());
            this.scale.WaitFor("light on", seen);
            Assert.True(this.functions.CloseCurrencyDetectorLight());
            this.scale.WaitFor("light off", seen);
        }

        [Fact]
        public void CalibrationFactoryModeAndSafeLock()
        {
            int seen = this.scale.Count;
            Assert.True(this.functions.ActiveLoginfactoryMode());
            this.scale.WaitFor("factory mode on", seen);
            Assert.True(this.functions.AdjustGravity(9801000));
            Assert.False(this.functions.AdjustGravity(9000000));
            Assert.True(this.functions.SetScaleMeasuringPrecision(2));
            Assert.True(this.functions.UnLockSafe());
            OPBoxStatusInfo status = this.functions.QueryOPBoxStatusInfo();
            Assert.Equal(9.801, status.Gravity, 6);
            Assert.Equal(2, status.PrecisionF);
            Assert.Equal(0, status.HardSwFlag);
            Assert.True(this.functions.LockSafe());
            Assert.Equal(1, this.functions.QueryOPBoxStatusInfo().HardSwFlag);
            Assert.True(this.functions.SetScaleMeasuringPrecision(3));
            Assert.True(this.functions.DeactiveLoginfactoryMode());
            this.scale.WaitFor("factory mode off", seen);
        }

        [Fact]
        public void TemperatureExpiationIsSetAndRead()
        {
            Assert.True(this.functions.ActiveTemperatureExpiation());
            Assert.Equal(1, this.functions.ReadTemperatureExpiation().TmFunFlag);
            Assert.True(this.functions.DeactiveTemperatureExpiation());
            Assert.Equal(0, this.functions.ReadTemperatureExpiation().TmFunFlag);
        }
    }
}

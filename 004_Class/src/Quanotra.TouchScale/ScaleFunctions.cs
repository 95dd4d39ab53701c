using System;
using System.Collections.Generic;
using ts2x_Library;
using Quanotra.TouchScale.Services;
using Quanotra.TouchScale.Tvout;

namespace Quanotra.TouchScale
{
    /// <summary>
    /// The scale functions over one TS2X device (ScaleDeviceitem), created by ScaleFunctionsProvider
    /// </summary>
    internal class ScaleFunctions : IScaleFunctions
    {
        private ScaleDeviceitem device = new ScaleDeviceitem();
        private TSWeightInfo weightInfo = new TSWeightInfo();
        private ScaleInfo lastScaleInfo = null;
        private ReceiptFormatOption receiptFormat = ReceiptFormatOption.PAPER_LABEL;
        private bool isHasBattery = false;

        public event ScaleDeviceStatusChangedEventHandler DeviceStatusChanged;
        public event ScaleInfoChangedEventHandler ScaleInfoChanged;
        public event WeightSteadyPrintEventHandler WeightSteadyPrintEvent;
        public event ScaleProcessEventHandler ScaleProcess;
        public event EventHandler WeightChanging;

        public ScaleFunctions()
        {
            this.device.onerror += (sender, id, text) => LogService.Info("scale error " + id + ": " + text);
            this.device.onprogress += (sender, max, position) => this.ScaleProcess?.Invoke(this, new ScaleProcessEventArgs(max, position));
            this.device.onopboxevent += (sender, buffer) =>
            {
                ReceiveData data = new ReceiveData();
                if (data.Execute(buffer)) this.Apply(data);
            };
            this.device.onreceiptinfo += (sender, buffer) =>
            {
                ScaleInfo info = new ScaleInfo();
                info.execute(buffer);
                this.CheckDeviceStatus(info);
            };
        }

        #region [Property]
        public TSWeightInfo WeightInfo
        {
            get { return this.weightInfo; }
            set { this.weightInfo = value; }
        }

        public DeviceInfo DeviceInfos
        {
            get { return this.device.DevInfo; }
        }

        public ReceiptFormatOption ReceiptFormat
        {
            get { return this.receiptFormat; }
            set { this.SetLabelType((int)value); }
        }

        public bool Active
        {
            get { return this.device.Active; }
        }

        public bool IsHasBattery
        {
            get { return this.isHasBattery; }
            set { this.isHasBattery = value; }
        }

        public int CurrentScaleDecimals
        {
            get { return this.weightInfo.OriginalWeightDecimals; }
        }
        #endregion

        #region [Device]
        public bool InitialDevice(Parameters parameters)
        {
            this.RefreshParameters(parameters);
            this.device.CommName = parameters.ScalePortName;
            this.device.BaudRate = parameters.ScaleBaundRate;
            this.device.Host = this.device.DevInfo.Ip;
            this.isHasBattery = parameters.BatteryFlag != 0;
            this.OpenScale();
            if (this.device.Active)
            {
                this.device.Frequency(parameters.ScaleFrequency);
                this.device.UnitValue(parameters.WeightUnit);
            }
            return this.device.Active;
        }

        public void RefreshParameters(Parameters parameters)
        {
            SystemProperties.Parameters = parameters;
        }

        public void OpenScale()
        {
            if (!this.device.Active) this.device.open();
        }

        public void CloseScale()
        {
            this.device.close();
        }

        public bool GetMachineInfo()
        {
            return this.device.GetMcId(this.device.CommName);
        }

        public bool UpdateFirmware(string filePath)
        {
            return this.device.Downloadfile(filePath);
        }

        public bool UpdateOpBox()
        {
            try
            {
                this.device.updateopbox(false);
                return true;
            }
            catch (Exception e)
            {
                LogService.Info(e.Message);
                return false;
            }
        }

        public bool ResetScale()
        {
            return this.device.Reset();
        }

        public ScaleInfo QueryScaleStatus()
        {
            ScaleInfo info = this.device.Query();
            this.CheckDeviceStatus(info);
            return info;
        }

        public OPBoxStatusInfo QueryOPBoxStatusInfo()
        {
            return this.device.QueryOPBoxStatusInfo();
        }

        public PowerInfo GetPowerInfo()
        {
            ScaleInfo info = this.QueryScaleStatus();
            if (info == null) return null;
            if (!info.isbattery_flag) return new PowerInfo(100, (int)MyChargeStatuss.Charging);
            int percent = (int)PowerProcessor.ExchangeVolToVal(info.bat_vol / 1000.0);
            MyChargeStatuss status = info.islowvoltage ? MyChargeStatuss.Critical : (percent <= 20 ? MyChargeStatuss.Low : MyChargeStatuss.High);
            return new PowerInfo(percent, (int)status);
        }

        public List<int> GetExistLabelID()
        {
            List<int> ids = new List<int>();
            ScaleInfo info = this.QueryScaleStatus();
            for (int i = 0; info != null && i < 8; i++)
            {
                if ((info.labelfileexists & (1 << i)) != 0) ids.Add(i);
            }
            this.weightInfo.ExistLabelIDList = ids;
            return ids;
        }

        /// <summary>
        /// the scale's status changes: paper taken, receipt format, power
        /// </summary>
        private void CheckDeviceStatus(ScaleInfo info)
        {
            if (info == null) return;
            ScaleInfo last = this.lastScaleInfo;
            this.lastScaleInfo = info;
            if (last != null && info.Ispapertake != last.Ispapertake) this.RaiseDeviceStatus(DeviceStatusChangeType.PaperTaken, info);
            if (last != null && (info.isbattery_flag != last.isbattery_flag || info.ischargeoff != last.ischargeoff)) this.RaiseDeviceStatus(DeviceStatusChangeType.PowerCharge, info);
            this.receiptFormat = info.option;
            if (last == null) return;
            if (info.option != last.option) this.RaiseDeviceStatus(DeviceStatusChangeType.ReceiptChanged, info);
        }

        private void RaiseDeviceStatus(DeviceStatusChangeType type, ScaleInfo info)
        {
            this.DeviceStatusChanged?.Invoke(this, new ScaleDeviceStatusEventArgs(type, info));
        }
        #endregion

        #region [Weighing]
        public bool Tare()
        {
            return this.device.Tare();
        }

        public bool Zero()
        {
            return this.device.Zero();
        }

        public bool PreTare(ushort tareWeight)
        {
            return this.device.Taref(tareWeight);
        }

        public void RefreshWeightInfo()
        {
            ReceiveData data = this.device.ReadWeight();
            if (data != null) this.Apply(data);
        }

        /// <summary>
        /// the weight the scale reported, into WeightInfo and the displays
        /// </summary>
        private void Apply(ReceiveData data)
        {
            TSWeightInfo info = this.weightInfo;
            decimal net = Math.Round((decimal)data.NetWeight, data.DecimalDigit);
            bool changed = net != info.NetWeight;
            info.NetWeight = net;
            info.TareWeight = Math.Round((decimal)data.Tare, data.DecimalDigit);
            info.GrossWeight = data.IsTare ? Math.Round((decimal)data.GrossWeight, data.DecimalDigit) : net;
            info.OriginalNetWeight = data.NetWeight;
            info.OriginalTareWeight = data.Tare;
            info.OriginalGrossWeight = data.GrossWeight;
            info.OriginalWeightDecimals = data.DecimalDigit;
            info.Unit = data.Unit;
            info.Mode = data.Mode;
            info.IsHasTare = data.IsTare;
            info.IsPreTare = data.Mode == 0x02;
            info.IsZeroMode = net == 0;
            info.IsFirmWeight = data.IsFirmWeight;
            info.IsCanSale = data.IsCanSale;
            info.IsWeightOverFlow = (data.Flag & 0x08) == 0x08;
            info.OriginalAD = data.OldAd;
            info.FiltetAD = data.FiltetAd;
            info.ZeroAd = data.ZeroAd;
            info.WeightAD = data.WeightAd;
            info.WeightChangedFlag = changed;
            if (changed)
            {
                info.IsWeightChangedAfterLastFirmStatus = true;
                this.WeightChanging?.Invoke(this, EventArgs.Empty);
            }
            this.ScaleInfoChanged?.Invoke(this, new ScaleWeightInfoChangedEventArgs(info));
            if (info.IsFirmWeight && info.IsWeightChangedAfterLastFirmStatus && net > 0)
            {
                info.IsWeightChangedAfterLastFirmStatus = false;
                this.WeightSteadyPrintEvent?.Invoke(this, new WeightSteadyPrintEventArgs(info));
            }
            this.RefreshInfo(info);
        }

        public void RefreshInfo(object value)
        {
            TSWeightInfo info = value as TSWeightInfo;
            if (info != null)
            {
                this.weightInfo = info;
                this.CertificationInvoke();
            }
            this.ShowTvOutSecondDisplay(value);
        }

        /// <summary>
        /// the legal weight display shows the weight in force
        /// </summary>
        public void CertificationInvoke()
        {
            WeightInfoHandler.GetInstance().WeightInfo = this.weightInfo;
        }
        #endregion

        #region [Calibration]
        public bool ActiveLinearityStudy()
        {
            return this.device.LinearityStudy();
        }

        public bool ClearLinearityStudy()
        {
            return this.device.Clearlinearity();
        }

        public bool OpenCloseLinearityStatus(bool open)
        {
            return this.device.Linearitystatus((ushort)(open ? 1 : 0));
        }

        public bool ZeroWeightStudy()
        {
            return this.device.ZeroStudy();
        }

        public bool FullWeightStudy()
        {
            return this.device.FullWeightStudy();
        }

        public bool ActiveStudy25weight()
        {
            return this.device.Study25weight();
        }

        public bool ActiveRehab()
        {
            return this.device.Rehab();
        }

        public bool AdjustGravity(int GravityValue)
        {
            return this.device.Adjust(GravityValue);
        }

        public bool SetScaleMeasuringRange(int rangeType)
        {
            return this.device.FullWeightf((ushort)rangeType);
        }

        public bool SetScaleMeasuringPrecision(int precisionType)
        {
            return this.device.PrecisionValue((ushort)precisionType);
        }

        public bool SetScaleFrequency(ushort frequency)
        {
            return this.device.Frequency(frequency);
        }

        public bool SetScaleUnitValue(ushort unitType)
        {
            return this.device.UnitValue(unitType);
        }

        public bool SetWindLevel(byte val)
        {
            return this.device.SetWindLevel(val);
        }

        public bool ActiveLoginfactoryMode()
        {
            return this.device.LoginfactoryMode();
        }

        public bool DeactiveLoginfactoryMode()
        {
            return this.device.LogoutfactoryMode();
        }

        public bool UnLockSafe()
        {
            return this.device.UnLockSafe();
        }

        public bool LockSafe()
        {
            return this.device.LockSafe();
        }

        public bool ActiveTemperatureExpiation()
        {
            return this.device.TemperatureExpiation(1);
        }

        public bool DeactiveTemperatureExpiation()
        {
            return this.device.TemperatureExpiation(0);
        }

        public bool ClearTemperatureExpiation()
        {
            return this.device.ClearTemperatureValue();
        }

        public TemperatureExpiation ReadTemperatureExpiation()
        {
            return this.device.ReadTemperatureValue();
        }
        #endregion

        #region [Printer]
        public void AddLabelElement(int elementGroupID, string value, int elementID)
        {
            this.device.AddLabel(elementGroupID, value, elementID);
        }

        public void ClearCurrentLabelContent()
        {
            this.device.Clearlabel();
        }

        public bool PrintLabel()
        {
            return this.device.Print();
        }

        public bool RePrintLastLabel()
        {
            return this.device.Copy();
        }

        public bool Print(string content)
        {
            return this.device.Print(content);
        }

        public bool Print(byte[] bytes)
        {
            return this.device.Print(bytes, 0, bytes.Length);
        }

        public bool PrintReceiptTestPage()
        {
            return this.device.Testpage();
        }

        public bool Formfeed()
        {
            return this.device.Formfeed();
        }

        /// <summary>
        /// the printer finds the label position itself (page adjust 0)
        /// </summary>
        public bool AutoAdjustLabelLocation()
        {
            return this.device.AdjustPage(0);
        }

        public bool DownloadLabel(string path)
        {
            return this.device.Downloadlabel(path);
        }

        public bool DownloadPrinterFont(FontOption fontOption, string filePath)
        {
            return this.device.Downloadfont(fontOption, filePath);
        }

        public bool SetPrintSpeed(int speedType)
        {
            return this.device.PrintSpeed((byte)speedType);
        }

        public bool SetPrintChroma(int printChromaValue)
        {
            return this.device.PrintChroma((byte)printChromaValue);
        }

        public bool SetLabelType(int labelType)
        {
            bool done = this.device.SetReceiptType((ReceiptFormatOption)labelType);
            if (done) this.receiptFormat = (ReceiptFormatOption)labelType;
            return done;
        }

        /// <summary>
        /// the printer takes ESC/POS commands from the host
        /// </summary>
        public void EnableEpsonCommand()
        {
            this.device.SetToOSInitiative();
        }

        public void DisableEpsonCommand()
        {
            this.device.SetToOSPassivity();
        }
        #endregion

        #region [Peripheral]
        public bool OpenCashDrawer()
        {
            return this.device.OpenDrawer();
        }

        public bool OpenCurrencyDetectorLight()
        {
            return this.device.CtlLight(1);
        }

        public bool CloseCurrencyDetectorLight()
        {
            return this.device.CtlLight(0);
        }

        public void AddLCDSecondDisplayElement(int elementID, int x, int y, string value)
        {
            this.device.AddDisplay(elementID, x, y, value);
        }

        public void ClearLCDSecondDisplayContent()
        {
            this.device.ClearDisplay();
        }

        public bool ShowLCDSecondDisplay()
        {
            return this.device.Display();
        }

        public bool SetLCDSecondDisplayAdvertismentWord(string content)
        {
            return this.device.SetAdvertising(content);
        }
        #endregion

        #region [TV-out]
        public bool InitializeTvoutSecondDisplay()
        {
            TvoutSecondDisplayProvider.Instance = new TvoutSecondDisplay();
            TvoutHepler.ChangeSecondDisplayPage(SystemProperties.Parameters.IsCashScale);
            bool open = TvSecondDisplay.Open();
            if (open) TvSecondDisplay.CurrentTvoutRunType = TvoutRunType.ShowScaleInfo;
            return open;
        }

        public void ChangeTvoutSecondDisplay(bool isCashScale)
        {
            SystemProperties.Parameters.IsCashScale = isCashScale;
            TvoutHepler.ChangeSecondDisplayPage(isCashScale);
        }

        public void ShowTvOutSecondDisplay(object value)
        {
            if (TvoutSecondDisplayProvider.GetInstance() != null)
            {
                TvoutSecondDisplayProvider.GetInstance().ShowTvOutSecondDisplay(value);
            }
        }

        public void DisposeTvoutSecondDisplay()
        {
            TvoutSecondDisplayProvider.Instance = null;
            TvSecondDisplay.Close();
        }
        #endregion

        public void Dispose()
        {
            if (TvSecondDisplay.IsTvoutInitialized) this.DisposeTvoutSecondDisplay();
            this.device.close();
            ScaleFunctionsProvider.Instance = null;
        }
    }
}

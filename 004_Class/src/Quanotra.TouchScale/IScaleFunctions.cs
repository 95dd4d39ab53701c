using fm;
using ts2x_Library;

using System;
using System.Collections.Generic;

namespace Quanotra.TouchScale
{
    public enum DayShiftType
    {
        ByDay,
        ByHour
    }

    public enum DeviceStatusChangeType
    {
        None = 0,
        PaperTaken = 0x02,
        ReceiptChanged = 0x04,
        PowerCharge = 0x08
    }

    public delegate string FormatNumberDelegate(IFormattable number, string format);

    public delegate List<System.Windows.Forms.Control> GetControlsDelegate(string groupName, string name);

    public delegate object GetPluImageDelegate(string fileName);

    public delegate string GetStringDelegate(string name);

    public interface IScaleFunctions : IDisposable
    {
        void AddLabelElement(int elementGroupID, string value, int elementID);
        void AddLCDSecondDisplayElement(int elementID, int x, int y, string value);
        bool AutoAdjustLabelLocation();
        void ChangeTvoutSecondDisplay(bool isCashScale);
        void ClearCurrentLabelContent();
        bool ClearLinearityStudy();
        void ClearLCDSecondDisplayContent();
        bool ClearTemperatureExpiation();
        void CloseScale();
        bool CloseCurrencyDetectorLight();
        bool DeactiveLoginfactoryMode();
        bool DeactiveTemperatureExpiation();
        bool DownloadLabel(string path);
        void DisableEpsonCommand();
        bool DownloadPrinterFont(ts2x_Library.FontOption fontOption, string filePath);
        void DisposeTvoutSecondDisplay();
        void EnableEpsonCommand();
        bool Formfeed();
        bool GetMachineInfo();
        PowerInfo GetPowerInfo();
        System.Collections.Generic.List<int> GetExistLabelID();
        bool InitialDevice(Parameters parameters);
        bool InitializeTvoutSecondDisplay();
        ScaleInfo QueryScaleStatus();
        OPBoxStatusInfo QueryOPBoxStatusInfo();
        bool OpenCashDrawer();
        void OpenScale();
        bool OpenCurrencyDetectorLight();
        bool Print(string content);
        bool Print(byte[] bytes);
        bool PreTare(ushort tareWeight);
        bool PrintLabel();
        bool PrintReceiptTestPage();
        bool Tare();
        bool Zero();
        bool ResetScale();
        bool OpenCloseLinearityStatus(bool open);
        bool AdjustGravity(int GravityValue);
        bool ActiveLinearityStudy();
        bool ActiveRehab();
        bool ZeroWeightStudy();
        bool FullWeightStudy();
        bool ActiveStudy25weight();
        bool ActiveLoginfactoryMode();
        bool SetPrintSpeed(int speedType);
        bool SetPrintChroma(int printChromaValue);
        bool SetScaleMeasuringRange(int rangeType);
        bool SetScaleMeasuringPrecision(int precisionType);
        bool UnLockSafe();
        bool LockSafe();
        bool UpdateFirmware(string filePath);
        bool UpdateOpBox();
        bool ActiveTemperatureExpiation();
        TemperatureExpiation ReadTemperatureExpiation();
        void ShowTvOutSecondDisplay(object value);
        bool ShowLCDSecondDisplay();
        bool SetLCDSecondDisplayAdvertismentWord(string content);
        bool SetLabelType(int labelType);
        bool SetScaleFrequency(ushort frequency);
        bool SetScaleUnitValue(ushort unitType);
        bool SetWindLevel(byte val);
        void RefreshParameters(Parameters parameters);
        void RefreshInfo(object value);
        void RefreshWeightInfo();
        bool RePrintLastLabel();
        event ScaleDeviceStatusChangedEventHandler DeviceStatusChanged;
        event ScaleInfoChangedEventHandler ScaleInfoChanged;
        event WeightSteadyPrintEventHandler WeightSteadyPrintEvent;
        event ScaleProcessEventHandler ScaleProcess;
        event EventHandler WeightChanging;
        TSWeightInfo WeightInfo { get; set; }
        ts2x_Library.DeviceInfo DeviceInfos { get; }
        ReceiptFormatOption ReceiptFormat { get; set; }
        bool Active { get; }
        bool IsHasBattery { get; set; }
        int CurrentScaleDecimals { get; }

        void CertificationInvoke();
    }

    public interface IScaleOtherFunctionProvider
    {
        string GetString(string name);
        void LogServiceDebug(object value);
        void LogServiceError(object value);
        void LogServiceInfo(object value);
        object GetPluImage(string barcode);
        string FormatNumber(IFormattable number, string format);
    }

    public delegate void RefreshListControlImageDelegate(List<System.Windows.Forms.Control> list, System.Drawing.Image image);

    public delegate void RefreshListControlInfoDelegate(List<System.Windows.Forms.Control> list, string value);

    public delegate void ScaleDeviceStatusChangedEventHandler(object sender, ScaleDeviceStatusEventArgs e);

    public delegate void ScaleInfoChangedEventHandler(object sender, ScaleWeightInfoChangedEventArgs e);

    public enum ScaleModeType
    {
        None,
        CashRegister,
        SelfService,
        Label,
        FloatingVender
    }

    public delegate void ScaleProcessEventHandler(object sender, ScaleProcessEventArgs e);

    public interface ISecondDisplayProvider
    {
        void ShowTvOutSecondDisplay(object value);

        void ShowTvOutSecondDisplay(object value, bool isSaveTvoutImage);
    }

    [Flags]
    public enum MyChargeStatuss
    {
        High = 1,
        Unknown = 0xff,
        Low = 2,
        Critical = 4,
        Charging = 8,
        NoSystemBattery = 0x80
    }

    public enum OperationTpe
    {
        None,
        General,
        PrintLabel,
        Pretare,
        Tare,
        Multiplication,
        SaleByQty,
        SaleByWeight,
        DiscountHotKey,
        GiftBaskets,
        PluKey,
        ContinuteAfterDeviceReady
    }

    public enum PriceLimitType
    {
        LockPrice = -1,
        NoLimit = 0,
        LimitByHighestPrice = 1,
        LimitByLowestPrice = 2
    }

    public enum TraceType
    {
        FirstInFirstOut,
        LastInFirstOut
    }

    internal enum TvOutDrawMode : uint
    {
        SRCAND = 0x8800c6,
        SRCCOPY = 0xcc0020,
        SRCERASE = 0x440328,
        SRCINVERT = 0x660046,
        SRCPAINT = 0xee0086,
        MERGEPAINT = 0xbb0226,
        MERGECOPY = 0xc000ca,
        WHITENESS = 0xff0062,
        BLACKNESS = 0x42,
        NOTSRCCOPY = 0x330008,
        NOTSRCERASE = 0x1100a6,
        PATCOPY = 0xf00021,
        PATPAINT = 0xfb0a09,
        PATINVERT = 0x5a0049,
        DSTINVERT = 0x550009
    }

    public delegate void WeightSteadyPrintEventHandler(object sender, WeightSteadyPrintEventArgs e);

    public enum TouchScaleDeviceTypes
    {
        TS1,
        TS2,
        TS4,
        TS5,
        TS5S,
        TSDB,
        None
    }
}

/*
 * Declares the shared enums and a device interface: font slot codes, codec direction and
 * field-type enums, link kind, transfer direction, and a dispatch interface listing device
 * operations. The interface only declares members. Each member carries a DispId so late-bound
 * callers can address it by number, and the Guid fixes the interface identity.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using fm;
namespace ts2x_Library
{
    #region 枚举



    /// <summary>
    /// Every font option has an explicit code in the 0x99xx range, so reordering or inserting
    /// members does not change existing numeric values.
    /// </summary>
    public enum FontOption
    {
        foEN8X16 = 0x9901,
        foEN8X24 = 0x9902,
        foEN16X32 = 0x9903,
        foCH24X24 = 0x9904,
        foCH16X16 = 0x9905,
        foEN24X16 = 0x9906,
        foEN24X24 = 0x9907,
        foEN16X24 = 0x9908,
        foEN24X32 = 0x9909,

        foSenPiZeTbl = 0x990A,
        foSenPiZeFont = 0x990B,
        foNPYTBL = 0x990C,
        foTWZYTBL = 0x990D,
        foLcdLogo = 0x990E,
        foEN12X24 = 0x990F,
        foEN24X72 = 0x9910,
        foEN8H16 = 0x9911,
        foEN12H24 = 0x9912,
        foEN8H24 = 0x9913,

        foEN12L12 = 0x991A,
        foEN12L8_1 = 0x991B,
        foEN12L8_2 = 0x991C,
        foEN5L5 = 0x991D,
        foFontMAP = 0x991E,
        foFontALL = 0x991F,

        foEN8X16_Serif = 0x9921,
        foEN8X24_Serif = 0x9922,
        foEN16X32_Serif = 0x9923,
        foEN16X32_Ex = 0x9924,
        foEN24X16_Ex = 0x9925,
        foEB16X24_Ex = 0x9926,
        foEN24X32_Ex = 0x9927,
        foEN12X24_Serif = 0x9928,
        foEN24X72_Serif = 0x9929,

        foENFont8x16_BOLD = 0x992A,
        foENFont8X24_BOLD = 0x992B,
        foENFont16x32_BOLD = 0x992C,
        foENFont12x24_BOLD = 0x992D,
        foENFont24x16_BOLD = 0x992E,
        foENFont24x24_BOLD = 0x992F,
        foENFont16x24_BOLD = 0x9930,
        foENFont24x32_BOLD = 0x9931,
        foENFont24x72_BOLD = 0x9932,


    };

    /// <summary>
    /// Same members in the same order as fm.ConvertType, so the underlying numbers match, but the
    /// two types are distinct. Inside this namespace an unqualified ConvertType resolves to this
    /// enum rather than the one imported by the using directive for fm.
    /// </summary>
    public enum ConvertType
    {
        ctDATATOBUFFER,
        CTBUFFERTODATA
    }
    /// <summary>
    /// Mirrors fm.DataType member for member, so casting between the two through their numeric
    /// values keeps the meaning.
    /// </summary>
    public enum DataType
    {
        dtBIN,
        dtASC,
        dtBCD,
        dtDATE,
        dtDATETIME,
        dtTIME,
        dtBCDE,
        dtIP,
        dtDATETIMESS,
        dtDOUBLE,
    }
    /// <summary>
    /// cmUDP has value 0, so it is the default for any unassigned field of this type.
    /// </summary>
    public enum CommunicationMode
    {
        cmUDP,
        cmCOM,
    }

    public enum CommunicationControlMode
    {
        cmDownload,
        cmUpload,
        cmCheck
    }

    #endregion


    /// <summary>
    /// With no access modifier the interface is internal. DispIds must stay unique and stable
    /// because dispatch callers bind by number. The parameterless Formfeed overload takes 48 so it
    /// does not clash with the byte overload at 23.
    /// </summary>
    [Guid("F9168C5E-CEB2-4faa-B6BF-329BF39FA1E4")]
    interface ITS2XDevice
    {
        [DispId(1)]
        string Caption { get; }
        [DispId(2)]
        bool Active { get; }
        [DispId(4)]
        int Timeout { get; set; }
        [DispId(5)]
        int RetryCount { get; set; }
        [DispId(6)]
        int BaudRate { get; set; }
        [DispId(7)]
        string CommName { get; set; }
        [DispId(8)]
        string EcrId { get; }
        [DispId(9)]
        void open();
        [DispId(10)]
        void close();
        [DispId(11)]
        void Abort();
        [DispId(12)]
        bool SyncDateTime();
        [DispId(13)]
        bool DownloadLabelFormat(string filename, int paraindex);
        [DispId(14)]
        bool DownloadLabelBakMap(string filename, int paraindex);
        [DispId(15)]
        bool DownloadLabelBakMapData(string filename, int paraindex);
        [DispId(16)]
        void Clearlabel();
        [DispId(17)]
        void AddLabel(int id, string txt, int Pty);
        [DispId(18)]
        bool Print();
        [DispId(19)]
        bool Tare();
        [DispId(20)]
        bool Zero();
        [DispId(21)]
        bool Taref(ushort val);
        [DispId(22)]
        bool Copy();
        [DispId(23)]
        bool Formfeed(byte val);
        [DispId(48)]
        bool Formfeed();
        [DispId(24)]
        ScaleInfo Query();
        [DispId(25)]
        bool UnitValue(ushort val);
        [DispId(26)]
        bool Frequency(ushort val);
        [DispId(27)]
        bool Downloadfont(FontOption mode, string filename);
        [DispId(28)]
        bool SetReceiptType(ReceiptFormatOption mode);
        [DispId(29)]
        bool LinearityStudy();
        [DispId(30)]
        bool Clearlinearity();
        [DispId(31)]
        bool Linearitystatus(ushort value);
        [DispId(32)]
        bool ZeroStudy();
        [DispId(33)]
        bool FullWeightStudy();
        [DispId(34)]
        bool Study25weight();
        [DispId(35)]
        bool Clearparameter();
        [DispId(36)]
        bool FullWeightf(ushort value);
        [DispId(37)]
        bool PrecisionValue(ushort value);
        [DispId(38)]
        bool LoginfactoryMode();
        [DispId(39)]
        bool LogoutfactoryMode();
        [DispId(40)]
        bool Rehab();
        [DispId(41)]
        bool Adjust(int AValue);
        [DispId(42)]
        bool PrintSpeed(byte val);
        [DispId(43)]
        bool PrintChroma(byte val);
        [DispId(44)]
        ReceiveData ReadWeight();
        [DispId(45)]
        bool Downloadfile(string filename);
        [DispId(46)]
        bool OpenDrawer();
        [DispId(47)]
        bool SetWindLevel(byte val);
    };
}

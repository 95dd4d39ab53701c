/*
 * Defines the value sets used by the label code: layout and alignment choices, barcode and font
 * selections, date and time formats, and element kinds for two label versions. Five enums are
 * public (ElementLabelOption, ElementLabelType, FontOption, LabelVersion, OldElementLabelOption)
 * and the rest internal. Where members carry explicit numbers, converting to or from int uses
 * those numbers, not the names, so renumbering changes every such conversion.
 */
namespace ts2x_Library.Label
{
    internal enum TextSplitTypeOption { tstoNULL, tsto4C, tsto5C, tsto6C, tsto4_6_C }

    internal enum LoadDataOption { loNULL, loHEAD};

    internal enum PackageDataOption { pdoNULL, pdoPackage };

    internal enum SelectOption { soNULL, soSelected};

    internal enum ConvertType { ctDATATOBUFFER, CTBUFFERTODATA};

    /// <summary>
    /// VerticalOption and HorizontalOption each have a member named hoCenter, both with value 1, so
    /// every use must name its enum type.
    /// </summary>
    internal enum VerticalOption { hoTop, hoCenter,hoBottom };

    internal enum HorizontalOption { hoLeft, hoCenter,hoRight, hoCoordinate};

    internal enum BarcodeTypeOption { Default, EAN13,PlanarCode,EAN18,EN8,INT25,XG};

    internal enum CursorsOption { SizeNWSE, SizeNS, SizeNESW, SizeWE, Default, SizeAll};

    internal enum AlignOption { aoLeft, aoRight, aoTop, aoBottom, aoCenter, aoHEqual, aoVEqual, aoSamenessHeight, aoSamenessWidth };

    internal enum UndoOption { uoUndo, uoRedo, uoUndoRedo, uoNULL };

    internal enum ShapeOption { Rectangle, Ellipse };

    internal enum FixheightOption { fix, nufix };

    /// <summary>
    /// Numbering jumps from 10 to 240, so casting any int from 11 to 239 gives an unnamed value
    /// that Enum.IsDefined rejects.
    /// </summary>
    public enum ElementLabelOption
    {
        eloNull = 0,
        eloBarcode = 1,
        eloWeight = 2,
        eloPrice = 3,
        eloDate = 4,
        eloTime = 5,
        eloNumber = 6,
        eloText = 7,
        eloPicture = 8,
        eloCode = 9,
        eloNutrition = 10,
        eloOthertext1 = 240,
        eloImage = 241
    }

    /// <summary>
    /// Members are not in numeric order (91 to 98 come before 16 to 26) and 14 has no name, so
    /// lookups must go by value, not position.
    /// </summary>
    public enum ElementLabelType
    {
        eltNull = 0,
        eltBarcode = 1,
        eltPrice = 2,
        eltText = 3,
        eltDate = 4,
        eltWeight = 5,
        eltTraceCode = 6,
        eltNutrition = 7,
        eltTime = 8,
        eltNumber = 9,
        eltTextCode = 10,
        eltMltText = 11,
        eltMltOther = 12,
        eltTwoDimensionCode = 13,
        eltMltOtherC = 15,
        eltOLDLabel1 = 91,
        eltOLDLabel2 = 92,
        eltOLDLabel3 = 93,
        eltOLDLabel4 = 94,
        eltOLDLabel5 = 95,
        eltOLDLabel6 = 96,

        eltTAREWEIGHT = 97,
        eltImage = 98,

        eltBigger = 16,
        eltSmall = 17,
        eltYear = 18,
        eltProduce = 19,
        eltLifecycle = 20,
        eltEntText = 21,
        eltEntNumeric = 22,
        eltEntBarcode = 23,
        eltEntDate = 24,
        eltEntTime = 25,
        eltShape = 26,

    }

    internal enum DataType { dtBIN, dtASC, dtBCD, dtDATE, dtDATETIME, dtTIME, dtBCDE }

    internal enum DateFormatOption { NULL, YYMMDD, YYYYMMDD, DDMMYY, DDMMYYYY, MMDD, DDMM, DD }

    internal enum HoursClockFormatOption { hcf24 = 0, hcf12}

    internal enum TimeFormatOption { NULL, hh, hhmm, hhmmss }

    /// <summary>
    /// Font1 through Font18 take 0 through 17 implicitly, and NULL is pinned to 99, outside that
    /// run.
    /// </summary>
    public enum FontOption { Font1,Font2,Font3,Font4,Font5,Font6,Font7,Font8,Font9,Font10,Font11,Font12,Font13,Font14,Font15,Font16,Font17,Font18, NULL = 99}

    internal enum LabelDataOption { ldoNULL, ldoText, ldoImage, ldoPicture}

    internal enum MonthFormatOption { Number = 0, YY ,YYY , YYYY }

    internal enum FillOption { None = 0, Fill }

    internal enum FrameOption { foNULL = 0, foLine }

    internal enum DesignOption { doNULL = 0, doDesign }

    internal enum LabelEddy { Eddy0 = 0, Eddy90, Eddy180, Eddy270 }

    /// <summary>
    /// Starts at 1, so the default value 0 of this enum, and of XGCodeVerOption, matches no named
    /// member.
    /// </summary>
    internal enum XGCodeSizeOption { xgsoSize1 = 1, xgsoSize2, xgsoSize3, xgsoSize4, xgsoSize5, xgsoSize6, xgsoSize7, xgsoSize8 }

    internal enum XGCodeVerOption { xgvoVer1 = 1, xgvoVer2, xgvoVer3, xgvoVer4, xgvoVer5, xgvoVer6, xgvoVer7, xgvoVer8, xgvoVer9, xgvoVer10, xgvoVer11, xgvoVer12, xgvoVer13 }
        
    internal enum BarcodeSizeOption { WidthInt = 0, NarrowInt, Ean128, NarrowEan128 }
    
    /// <summary>
    /// EddyOption gives eo270 the value 2 while LabelEddy.Eddy270 is 3, and EddyOption has no 180
    /// member, so converting between the two needs a mapping, not a cast.
    /// </summary>
    internal enum EddyOption { eo0 = 0, eo90 =1, eo270 =2 }

    public enum LabelVersion { lvM3Label = 0, lvOLDLabel = 1}

    /// <summary>
    /// eloOthertext1 = 240 repeats the name and value used in ElementLabelOption, and 31 through
    /// 239 are unnamed.
    /// </summary>
    public enum OldElementLabelOption
    {
        tpnNull = 0,
        tpnBarCode = 1,
        tpnName = 2,
        tpnUnitPrice = 3,
        tpnWeight = 4,
        tpnPrice = 5,
        tpnValidDate = 6,
        tpnPackageDate = 7,
        tpnMessage1 = 8,
        tpnMessage2 = 9,
        tpnLFCode = 10,
        tpnHead = 11,
        tpnBottom = 12,
        tpnRebate = 13,
        tpnUnitPriceRebate = 14,
        tpnNumber = 15,
        tpnAscend = 16,
        tpnSalenub = 17,
        tpnDate = 18,
        tpnTare = 19,
        tpnGross = 20,
        tpnInfortep = 21,
        tpIceWeight = 22,
        tpAvaTime = 23,
        tpPackTime = 24,
        tpShelflife = 25,
        tpfabricateDate = 26,
        tpClerknum = 27,
        tpNetWeight = 28,
        tpProductionDate = 29,
        tptraceImage = 30,
        eloOthertext1 = 240
    }
}

/*
 * Builds, per element type, a fixed table that switches named properties on or off, and answers
 * whether a given property is in use for a given type. Each table is a PropertyPeriods built from
 * "Name,flag" strings, and PropertyPeriodBars builds one such table for each of fourteen element
 * types in its constructor. A caller first finds the table with PropertyPeriodBars.IndexOf(type),
 * which is null when no table exists. It then asks that table's IndexOf(name) for the flag.
 * Lookups go by name, so entry order inside a table does not matter, and a name that is absent
 * reads the same as one switched off.
 */
using System;
using System.Collections.Generic;

namespace ts2x_Library.Label
{
    //厂家资料定义单元

    public class PropertyPeriod
    {
        /// <summary>
        /// Set only from the flag part of the definition string during construction, where only an
        /// exact "1" makes it true.
        /// </summary>
        public bool Isuse
        {
            get { return isuse; }
            set { isuse = value; }
        }
        /// <summary>
        /// This is the property name used as the lookup key by PropertyPeriods.IndexOf. It is
        /// compared exactly, so case and spacing must match.
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }
        /// <summary>
        /// Starts empty and not in use until the owning table fills it in.
        /// </summary>
        private string caption = "";
        private bool isuse = false;
    }

    //厂家资料定义资料菜

    class PropertyPeriods : List<PropertyPeriod>
    {
        /// <summary>
        /// The element type this table describes. PropertyPeriodBars.IndexOf matches against it.
        /// </summary>
        public ElementLabelType Option
        {
            get { return option; }
            set { option = value; }
        }
        /// <summary>
        /// Appends without checking for an existing caption, so a duplicate name adds a second
        /// entry that lookups never reach.
        /// </summary>
        private void AddPropertyPeriod(bool isuse, string caption)
        {
            PropertyPeriod pp = new PropertyPeriod();
            pp.Caption = caption;
            pp.Isuse = isuse;
            this.Add(pp);
        }
        /// <summary>
        /// Stays eltNull only if the constructor's assignment were skipped. Every table built here
        /// gets a real type.
        /// </summary>
        private ElementLabelType option = ElementLabelType.eltNull;
        /// <summary>
        /// Each string must contain a comma. The text before the first comma becomes the caption,
        /// and the text after it becomes the flag. A string with no comma makes strA one element
        /// long, so strA[1] throws and the table is never built.
        /// </summary>
        public PropertyPeriods(ElementLabelType o, string[] strs)
        {
            option = o;
            foreach (string str in strs)
            {
                // Splits on every comma, but only the first two parts are read. Any further parts
                // are ignored.
                string[] strA = str.Split(',');
                // Only an exact "1" counts as in use. For example, "Eddy,1" gives Isuse true,
                // while "Eddy,0", "Eddy, 1" and "Eddy,yes" all give false.
                bool b = strA[1] == "1";
                AddPropertyPeriod(b, strA[0]);
            }
        }
        /// <summary>
        /// Despite its name, this returns the Isuse flag of the first entry whose caption equals
        /// value, not a position. An unknown name returns false, just like a property that is
        /// switched off.
        /// </summary>
        public bool IndexOf(string value)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Caption == value)
                {
                    return this[i].Isuse;
                }
            }
            return false;
        }
    }

    //厂家资料定义资料集

    class PropertyPeriodBars : List<PropertyPeriods>
    {
        /// <summary>
        /// Builds and appends one table, so calling it twice for the same type adds a second table
        /// that IndexOf never returns.
        /// </summary>
        private void AddPropertyPeriods(ElementLabelType o, string[] strs)
        {
            PropertyPeriods pp = new PropertyPeriods(o, strs);
            this.Add(pp);
        }
        /// <summary>
        /// Returns the first table for the type, or null when none was built. Callers must check
        /// for null before asking the table for a property.
        /// </summary>
        public PropertyPeriods IndexOf(ElementLabelType option)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Option == option)
                {
                    return this[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Builds the fourteen tables in a fixed sequence, one per element type. The flags are
        /// literal data, so changing a property's availability means editing the matching string
        /// here.
        /// </summary>
        public PropertyPeriodBars()
        {
            // Each type is stored through this int and cast back to ElementLabelType before use,
            // so the round trip leaves the value unchanged.
            int def;
            string[] defvalue;
            def = (int)ElementLabelType.eltText;//文字
            // For plain text, only Eddy, BarcodeSize and BarcodeType are on alongside Print,
            // Height, Width, X and Y. The font, alignment, frame and shape entries are all off.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,1",
                "LineSize,0",
                "Eddy,1", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,0",
                "HorizontalAlign,0",
                "VerticalAlign,0",
                "Frame,0",
                "FontSize,0",
                "BarcodeType,1",
                "Shape,0",
                "LabelName,0",
                "StrikeOut,0",
                "Font,0",
                "Fill,0",
                "FontPropBold,0",
                "FontPropReverse,0",
                "FixHeight,0",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,0"
            };
            // Many later tables share a common set: Print, Height, Width, X, Y, Fonttype,
            // HorizontalAlign, VerticalAlign, Frame, FontSize, Shape, FontPropBold,
            // FontPropReverse and ShapeEddy. The comments below describe each later table relative
            // to that set.
            AddPropertyPeriods((ElementLabelType)def, defvalue);

            def = (int)ElementLabelType.eltBigger;//大字体
            // This table lists FixHeight after TextSplitChar, unlike the others. Lookup is by
            // name, so the order has no effect.
            defvalue = new string[]{
                "PrintUnit,1",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,1",
                "Eddy,0", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,1",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,1",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,1",
                "Font,0",
                "Fill,0",
                "FontPropBold,1",
                "FontPropReverse,1",
                "TextSplitType,0",
                "TextSplitChar,0",
                "FixHeight,0",
                "ShapeEddy,1"
            };
            // eltBigger uses the common set plus PrintUnit, LineSize and StrikeOut, with FixHeight
            // off.
            AddPropertyPeriods((ElementLabelType)def, defvalue);

            def = (int)ElementLabelType.eltSmall;//小字体
            // eltSmall differs from eltBigger in two places: PrintUnit and StrikeOut are off, and
            // FixHeight is on.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,1",
                "Eddy,0", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,1",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,1",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,0",
                "Font,0",
                "Fill,0",
                "FontPropBold,1",
                "FontPropReverse,1",
                "FixHeight,1",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,1"
            };
            AddPropertyPeriods((ElementLabelType)def, defvalue);

            def = (int)ElementLabelType.eltDate;//日期
            // eltDate is the common set plus DateFormatChar and DateFormat. It is the only table
            // here with those two switched on.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,1",
                "DateFormat,1",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,0",
                "Eddy,0", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,1",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,1",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,0",
                "Font,0",
                "Fill,0",
                "FontPropBold,1",
                "FontPropReverse,1",
                "FixHeight,0",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,1"
            };
            // Registers the date table. TimeFormat stays off for dates.
            AddPropertyPeriods((ElementLabelType)def, defvalue);


            def = (int)ElementLabelType.eltTime;//时间
            // eltTime uses the common set plus PrintUnit and StrikeOut. Its TimeFormat entry is
            // off.
            defvalue = new string[]{
                "PrintUnit,1",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,0",
                "Eddy,0", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,1",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,1",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,1",
                "Font,0",
                "Fill,0",
                "FontPropBold,1",
                "FontPropReverse,1",
                "FixHeight,0",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,1"
            };
            AddPropertyPeriods((ElementLabelType)def, defvalue);

            def = (int)ElementLabelType.eltYear;//年时日
            // eltYear uses the common set except FontPropBold and FontPropReverse, which are both
            // off here.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,0",
                "Eddy,0", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,1",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,1",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,0",
                "Font,0",
                "Fill,0",
                "FontPropBold,0",
                "FontPropReverse,0",
                "FixHeight,0",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,1"
            };
            AddPropertyPeriods((ElementLabelType)def, defvalue);

            def = (int)ElementLabelType.eltProduce;//保质期
            // eltProduce uses exactly the common set, with no extra entries switched on.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,0",
                "Eddy,0", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,1",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,1",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,0",
                "Font,0",
                "Fill,0",
                "FontPropBold,1",
                "FontPropReverse,1",
                "FixHeight,0",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,1"
            };
            AddPropertyPeriods((ElementLabelType)def, defvalue);

            def = (int)ElementLabelType.eltLifecycle;//保存期
            // eltLifecycle uses the common set plus TimeFormat, the only table here with
            // TimeFormat on.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,1",
                "BarcodeSize,0",
                "LineSize,0",
                "Eddy,0", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,1",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,1",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,0",
                "Font,0",
                "Fill,0",
                "FontPropBold,1",
                "FontPropReverse,1",
                "FixHeight,0",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,1"
            };
            AddPropertyPeriods((ElementLabelType)def, defvalue);

            def = (int)ElementLabelType.eltEntText;//扩展名称
            // eltEntText uses exactly the common set, the same as eltProduce.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,0",
                "Eddy,0", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,1",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,1",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,0",
                "Font,0",
                "Fill,0",
                "FontPropBold,1",
                "FontPropReverse,1",
                "FixHeight,0",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,1"
            };
            AddPropertyPeriods((ElementLabelType)def, defvalue);
            def = (int)ElementLabelType.eltEntNumeric;//扩展数值
            // eltEntNumeric uses the common set plus TextSplitType and TextSplitChar. It is the
            // only table where those are on.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,0",
                "Eddy,0", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,1",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,1",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,0",
                "Font,0",
                "Fill,0",
                "FontPropBold,1",
                "FontPropReverse,1",
                "FixHeight,0",
                "TextSplitType,1",
                "TextSplitChar,1",
                "ShapeEddy,1"
            };
            AddPropertyPeriods((ElementLabelType)def, defvalue);

            def = (int)ElementLabelType.eltEntBarcode;//扩展条码
            // eltEntBarcode uses the common set without FontPropBold and FontPropReverse, plus
            // FixHeight. BarcodeType and BarcodeSize stay off.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,0",
                "Eddy,0", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,1",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,1",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,0",
                "Font,0",
                "Fill,0",
                "FontPropBold,0",
                "FontPropReverse,0",
                "FixHeight,1",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,1"
            };
            AddPropertyPeriods((ElementLabelType)def, defvalue);

            def = (int)ElementLabelType.eltEntDate;//扩展日期
            // eltEntDate is like eltEntBarcode but also turns on Caption. It keeps FixHeight on
            // and both font-property flags off.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,0",
                "Eddy,0", 
               "Print,1",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,1",
                "Fonttype,1",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,1",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,0",
                "Font,0",
                "Fill,0",
                "FontPropBold,0",
                "FontPropReverse,0",
                "FixHeight,1",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,1"
            };
            AddPropertyPeriods((ElementLabelType)def, defvalue);

            def = (int)ElementLabelType.eltEntTime;//扩展时间
            // eltEntTime departs from the common set. Print, Fonttype, FontSize and ShapeEddy are
            // off, and Caption, Font and FixHeight are on.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,0",
                "Eddy,0", 
               "Print,0",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,1",
                "Fonttype,0",
                "HorizontalAlign,1",
                "VerticalAlign,1",
                "Frame,1",
                "FontSize,0",
                "BarcodeType,0",
                "Shape,1",
                "LabelName,0",
                "StrikeOut,0",
                "Font,1",
                "Fill,0",
                "FontPropBold,1",
                "FontPropReverse,1",
                "FixHeight,1",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,0"
            };
            AddPropertyPeriods((ElementLabelType)def, defvalue);

            def = (int)ElementLabelType.eltShape;//图元
            // eltShape turns on only Height, Width, X and Y. Print and every text or font entry
            // are off.
            defvalue = new string[]{
                "PrintUnit,0",
                "DateFormatChar,0",
                "DateFormat,0",
                "TimeFormat,0",
                "BarcodeSize,0",
                "LineSize,0",
                "Eddy,0", 
               "Print,0",
                "Height,1",
                "Width,1",
                "X,1",
                "Y,1",
                "Caption,0",
                "Fonttype,0",
                "HorizontalAlign,0",
                "VerticalAlign,0",
                "Frame,0",
                "FontSize,0",
                "BarcodeType,0",
                "Shape,0",
                "LabelName,0",
                "StrikeOut,0",
                "Font,0",
                "Fill,0",
                "FontPropBold,0",
                "FontPropReverse,0",
                "FixHeight,0",
                "TextSplitType,0",
                "TextSplitChar,0",
                "ShapeEddy,0"
            };
            // Registers the last of the fourteen tables. Any element type not listed above gets
            // null from IndexOf.
            AddPropertyPeriods((ElementLabelType)def, defvalue);
        }
    }
}

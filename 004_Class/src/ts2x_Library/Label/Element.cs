/*
 * Keeps the fixed catalogue of label layout element groups and the items inside each, and stores
 * each group's Row, Index, X and Y in a text file. The constructor fills the list once, in a set
 * order. It creates each group through the private Add helper, then adds that group's items,
 * fetching a value from the ppbar1 field for every item. Lookups walk the list linearly, by the
 * text of a group's Type or by an item Id, and return the item or its owning group, or null when
 * nothing matches. SaveToFile writes one comma-separated line per group, and LoadFormFile reads
 * such lines back into groups that already exist, so a file can move groups but never add or
 * remove them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace ts2x_Library.Label
{
    /// <summary>
    /// 版面元素组
    /// </summary>
    internal class Element : List<ElementItems>
    {
        #region 元素的一些属性操作函数
        /// <summary>
        /// 增加一个元素组
        /// </summary>
        /// <returns></returns>
        private ElementItems Add(ElementLabelType mode, string cap, int row, int idx,LabelVersion lversion)
        {
            // Builds the group from its type, caption and two numbers, and sets LVersion before
            // appending, so a group is never in the list without its version. The one-argument
            // this.Add call resolves to List<ElementItems>.Add rather than back to this
            // five-argument overload, so there is no recursion.
            ElementItems iitem = new ElementItems(mode,cap,row,idx);
            iitem.LVersion = lversion;
            this.Add(iitem);
            // Returns the new group so the constructor can add items to it straight away through
            // ele.
            return iitem;
        }
        /// <summary>
        /// 查询一个元素组(通过名称索引)
        /// </summary>
        /// <param name="id">索引的名称</param>
        /// <returns>返回一个元素组(失败则返回Nill对象)</returns>
        public ElementItems IndexOfName(string id)
        {
            // Linear scan in list order. The first group whose Type text equals id exactly wins;
            // string == is ordinal and case-sensitive. If two groups ever shared a Type, only the
            // earlier one would be found, and only it would be updated by LoadFormFile.
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Type.ToString()==id)
                {
                    return this[i];
                }
            }
            // No match returns null, for example a name read from a file that no group in this
            // list has; LoadFormFile relies on this to skip such lines.
            return null;
        }
        /// <summary>
        /// 查询一个元素组（通过单元索引）
        /// </summary>
        /// <param name="id">单元索引的编号</param>
        /// <returns>单元对象</returns>
        public ElementItem IndexOf(int id)
        {
            // Searches every item of every group in list order and returns the first item whose Id
            // equals id. The constructor gives each item a distinct Id, so the hit is unique. This
            // int overload sits beside List<T>.IndexOf(ElementItems) and, unlike it, returns the
            // object and not a position.
            for (int i = 0; i < Count; i++)
            {
                for (int j = 0; j < this[i].Count; j++)
                {
                    if (this[i][j].Id==id)
                    {
                        return this[i][j];
                    }
                }
            }
            // Null when no item in any group has this Id. For example, IndexOf(1006) returns null
            // because the barcode group jumps from 1005 to 1008.
            return null;
        }
        /// <summary>
        /// 查询一个元素组（通过单元索引）
        /// </summary>
        /// <param name="id">单元索引的编号</param>
        /// <returns>元素组</returns>
        public ElementItems IndexOfItems(int id)
        {
            // Same double scan as IndexOf, but returns the owning group. Example: Id 9103 is added
            // inside the trace-code group, so IndexOfItems(9103) returns that group and not the
            // text-code group that holds 9101 and 9102.
            for (int i = 0; i < Count; i++)
            {
                for (int j = 0; j < this[i].Count; j++)
                {
                    if (this[i][j].Id == id)
                    {
                        return this[i];
                    }
                }
            }
            // Null when no group contains an item with this Id.
            return null;
        }
        /// <summary>
        /// 元素位置坐标保存到文件
        /// </summary>
        /// <param name="filename">保存的目录文件名</param>
        public void SaveToFile(string filename)
        {
            // FileMode.Create truncates an existing file or creates a new one, so each save
            // replaces the whole file. FileShare.None keeps other handles out while writing.
            // Leaving the inner using block disposes the writer, which flushes the buffered text
            // before the stream closes.
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // Encoding.Default is the same encoding LoadFormFile reads with. Its meaning
                // depends on the runtime and system settings, so a file is read back correctly
                // only under the same default.
                using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
                {
                    // Only group-level positions are written, one line per group in list order.
                    // The items inside each group are not saved.
                    for (int i = 0; i < Count; i++)
                    {
                        // The field order Type,Row,Index,X,Y is the order LoadFormFile parses as
                        // slist[0] to slist[4], so changing one requires changing the other.
                        // Example: a group whose Type text is T, with Row 4, Index 0, X 120 and Y
                        // 35, is written as T,4,0,120,35.
                        string data = this[i].Type.ToString() + "," + this[i].Row + "," + this[i].Index + "," + this[i].X + "," + this[i].Y;
                        // WriteLine appends the writer's newline, which is what ReadLine in
                        // LoadFormFile splits on.
                        sw.WriteLine(data);
                    }
                }
            }
        }
        /// <summary>
        /// 元素位置坐标文件装载到内存
        /// </summary>
        /// <param name="filename">装载的目录文件名</param>
        public void LoadFormFile(string filename)
        {
            // FileMode.Open requires the file to exist and throws FileNotFoundException otherwise.
            // Nothing is caught here, so I/O and parse errors reach the caller, and groups matched
            // on earlier lines may already have been updated when an exception is thrown.
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                using (StreamReader tr = new StreamReader(fs, System.Text.Encoding.Default))
                {
                    string data = "";
                    // ReadLine returns null at the end of the stream, which ends the loop. Each
                    // line is handled on its own, with no header or count expected.
                    while ((data = tr.ReadLine()) != null)
                    {
                        // Splits on every comma, so the first field must hold no comma for the
                        // name lookup to match.
                        string[] slist = data.Split(',');
                        // Looks the group up by its Type text, the same text SaveToFile writes. If
                        // the same group appears on two lines, the later line wins. Groups that
                        // appear on no line keep their current values.
                        ElementItems id = IndexOfName(slist[0]);
                        // Lines whose name matches no group are skipped without any parsing, so
                        // they cannot throw.
                        if (id!=null)
                        {
                            // For a matched line, each field is parsed as a base-10 Int32. A line
                            // with fewer than five fields throws IndexOutOfRangeException, a
                            // non-numeric field throws FormatException, and a value outside Int32
                            // throws OverflowException. Example: T,4,0,120,35 sets Row 4, Index 0,
                            // X 120 and Y 35 on the group whose Type text is T.
                            id.Row = Convert.ToInt32(slist[1], 10);
                            id.Index = Convert.ToInt32(slist[2], 10);
                            id.X = Convert.ToInt32(slist[3], 10);
                            // The four assignments happen one by one, so a parse failure on a
                            // later field leaves the earlier fields of that group already changed.
                            id.Y = Convert.ToInt32(slist[4], 10);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Field initializers run before the constructor body, so ppbar1 already exists when the
        /// constructor calls ppbar1.IndexOf for every item. Each Element instance creates its own.
        /// </summary>
        PropertyPeriodBars ppbar1 = new PropertyPeriodBars();
        /// <summary>
        /// 构造一个元素组
        /// </summary>
        public Element()
        {
            ElementItems ele;
            // Groups are appended in this order, which is the order that every lookup scans and
            // that SaveToFile writes lines in. Each ele.Add call below passes the item Id first.
            // Ids must stay unique across all groups, because IndexOf and IndexOfItems return the
            // first match.
            ele = Add(ElementLabelType.eltBarcode,"条码",4,0, LabelVersion.lvM3Label); //第(1)组=条码
            {
                ElementItem item;
                // Item 1000 differs from the rest of the barcode group. It has an empty caption
                // and sample text and zeros as its second and third arguments, while 1001 to 1011
                // pass 1 and their own sub-number.
                item = ele.Add(1000, 0, 0, "", "", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), false, 233, 50, LabelDataOption.ldoNULL,false);
                item = ele.Add(1001, 1, 1, "条码(1)", "201001100090000", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), false, 233, 50, LabelDataOption.ldoNULL,true);
                item = ele.Add(1002, 1, 2, "条码(2)", "201001100090000", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), false, 233, 50, LabelDataOption.ldoNULL,true);
                item = ele.Add(1003, 1, 3, "追溯码", "AS11332652", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), false, 233, 50, LabelDataOption.ldoNULL,true);
                item = ele.Add(1004, 1, 4, "生鲜码", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), false, 233, 50, LabelDataOption.ldoNULL,true);
                item = ele.Add(1005, 1, 5, "货号", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), false, 233, 50, LabelDataOption.ldoNULL,true);
                // From 1008 on, the eighth argument is true, while 1000 to 1005 pass false. The Id
                // sequence skips 1006 and 1007.
                item = ele.Add(1008, 1, 8, "GS1-128(FNC1='＃')", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL,true);
                item = ele.Add(1009, 1, 9, "GS1-DATABAR", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL,true);
                item = ele.Add(1010, 1, 10, "GS1-QR", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL,true);
                item = ele.Add(1011, 1, 11, "GS1-DATAMATRIX", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);
            }
            ele = Add(ElementLabelType.eltWeight, "重量", 4, 0, LabelVersion.lvM3Label);                         //第(2)组=重量
            {
                // In most groups, the Id is the second argument times 1000 plus the third. For
                // example, 2003 = 2*1000 + 3. Lookups use only the Id, so these arguments are
                // passed separately and not derived from it.
                ele.Add(2001, 2, 1, "重量", "9999999.999Kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(2002, 2, 2, "皮重", "9999999.999Kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(2003, 2, 3, "含冰量", "9999999.999Kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(2004, 2, 4, "去除含冰量后的净重", "9999999.999Kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(2005, 2, 5, "毛重", "9999999.999Kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
                // InitProperty is called once all of the group's items have been added. Weight and
                // price pass true with no time or date format. Date passes false with DDMMYY, and
                // time passes false with hhmm. The barcode, number, text, trace, image, nutrition
                // and text-code groups never call it.
                ele.InitProperty(true, TimeFormatOption.NULL, DateFormatOption.NULL);
             }

            ele = Add(ElementLabelType.eltPrice, "单价", 4,0, LabelVersion.lvM3Label);                           //第(3)组=价格
            {
                ele.Add(3001, 3, 1, "单价", "9999999.99/Kg", 0, ppbar1.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(3002, 3, 2, "总金额", "9999999.99/Kg", 0, ppbar1.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(3003, 3, 3, "折前单价", "9999999.99/Kg", 0, ppbar1.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(3004, 3, 4, "折前总金额", "9999999.99/Kg", 0, ppbar1.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.InitProperty(true, TimeFormatOption.NULL, DateFormatOption.NULL);
            }

            ele = Add(ElementLabelType.eltDate, "日期时间", 5,0, LabelVersion.lvM3Label);                        //第(4)组=日期
            {
                ele.Add(4001, 4, 1, "生产日期", "2012-06-12", 0, ppbar1.IndexOf(ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(4002, 4, 2, "销售日期", "2012-06-12", 0, ppbar1.IndexOf(ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(4003, 4, 3, "包装日期", "2012-06-12", 0, ppbar1.IndexOf(ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(4004, 4, 4, "保鲜日期", "2012-06-12", 0, ppbar1.IndexOf(ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(4005, 4, 5, "有效期(保质日期)", "2012-06-12", 0, ppbar1.IndexOf(ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
                // The date group takes a date format and no time format, the reverse of the time
                // group below.
                ele.InitProperty(false, TimeFormatOption.NULL, DateFormatOption.DDMMYY);
            }

            ele = Add(ElementLabelType.eltTime, "时间类型", 5,0, LabelVersion.lvM3Label);                        //第(5)组=时间
            {
                ele.Add(5001, 5, 1, "生产时间", "00:00", 0, ppbar1.IndexOf(ElementLabelType.eltTime), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(5002, 5, 2, "销售时间", "00:00", 0, ppbar1.IndexOf(ElementLabelType.eltTime), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(5003, 5, 3, "包装时间", "00:00", 0, ppbar1.IndexOf(ElementLabelType.eltTime), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(5004, 5, 4, "保鲜时间", "00:00", 0, ppbar1.IndexOf(ElementLabelType.eltTime), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(5005, 5, 5, "保质时间", "00:00", 0, ppbar1.IndexOf(ElementLabelType.eltTime), true, 50, 30, LabelDataOption.ldoNULL, true);
                // The time group takes the hhmm time format and no date format.
                ele.InitProperty(false, TimeFormatOption.hhmm, DateFormatOption.NULL);
            }

            // This group has no brace block. The blocks elsewhere only group lines visually; the
            // only scope they change is that of the item local in the barcode block.
            ele = Add(ElementLabelType.eltNumber, "数字", 5,0, LabelVersion.lvM3Label);                          //第(6)组=数字
            ele.Add(6001, 6, 1, "保鲜天数", "5/Day", 0, ppbar1.IndexOf(ElementLabelType.eltNumber), true, 50, 30, LabelDataOption.ldoNULL, true);
            ele.Add(6002, 6, 2, "保质天数", "5/Day", 0, ppbar1.IndexOf(ElementLabelType.eltNumber), true, 50, 30, LabelDataOption.ldoNULL, true);
            ele.Add(6003, 6, 3, "标签序号", "1", 0, ppbar1.IndexOf(ElementLabelType.eltNumber), true, 50, 30, LabelDataOption.ldoNULL, true);

            ele = Add(ElementLabelType.eltText, "名称", 6,0, LabelVersion.lvM3Label);                            //第(7)组=文字
            {
                ele.Add(7001, 7, 1, "单品名称(1)", "Apple01", 0, ppbar1.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7002, 7, 2, "单品名称(2)", "Apple02", 0, ppbar1.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7003, 7, 3, "单品名称(3)", "Apple03", 0, ppbar1.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7004, 7, 4, "销售信息", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7005, 7, 5, "材料信息", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                // Advertisement has Id 7032 but third argument 39, so the
                // Id-equals-group-times-1000-plus-sub pattern does not hold here. It is also added
                // before 7022, and that list position is the order IndexOf scans.
                ele.Add(7032, 7, 39, "Advertisement", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7022, 7, 22, "头信息", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7023, 7, 23, "尾信息", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7024, 7, 24, "原产地", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
            }
            // The other-text and multi-text groups pass 7 as the second argument, like the text
            // group, but each is a separate list entry with its own Type. Item 7031 is the only
            // one in the constructor that passes ldoText.
            ele = Add(ElementLabelType.eltMltOther, "其他文本", 6, 0, LabelVersion.lvM3Label);                   //第(7)组=其他文本
            {
                ele.Add(7031, 7, 31, "文本", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);
            }
            ele = Add(ElementLabelType.eltMltText, "多文本信息", 6, 0, LabelVersion.lvM3Label);                   //第(7)组=多文本信息
            {
                // Eight header and content pairs, Ids 7006 to 7021. Each Id's last two digits
                // equal its third argument, for example 7015 with 15.
                ele.Add(7006, 7, 6, "头信息(1)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7007, 7, 7, "内容(1)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7008, 7, 8, "头信息(2)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7009, 7, 9, "内容(2)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7010, 7, 10, "头信息(3)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7011, 7, 11, "内容(3)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7012, 7, 12, "头信息(4)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7013, 7, 13, "内容(4)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7014, 7, 14, "头信息(5)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7015, 7, 15, "内容(5)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7016, 7, 16, "头信息(6)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7017, 7, 17, "内容(6)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7018, 7, 18, "头信息(7)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7019, 7, 19, "内容(7)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7020, 7, 20, "头信息(8)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7021, 7, 21, "内容(8)", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltText), true, 50, 30, LabelDataOption.ldoNULL, true);
            }
            ele = Add(ElementLabelType.eltTraceCode, "追溯信息", 6, 0, LabelVersion.lvM3Label);               //第(8)组=追溯信息
            {
                // The trace-code items reuse 7 as the second argument and continue the 70xx Ids
                // left free by the text groups.
                ele.Add( 7025,7, 25, "出生国家", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltTraceCode), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7026, 7, 26, "饲养国家1", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltTraceCode), true, 50, 30, LabelDataOption.ldoNULL, true);
                // 7036 is placed between 7026 and 7027 with third argument 40. 7033 to 7035 below
                // use 41 to 43, so here the third argument is not the Id minus 7000.
                ele.Add(7036, 7, 40, "饲养国家2", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltTraceCode), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7027, 7, 27, "屠宰国家", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltTraceCode), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7028, 7, 28, "屠宰地", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltTraceCode), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7029, 7, 29, "分装国家", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltTraceCode), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7030, 7, 30, "分装地", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltTraceCode), true, 50, 30, LabelDataOption.ldoNULL, true);

                ele.Add(7033, 7, 41, "出生工厂", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltTraceCode), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7034, 7, 42, "饲养工厂1", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltTraceCode), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(7035, 7, 43, "饲养工厂2", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltTraceCode), true, 50, 30, LabelDataOption.ldoNULL, true);

                // 9103 is added to the trace-code group, yet it passes 9 as the group number,
                // takes an Id in the text-code group's 91xx range, and uses the eltTextCode lookup
                // on ppbar1. IndexOfItems(9103) therefore returns this trace-code group.
                ele.Add(9103, 9, 3, "追溯码", "1001", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            }

            ele = Add(ElementLabelType.eltImage, "图片", 6,0, LabelVersion.lvM3Label);                           //第(8)组=图片
            {
                // 8001 passes 241 as the second argument and ldoImage. 8002 to 8004 pass 8,
                // ldoPicture and sub-numbers 1 to 3.
                ele.Add(8001, 241, 1, "图片", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltImage), true, 50, 30, LabelDataOption.ldoImage, true);
                ele.Add(8002, 8, 1, "图片1", "Image1", 0, ppbar1.IndexOf(ElementLabelType.eltImage), true, 50, 30, LabelDataOption.ldoPicture, true);
                ele.Add(8003, 8, 2, "图片2", "Image2", 0, ppbar1.IndexOf(ElementLabelType.eltImage), true, 50, 30, LabelDataOption.ldoPicture, true);
                ele.Add(8004, 8, 3, "图片3", "Image3", 0, ppbar1.IndexOf(ElementLabelType.eltImage), true, 50, 30, LabelDataOption.ldoPicture, true);
            }
            ele = Add(ElementLabelType.eltNutrition, "营养信息", 7,0, LabelVersion.lvM3Label);               //第(10)组=营养信息
            {
                // Four header items, 9001 to 9004, then twenty nutrients of four items each: name,
                // NRV, content and NRV%. Item k of nutrient n has Id 9004 + 4*(n-1) + k. For
                // example, nutrient 3's content is 9004 + 8 + 3 = 9015. The third argument is
                // always the Id minus 9000, and the second is 10, not 9.
                ele.Add(9001, 10, 1, "营养信息(系统默认的打印表)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9002, 10, 2, "营养信息表头(depict)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9003, 10, 3, "供应大小(serving size)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9004, 10, 4, "供应容量(serving per container)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add( 9005, 10, 5, "营养成分1名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9006, 10, 6, "营养成分1每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9007, 10, 7, "营养成分1含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9008, 10, 8, "营养成分1占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9009, 10, 9, "营养成分2名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add( 9010, 10, 10, "营养成分2每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9011, 10, 11, "营养成分2含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9012, 10, 12, "营养成分2占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9013, 10, 13, "营养成分3名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9014, 10, 14, "营养成分3每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9015, 10, 15, "营养成分3含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add( 9016, 10, 16, "营养成分3占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9017, 10, 17, "营养成分4名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9018, 10, 18, "营养成分4每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9019, 10, 19, "营养成分4含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9020, 10, 20, "营养成分4占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9021, 10, 21, "营养成分5名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add( 9022, 10, 22, "营养成分5每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9023, 10, 23, "营养成分5含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9024, 10, 24, "营养成分5占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9025, 10, 25, "营养成分6名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add( 9026, 10, 26, "营养成分6每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9027, 10, 27, "营养成分6含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9028, 10, 28, "营养成分6占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9029, 10, 29, "营养成分7名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add( 9030, 10, 30, "营养成分7每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9031, 10, 31, "营养成分7含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9032, 10, 32, "营养成分7占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9033, 10, 33, "营养成分8名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9034, 10, 34, "营养成分8每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9035, 10, 35, "营养成分8含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9036, 10, 36, "营养成分8占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9037, 10, 37, "营养成分9名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9038, 10, 38, "营养成分9每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9039, 10, 39, "营养成分9含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9040, 10, 40, "营养成分9占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9041, 10, 41, "营养成分10名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add( 9042, 10, 42, "营养成分10每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9043, 10, 43, "营养成分10含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9044, 10, 44, "营养成分10占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9045, 10, 45, "营养成分11名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9046, 10, 46, "营养成分11每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9047, 10, 47, "营养成分11含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9048, 10, 48, "营养成分11占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9049, 10, 49, "营养成分12名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9050, 10, 50, "营养成分12每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9051, 10, 51, "营养成分12含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9052, 10, 52, "营养成分12占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9053, 10, 53, "营养成分13名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9054, 10, 54, "营养成分13每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9055, 10, 55, "营养成分13含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9056, 10, 56, "营养成分13占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9057, 10, 57, "营养成分14名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9058, 10, 58, "营养成分14每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9059, 10, 59, "营养成分14含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9060, 10, 60, "营养成分14占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9061, 10, 61, "营养成分15名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9062, 10, 62, "营养成分15每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add( 9063, 10, 63, "营养成分15含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9064, 10, 64, "营养成分15占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9065, 10, 65, "营养成分16名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9066, 10, 66, "营养成分16每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9067, 10, 67, "营养成分16含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9068, 10, 68, "营养成分16占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9069, 10, 69, "营养成分17名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9070, 10, 70, "营养成分17每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9071, 10, 71, "营养成分17含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9072, 10, 72, "营养成分17占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9073, 10, 73, "营养成分18名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add( 9074, 10, 74, "营养成分18每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9075, 10, 75, "营养成分18含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9076, 10, 76, "营养成分18占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9077, 10, 77, "营养成分19名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9078, 10, 78, "营养成分19每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9079, 10, 79, "营养成分19含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9080, 10, 80, "营养成分19占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9081, 10, 81, "营养成分20名称", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9082, 10, 82, "营养成分20每日摄取量(NRV)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9083, 10, 83, "营养成分20含量(content)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
                // This last nutrient item is 9084. Ids 9085 to 9100 leave room for four more
                // nutrients before reaching 9101, which the text-code group already uses.
                ele.Add(9084, 10, 84, "营养成分20占日摄取量%(NRV%)", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30, LabelDataOption.ldoNULL, true);
            }
            // The text-code group is appended last, so every lookup reaches it after the nutrition
            // group.
            ele = Add(ElementLabelType.eltTextCode, "文本货号", 6, 0, LabelVersion.lvM3Label);                               //第(9)组=文本货号信息
            {
                // 9101 and 9102 begin the 91xx range, whose 9103 was added to the trace-code group
                // above. A new text-code item therefore needs an Id above 9103.
                ele.Add(9101, 9, 1, "生鲜码", "1001", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
                ele.Add(9102, 9, 2, "货号", "1001", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            }
        }
    }
}

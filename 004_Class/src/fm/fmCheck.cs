/*
 * Packs typed values into fixed-width byte fields and unpacks them, and uses that codec to stamp a
 * file with a 34-byte trailer protected by a CRC-16. Aclasencode.ConvertData is the single entry
 * point: the ConvertType picks the direction and the DataType picks a private helper. Each helper
 * writes or reads count bytes at offset in a buffer the caller owns. fmCheck.Write reads the whole
 * file and builds the trailer from its Ver, CreateDate and Value through ConvertData. It then
 * chains CRC16 over the file and the trailer and rewrites the file with the trailer appended.
 * fmCheck.Check recomputes the CRC over all but the last two bytes and compares it with them.
 */
using System;
using System.Text;
using System.IO;

namespace fm
{
    /// <summary>
    /// Direction for ConvertData: ctDATATOBUFFER encodes value into the buffer, and CTBUFFERTODATA
    /// decodes the buffer into value.
    /// </summary>
    public enum ConvertType
    {
        ctDATATOBUFFER,
        CTBUFFERTODATA
    }
    /// <summary>
    /// Field encodings handled by ConvertData. dtDOUBLE has only a decode case, so asking to encode
    /// it falls through and returns false.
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
    /// The helpers index the buffer directly with no bounds checks, so offset plus the bytes
    /// touched must fit inside it or the indexing throws.
    /// </summary>
    class Aclasencode
    {
        /// <summary>
        /// Counts bytes rather than characters, using Encoding.Default, the same encoding
        /// DataToBufferAsc uses when writing text.
        /// </summary>
        public int GetStringLength(string val)
        {
            System.Text.Encoding NowEncoding;
            NowEncoding = System.Text.Encoding.Default;
            byte[] Buf = NowEncoding.GetBytes(val);
            return Buf.Length;
        }
        /// <summary>
        /// High byte of a 16-bit value. Write stores the CRC as Hi then Lo, which is big-endian
        /// order.
        /// </summary>
        public byte Hi(ushort val)
        {
            return (byte)((val >> 8) & 0xFF);
        }
        public byte Lo(ushort val)
        {
            return (byte)(val & 0xFF);
        }

        /// <summary>
        /// Writes value as big-endian bytes by formatting it in hex, left-padding to two digits per
        /// byte and parsing each pair back. For example, 300 with count 2 gives "012c", stored as
        /// 0x01 then 0x2C. If the hex text is longer than count*2, only its leading pairs are
        /// stored.
        /// </summary>
        private bool DataToBufferBin(long value, ref byte[] Buf, int offset, int count, int iDec)
        {
            string bins = null;
            string buff = null;
            bins = Convert.ToString(value, 16).PadLeft(count * 2, '0');
            for (int i = 0; i < count; i++)
            {
                buff = bins.Substring(i * 2, 2);
                Buf[offset + i] = (byte)(Convert.ToInt16(buff, 16));
            }
            return true;
        }
        /// <summary>
        /// Copies the trimmed string's Encoding.Default bytes into exactly count slots. Longer text
        /// is cut at count bytes, while shorter text and null are padded with zero bytes.
        /// </summary>
        private bool DataToBufferAsc(string value, ref byte[] Buf, int offset, int count)
        {
            string strValue = value == null ? "" : value.Trim();
            System.Text.Encoding NowEncoding;
            NowEncoding = System.Text.Encoding.Default;
            byte[] Buffer = NowEncoding.GetBytes(strValue);
            for (int i = 0; i < count; i++)
            {
                if (i >= Buffer.Length)
                {
                    Buf[offset + i] = 0;
                    continue;
                }
                Buf[offset + i] = Buffer[i];
            }
            return true;
        }
        /// <summary>
        /// Parses each dot-separated part as a decimal byte into slot offset+i, so the number of
        /// parts decides how many bytes are written. Blank parts leave their slot untouched, and a
        /// part above 255 makes Convert.ToByte throw.
        /// </summary>
        private bool DataToBufferIP(string value, ref byte[] Buf, int offset, int count)
        {
            string[] strIp = value.Split('.');
            for (int i = 0; i < strIp.Length; i++)
            {
                if (strIp[i].Trim() == "")
                {
                    continue;
                }
                Buf[offset + i] = Convert.ToByte(strIp[i], 10);
            }
            return true;
        }
        /// <summary>
        /// Packs a digit string as BCD by left-padding with '0' to count*2 characters and reading
        /// each pair as hex, so each digit lands unchanged as a nibble. For example, "1234" with
        /// count 3 becomes "001234" and the bytes 0x00, 0x12, 0x34.
        /// </summary>
        private bool DataToBufferBcd(string value, ref byte[] Buf, int offset, int count)
        {
            value = value.PadLeft(count * 2, '0');
            string buff = value;
            string val = null;
            for (int i = 0; i < count; i++)
            {
                if (i * 2 > value.Length)
                    break;
                val = buff.Substring(i * 2, 2);
                Buf[offset + i] = (byte)Convert.ToInt16(val, 16);
            }
            return true;
        }
        /// <summary>
        /// A BCD variant in which each leading '0' of the input first becomes 'F', so leading zeros
        /// turn into 0xF nibbles before the left padding with '0'. For example, "00123" with count
        /// 3 becomes "FF123", then "0FF123", stored as 0x0F, 0xF1, 0x23.
        /// </summary>
        private bool DataBufferBCDE(string value, ref byte[] Buf, int offset, int count)
        {
            char[] values = value.ToCharArray();
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == '0')
                {
                    values[i] = 'F';
                }
                else
                {
                    break;
                }
            }
            value = new string(values);
            value = value.PadLeft(count * 2, '0');
            string buff = null;
            for (int i = 0; i < count; i++)
            {
                buff = value.Substring(i * 2, 2);
                Buf[i + offset] = (byte)Convert.ToInt16(buff, 16);
            }
            return true;
        }
        /// <summary>
        /// Packs the date as BCD by reading the yyMMdd digits as hex pairs, so a day of 17 is
        /// stored as byte 0x17. The text has six digits, so count must be at most 3 or Substring
        /// throws.
        /// </summary>
        private bool DataToBufferDate(DateTime value, ref byte[] Buf, int offset, int count)
        {
            string buff = null;
            string vals = value.ToString("yyMMdd");
            for (int i = 0; i < count; i++)
            {
                buff = vals.Substring(i * 2, 2);
                Buf[offset + i] = (byte)(Convert.ToInt16(buff, 16));
            }
            return true;
        }

        /// <summary>
        /// Same BCD packing for HHmm. For example, 13:45 gives "1345" and the bytes 0x13, 0x45, so
        /// count must be at most 2.
        /// </summary>
        private bool DataToBufferTime(DateTime value, ref byte[] Buf, int offset, int count)
        {

            string buff = null;
            string vals = value.ToString("HHmm");
            for (int i = 0; i < count; i++)
            {
                buff = vals.Substring(i * 2, 2);
                Buf[offset + i] = (byte)(Convert.ToInt16(buff, 16));
            }
            return true;
        }
        /// <summary>
        /// BCD packing of the twelve digits of yyMMddHHmmss, so count is at most 6. Write uses
        /// exactly 6.
        /// </summary>
        private bool DataToBufferDateTime(DateTime value, ref byte[] Buf, int offset, int count)
        {
            string buff = null;
            string vals = value.ToString("yyMMddHHmmss");
            for (int i = 0; i < count; i++)
            {
                buff = vals.Substring(i * 2, 2);
                Buf[offset + i] = (byte)(Convert.ToInt16(buff, 16));
            }
            return true;
        }
        /// <summary>
        /// Takes text that is already formatted and packs its first count digit pairs as BCD. The
        /// caller must supply at least count*2 characters.
        /// </summary>
        private bool DataToBufferDateTimeSS(string value, ref byte[] Buf, int offset, int count)
        {
            string buff = null;
            string vals = value;
            for (int i = 0; i < count; i++)
            {
                buff = vals.Substring(i * 2, 2);
                Buf[offset + i] = (byte)(Convert.ToInt16(buff, 16));
            }
            return true;
        }
        /// <summary>
        /// Reverses DataToBufferBin by concatenating the bytes as two-digit hex and parsing the
        /// result as a big-endian Int64. For example, 0x01, 0x2C gives "012c" and then 300. Any
        /// decimal scaling is applied afterwards in ConvertData.
        /// </summary>
        private bool BufferToDataBin(ref long value, byte[] Buf, int offset, int count, int iDec)
        {
            string vals = null;
            for (int i = 0; i < count; i++)
            {
                vals += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0');
            }
            value = Convert.ToInt64(vals, 16);
            return true;
        }
        /// <summary>
        /// Builds dotted text from the first four slots of the field, reading any byte equal to 255
        /// as 0. count must be at least 4, or indexing ips throws.
        /// </summary>
        private bool BufferToDataIp(ref string value, byte[] Buf, int offset, int count)
        {
            byte[] ips = new byte[count];
            Array.Clear(ips, 0, count);
            for (int i = 0; i < count; i++)
            {
                if (Buf[offset + i] == 255)
                {
                    continue;
                }
                ips[i] = Buf[offset + i];
            }
            value = ips[0] + "." + ips[1] + "." + ips[2] + "." + ips[3];
            return true;
        }
        /// <summary>
        /// Copies count bytes, treating 0xFF filler as 0, and decodes them as ASCII. ConvertData
        /// then turns the zero bytes into spaces and trims them.
        /// </summary>
        private bool BufferToDataAsc(ref string value, byte[] Buf, int offset, int count)
        {
            byte[] tbuf = new byte[count];
            Array.Clear(tbuf, 0, count);
            for (int i = 0; i < count; i++)
            {
                if (Buf[offset + i] == 255)
                    continue;
                tbuf[i] = Buf[offset + i];
            }
            value = System.Text.Encoding.ASCII.GetString(tbuf, 0, count);
            return true;
        }

        /// <summary>
        /// Returns the raw nibbles as lowercase hex digits, two per byte, keeping leading zeros.
        /// For 0x00, 0x12, 0x34 the result is "001234".
        /// </summary>
        private bool BufferToDataBcd(ref string value, byte[] Buf, int offset, int count)
        {
            string vals = null;
            for (int i = 0; i < count; i++)
            {
                vals += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0');
            }
            value = vals;
            return true;
        }
        /// <summary>
        /// Works like BufferToDataBcd, but every leading '0' digit is blanked and trimmed away, so
        /// 0x00, 0x12, 0x34 gives "1234". Any 0xF nibbles come back as lowercase 'f'.
        /// </summary>
        private bool BufferToDataBcde(ref string value, byte[] Buf, int offset, int count)
        {
            string vals = null;
            for (int i = 0; i < count; i++)
            {
                vals += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0');
            }
            char[] values = vals.ToCharArray();
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == '0')
                {
                    values[i] = ' ';
                }
                else
                {
                    break;
                }
            }
            vals = new string(values);
            value = vals.Trim();
            return true;
        }
        /// <summary>
        /// Undoes the BCD date by parsing each byte's hex text as decimal, so 0x17 gives "17" and
        /// then 17; 2000 is added to the year byte. A nibble above 9 makes the decimal parse throw,
        /// and an impossible month or day makes the DateTime constructor throw.
        /// </summary>
        private bool BufferToDataDate(ref DateTime value, byte[] Buf, int offset, int count)
        {
            string tm1 = Convert.ToString(Buf[offset], 16);
            string tm2 = Convert.ToString(Buf[offset + 1], 16);
            string tm3 = Convert.ToString(Buf[offset + 2], 16);
            value = new DateTime(Convert.ToInt32(tm1, 10) + 2000, Convert.ToInt32(tm2, 10), Convert.ToInt32(tm3, 10));
            return true;
        }
        /// <summary>
        /// Decodes hour and minute the same way and attaches them to today's date from
        /// DateTime.Now, with seconds set to 0.
        /// </summary>
        private bool DataBufferTime(ref DateTime value, byte[] Buf, int offset, int count)
        {
            string tm1 = Convert.ToString(Buf[offset], 16);
            string tm2 = Convert.ToString(Buf[offset + 1], 16);
            value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(tm1, 10), Convert.ToInt32(tm2, 10), 0);
            return true;
        }
        /// <summary>
        /// Decodes five BCD bytes as year offset, month, day, hour and minute. Seconds are always 0
        /// in the result.
        /// </summary>
        private bool DataBufferDateTime(ref DateTime value, byte[] Buf, int offset, int count)
        {
            string tm1 = Convert.ToString(Buf[offset], 16);
            string tm2 = Convert.ToString(Buf[offset + 1], 16);
            string tm3 = Convert.ToString(Buf[offset + 2], 16);
            string tm4 = Convert.ToString(Buf[offset + 3], 16);
            string tm5 = Convert.ToString(Buf[offset + 4], 16);
            value = new DateTime(Convert.ToInt32(tm1, 10) + 2000, Convert.ToInt32(tm2, 10), Convert.ToInt32(tm3, 10), Convert.ToInt32(tm4, 10), Convert.ToInt32(tm5, 10), 0);
            return true;
        }
        /// <summary>
        /// Decodes six BCD bytes, the sixth being seconds, matching a twelve-digit dtDATETIMESS
        /// string.
        /// </summary>
        private bool DataBufferDateTimeSS(ref DateTime value, byte[] Buf, int offset, int count)
        {
            string tm1 = Convert.ToString(Buf[offset], 16);
            string tm2 = Convert.ToString(Buf[offset + 1], 16);
            string tm3 = Convert.ToString(Buf[offset + 2], 16);
            string tm4 = Convert.ToString(Buf[offset + 3], 16);
            string tm5 = Convert.ToString(Buf[offset + 4], 16);
            string tm6 = Convert.ToString(Buf[offset + 5], 16);
            value = new DateTime(Convert.ToInt32(tm1, 10) + 2000, Convert.ToInt32(tm2, 10), Convert.ToInt32(tm3, 10), Convert.ToInt32(tm4, 10), Convert.ToInt32(tm5, 10), Convert.ToInt32(tm6, 10));
            return true;
        }
        /// <summary>
        /// Returns its argument unchanged. Converting the value-type arguments at the call sites to
        /// object boxes them, so they can be passed by ref to ConvertData.
        /// </summary>
        public object Converttoobject(object e)
        {
            return e;
        }
        /// <summary>
        /// Returns false for any direction and type with no case. Otherwise it returns the helper's
        /// result, which is always true, because problems surface as exceptions instead.
        /// </summary>
        public bool ConvertData(ConvertType mode, DataType dtype, ref object value, ref byte[] buf, int offset, int count, int idec)
        {
            switch (mode)
            {
                case ConvertType.CTBUFFERTODATA://读
                    {
                        string testvalue;
                        long longvalue;
                        DateTime datevalue;
                        switch (dtype)
                        {
                            case DataType.dtIP:
                                testvalue = null;
                                if (BufferToDataIp(ref testvalue, buf, offset, count))
                                {
                                    value = testvalue.Replace("\0", " ").Trim();
                                    return true;
                                }
                                break;
                            case DataType.dtASC:
                                testvalue = null;
                                if (BufferToDataAsc(ref testvalue, buf, offset, count))
                                {
                                    // Zero bytes, including the encoder's padding, become spaces
                                    // and are trimmed off the ends.
                                    value = testvalue.Replace("\0", " ").Trim();
                                    return true;
                                }
                                break;
                            case DataType.dtBCD:
                                testvalue = null;
                                if (BufferToDataBcd(ref testvalue, buf, offset, count))
                                {
                                    value = testvalue;
                                    return true;
                                }
                                break;
                            case DataType.dtBCDE:
                                testvalue = null;
                                if (BufferToDataBcde(ref testvalue, buf, offset, count))
                                {
                                    value = testvalue;
                                    return true;
                                }
                                break;
                            case DataType.dtDOUBLE:
                                longvalue = 0;
                                if (BufferToDataBin(ref longvalue, buf, offset, count, idec))
                                {
                                    // dtDOUBLE always yields a double: the stored integer divided
                                    // by 10^idec, so 1234 with idec 2 gives 12.34.
                                    value = (longvalue / Math.Pow(10, idec));
                                    return true;
                                }
                                break;
                            case DataType.dtBIN:
                                longvalue = 0;
                                if (BufferToDataBin(ref longvalue, buf, offset, count, idec))
                                {
                                    // dtBIN yields a double only when idec is positive. With idec
                                    // 0 or below the boxed result is a long, so callers must unbox
                                    // to the matching type.
                                    if (idec > 0)
                                    {
                                        value = longvalue / Math.Pow(10, idec);
                                    }
                                    else
                                    {
                                        value = longvalue;
                                    }
                                    return true;
                                }
                                break;
                            case DataType.dtDATE:
                                // Placeholder only; the helper either overwrites it or throws.
                                datevalue = new DateTime(2000, 12, 30);
                                if (BufferToDataDate(ref datevalue, buf, offset, count))
                                {
                                    value = datevalue;
                                    return true;
                                }
                                break;
                            case DataType.dtDATETIME:
                                datevalue = new DateTime(2000, 12, 30);
                                if (DataBufferDateTime(ref datevalue, buf, offset, count))
                                {
                                    value = datevalue;
                                    return true;
                                }
                                break;
                            case DataType.dtTIME:
                                datevalue = new DateTime(2000, 12, 30);
                                if (DataBufferTime(ref datevalue, buf, offset, count))
                                {
                                    value = datevalue;
                                    return true;
                                }
                                break;
                            case DataType.dtDATETIMESS:
                                datevalue = new DateTime(2000, 12, 30);
                                if (DataBufferDateTimeSS(ref datevalue, buf, offset, count))
                                {
                                    value = datevalue;
                                    return true;
                                }
                                break;
                        }
                        break;
                    }//读
                case ConvertType.ctDATATOBUFFER://写
                    {
                        switch (dtype)
                        {
                            case DataType.dtIP:
                                // Each write case casts value directly, so it must hold the exact
                                // type the helper takes. That is a string for IP, ASC, BCD, BCDE
                                // and DATETIMESS, and a DateTime for DATE, DATETIME and TIME; any
                                // other type makes the cast throw.
                                return DataToBufferIP((string)value, ref buf, offset, count);
                            case DataType.dtASC:
                                return DataToBufferAsc((string)value, ref buf, offset, count);
                            case DataType.dtBCD:
                                return DataToBufferBcd((string)value, ref buf, offset, count);
                            case DataType.dtBCDE:
                                return DataBufferBCDE((string)value, ref buf, offset, count);
                            case DataType.dtBIN:
                                // Scales to an integer before packing. For example, 12.345 with
                                // idec 2 gives 1234.5, floored to 1234, which count 2 stores as
                                // 0x04, 0xD2.
                                string values = Math.Floor((Convert.ToDouble(value) * Math.Pow(10, Convert.ToDouble(idec)))).ToString();
                                return DataToBufferBin(Convert.ToInt64(values, 10), ref buf, offset, count, idec);
                            case DataType.dtDATE:
                                return DataToBufferDate((DateTime)value, ref buf, offset, count);
                            case DataType.dtDATETIME:
                                return DataToBufferDateTime((DateTime)value, ref buf, offset, count);
                            case DataType.dtDATETIMESS:
                                return DataToBufferDateTimeSS((string)value, ref buf, offset, count);
                            case DataType.dtTIME:
                                return DataToBufferTime((DateTime)value, ref buf, offset, count);
                        }
                        break;
                    }//写
            }
            return false;
        }
    }
    public class fmCheck
    {
        /// <summary>
        /// Feeds one byte into a running CRC-16 with polynomial 0x1021, most significant bit first.
        /// The byte is shifted into the high half, and each of eight steps shifts the sum left,
        /// XORing in the polynomial when the top bits of sum and data differ. Write and Check both
        /// start the sum at 0 and call this once per byte in file order, so their results agree
        /// only for the same bytes in the same order.
        /// </summary>
        private void CRC16(ref UInt16 CRCSum, byte Data)
        {
            UInt16 I = 0;
            UInt16 NData;
            NData = (UInt16)(Data << 8);

            for (I = 0; I <= 7; I++)
            {
                if (((CRCSum ^ NData) & 0x8000) == 0x8000) /* if (Msb(CRCSum XOR NData) = 1) */
                {
                    CRCSum = (UInt16)((UInt16)(CRCSum << 1) ^ 0x1021);
                }
                else
                {
                    CRCSum = (UInt16)(CRCSum << 1);
                }
                NData <<= 1; /* Data := Data shl 1; */
            }
        }

        Aclasencode encoding = new Aclasencode();
        /// <summary>
        /// These defaults are version 0, the construction time and a fixed marker string. Write
        /// stamps these values unless the properties are set before the call.
        /// </summary>
        private int ver = 0x0;
        private DateTime createdate = DateTime.Now;
        private string value = "Quanotra"; //标识
        public int Ver
        {
            get { return ver; }
            set { ver = value; }
        }
        public DateTime CreateDate
        {
            get { return createdate; }
            set { createdate = value; }
        }
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public bool Write(string fileName)
        {
            UInt16 calccrc = 0;
            object vals = null;
            byte[] fbuf = null;
            // Trailer layout, 34 bytes: version 2, date-time 6, marker text 23, the 0xAB flag 1,
            // then the CRC high and low bytes 2.
            byte[] pbuf = new byte[34];
            int offset = 0;
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open);
                fbuf = new byte[fs.Length];
                fs.Read(fbuf, 0, (int)fs.Length);
                // A flag at length-3, followed by two CRC bytes, means a trailer is already
                // present. The file is then left untouched and the call still reports success. A
                // file shorter than three bytes makes this index throw.
                if (fbuf[fs.Length - 3] == 0xAB)
                    return true;
            }
            finally
            {
                fs.Close();
            }
            // The version is written big-endian into 2 bytes, so it has room for at most four hex
            // digits.
            vals = encoding.Converttoobject(ver);
            encoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref vals, ref pbuf, offset, 2, 0);
            offset += 2;
            vals = encoding.Converttoobject(createdate);
            encoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtDATETIME, ref vals, ref pbuf, offset, 6, 0);
            offset += 6;
            vals = encoding.Converttoobject(value);
            // The marker text gets 23 bytes, cut or zero-padded by DataToBufferAsc.
            encoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtASC, ref vals, ref pbuf, offset, 23, 0);
            offset += 23;
            pbuf[offset] = 0xAB;
            offset++;
            for (int i = 0; i < fbuf.Length; i++)
            {
                CRC16(ref calccrc, fbuf[i]);
            }
            // The CRC covers the original file followed by the first 32 trailer bytes, which is
            // everything except the two slots it is stored in. Check relies on exactly this span.
            for (int i = 0; i < pbuf.Length - 2; i++)
            {
                CRC16(ref calccrc, pbuf[i]);
            }
            pbuf[offset] = encoding.Hi(calccrc);
            offset++;
            pbuf[offset] = encoding.Lo(calccrc);
            offset++;
            try
            {
                // FileMode.Create truncates the file, and the original bytes are written back
                // first, so the result is the old content followed by the trailer.
                fs = new FileStream(fileName, FileMode.Create);
                fs.Write(fbuf, 0, fbuf.Length);
                fs.Write(pbuf, 0, pbuf.Length);
            }
            finally
            {
                fs.Close();
            }
            return true;
        }
        /// <summary>
        /// Returns true when the CRC matches and also when the byte at length-3 is not 0xAB, so
        /// files without a trailer pass. It returns false only for a stamped file whose stored CRC
        /// differs.
        /// </summary>
        public bool Check(string fileName)
        {
            UInt16 calccrc = 0;
            byte[] fbuf = null;
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                int flength = (int)fs.Length;
                fbuf = new byte[flength];
                fs.Read(fbuf, 0, flength);
                // Covers all but the last two bytes, the same span Write fed into its CRC.
                for (int i = 0; i < flength - 2; i++)
                {
                    CRC16(ref calccrc, fbuf[i]);
                }
                if (fbuf[flength - 3] != 0xAB)
                    return true;
                // The stored CRC is big-endian: high byte first, then low byte.
                UInt16 crcv = (UInt16)(fbuf[flength - 2] * 256 + fbuf[flength - 1]);
                if (calccrc == crcv)
                    return true;
            }
            return false;
        }
    }


}

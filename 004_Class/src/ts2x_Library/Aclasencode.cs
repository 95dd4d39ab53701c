/*
 * Converts field values to and from a byte buffer, in the direction chosen by ConvertData. Numbers
 * are written big-endian through a hex string. Text uses the system default code page, padded with
 * zeros. Dates, times and BCD strings are packed by parsing each two-character group as hex, so
 * the decimal digits 23 become the byte 0x23. Reading reverses this: bytes are turned back into
 * hex text, and date parts are then read as decimal. ConvertData casts the boxed value to the type
 * each DataType expects and returns false for any mode and type it does not handle.
 */
using System;

namespace ts2x_Library
{
	class Aclasencode
	{
		/// <summary>
		/// Counts bytes under Encoding.Default, not characters, so a multi-byte code page can give
		/// more than the character count. Null or empty input gives 0.
		/// </summary>
		public int GetStringLength(string val)
		{
			if (string.IsNullOrEmpty(val))
                return 0;
			System.Text.Encoding enc = System.Text.Encoding.Default;
			byte[] data = enc.GetBytes(val);
			return data.Length;
		}
		/// <summary>
		/// Upper byte of the 16-bit value: 0x1234 gives 0x12, and Lo gives 0x34.
		/// </summary>
		public byte Hi(UInt16 val)
		{
			return (byte)((val & 0xff00) >> 8);
		}

		public byte Lo(UInt16 val)
		{
			return (byte)(val & 0xff);
		}

		/// <summary>
		/// Formats value as hex, left-padded to 2*count digits, and parses each pair into one byte,
		/// most significant first. For example, 300 with count 2 becomes "012c", giving 0x01 and
		/// 0x2C. A value that needs more digits keeps only its leading 2*count digits.
		/// </summary>
		private bool DataToBufferBin(Int64 value, ref byte[] Buf, int offset, int count, Int32 iDec)
		{
			string s = null;
            string b = null;
			s = Convert.ToString(value, 16).PadLeft(count * 2, '0');
			for (int i = 0; i < count; i++)
			{
				b = s.Substring(i * 2, 2);
				Buf[offset + i] = (byte)Convert.ToInt16(b, 16);
			}

			return true;
		}

		/// <summary>
		/// Trims the text, encodes it and copies at most count bytes, filling the rest with zeros.
		/// Longer text is cut to count bytes, and null writes all zeros.
		/// </summary>
		private bool DataToBufferAsc(string value, ref byte[] Buf, int offset, int count)
		{
			string s = (value == null )?"":value.Trim();
			System.Text.Encoding enc = System.Text.Encoding.Default;
			byte[] bytebuff = enc.GetBytes(s);
			for (int i = 0; i < count; i++)
			{
				if (i >= bytebuff.Length)
				{
					Buf[offset + i] = 0;
					continue;
				}
				Buf[offset + i] = bytebuff[i];
			}
			return true;
		}

		private bool DataToBufferIP(string value, ref byte[] Buf, int offset, int count)
		{
			string s = value.ToString();
			string[] ipArray;
			char[] tchar = new char[1];
			tchar[0] = '.';
			ipArray = s.Split(tchar);
			for (int i = 0; i < ipArray.Length; i++)
			{
				if (ipArray[i].ToString().Trim() == "")
				{
					continue;
				}
				Buf[offset + i] = Convert.ToByte(ipArray[i], 10);
			}
			return true;
		}

		/// <summary>
		/// Left-pads the digits with '0' to 2*count characters and packs each pair. For example,
		/// "1234" with count 3 becomes "001234", giving 0x00, 0x12 and 0x34.
		/// </summary>
		private bool DataToBufferBcd(string value, ref byte[] Buf, int offset, int count)
		{
			value = value.PadLeft(count *2, '0');
			string s = value;
			string ss = null;
			for (int i = 0; i < count; i++)
			{
				if (i * 2 > value.Length)
					break;
				ss = s.Substring(i * 2, 2);
				Buf[offset + i] = (byte)Convert.ToInt16(ss, 16);
			}
			return true;
		}

		/// <summary>
		/// Leading '0' characters become 'F' before padding, so "012" with count 2 turns into "F12"
		/// and then "0F12", giving 0x0F and 0x12. Zeros added by PadLeft afterwards stay 0.
		/// </summary>
		private bool DataBufferBCDE(string value, ref byte[] Buf, int offset, int count)
		{
			char[] chartmp = value.ToCharArray();
			for (int i = 0; i < chartmp.Length; i++)
			{
				if (chartmp[i] == '0')
					chartmp[i] = 'F';
				else
					break;
			}
			string s = new string(chartmp);
			s = s.PadLeft(count *2, '0');
			string ss = null;
			for (int i = 0; i < count; i++)
			{
				ss = s.Substring(i * 2, 2);
				Buf[i + offset] = (byte)Convert.ToInt16(ss, 16);
			}
			return true;
		}

		private bool DataToBufferDate(DateTime value, ref byte[] Buf, int offset, int count)
		{
			string ss = null;
			// The six-character yyMMdd text holds three bytes, so count must be at most 3. Day 25,
			// for example, becomes byte 0x25.
			string s = value.ToString ("yyMMdd");
			for (int i = 0; i < count; i++)
			{
				ss = s.Substring(i * 2, 2);
				Buf[offset + i] = (byte)Convert.ToInt16(ss, 16);
			}
			return true;
		}

		private bool DataToBufferTime(DateTime value, ref byte[] Buf, int offset, int count)
		{
			string ss = null;
			// HHmm gives two bytes at most, for example hour 14 becomes 0x14.
			string s = value.ToString ("HHmm");
			for (int i = 0; i < count; i++)
			{
				ss = s.Substring(i * 2, 2);
				Buf[offset + i] = (byte)Convert.ToInt16(ss, 16);
			}
			return true;
		}

		private bool DataToBufferDateTime(DateTime value, ref byte[] Buf, int offset, int count)
		{		
			string ss = null ;
			// Twelve digits, so up to six bytes: year, month, day, hour, minute, second.
			string s = value.ToString("yyMMddHHmmss");
			for (int i = 0; i < count; i++)
			{
				ss = s.Substring(i * 2, 2);
				Buf[offset + i] = (byte)Convert.ToInt16(ss, 16);
			}
			return true;
		}

		private bool DataToBufferDateTimeSS(string value, ref byte[] Buf, int offset, int count)
		{
			string ss = null ;
			// The string is packed as given, so it must hold at least 2*count hex digits.
			string s = value  ;
			for (int i = 0; i < count; i++)
			{
				ss = s.Substring(i * 2, 2);
				Buf[offset + i] = (byte)Convert.ToInt16(ss, 16);
			}
			return true;
		}

		/// <summary>
		/// Inverse of DataToBufferBin: each byte is appended as two hex digits and the result is
		/// parsed as Int64, so 0x01 and 0x2C give 300.
		/// </summary>
		private bool BufferToDataBin(ref Int64 value, byte[] Buf, int offset, int count, Int32 iDec)
		{
			string s = null;
			for (int i = 0; i < count; i++)
			{
				s += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0');
			}
			value = Convert.ToInt64(s, 16);
			return true;
		}

		/// <summary>
		/// Bytes equal to 0xFF are read as 0. Four octets are always formatted, so count below 4
		/// throws.
		/// </summary>
		private bool BufferToDataIp(ref string value, byte[] Buf, int offset, int count)
		{
			byte[] tbuf = new byte[count];
			Array.Clear(tbuf, 0, count);
			for (int i = 0; i < count; i++)
			{
				if (Buf[offset + i] == 0xff)
				{
					continue;
				}
				tbuf[i] = Buf[offset+i];
			}

			value = (tbuf[0]).ToString() + "."
				+ (tbuf[1]).ToString() + "."
				+ (tbuf[2]).ToString() + "."
				+ (tbuf[3]).ToString() ;
			return true;
		}

		/// <summary>
		/// Bytes equal to 0xFF become 0 before decoding. ConvertData then turns the resulting NULs
		/// into spaces and trims them, so both kinds of padding disappear.
		/// </summary>
		private bool BufferToDataAsc(ref string value, byte[] Buf, int offset, int count)
		{
			byte[] tbuf = new byte[count];
			Array.Clear(tbuf, 0, count);
			for (int i = 0; i < count; i++)
			{
				if (Buf[offset + i] == 0xff)
				{
					continue;
				}
				tbuf[i] =  Buf[offset + i];
			}
			value = System.Text.Encoding.Default.GetString(tbuf, 0 , count);
			return true;
		}

		/// <summary>
		/// Each byte becomes two hex digits with leading zeros kept: 0x00 and 0x12 give "0012".
		/// </summary>
		private bool BufferToDataBcd(ref string value, byte[] Buf, int offset, int count)
		{
			string s = null;
			for (int i = 0; i < count; i++)
			{
				s += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0');
			}
			value = s;
			return true;
		}

		/// <summary>
		/// Leading '0' digits become spaces and are trimmed, so 0x00 and 0x12 give "12".
		/// </summary>
		private bool BufferToDataBcde(ref string value, byte[] Buf, int offset, int count)
		{
			string s = null;
			for(int i = 0; i < count; i++)
			{
				s += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0');
			}

			char[] chartmp =s.ToCharArray();
			for (int i = 0; i < chartmp.Length; i++)
			{
				if (chartmp[i] == '0')
					chartmp[i] = ' ';
				else
					break;
			}
			s = new string(chartmp);
			value = s.Trim();
			return true;
		}

		private bool BufferToDataDate(ref DateTime value, byte[] Buf, int offset, int count)
		{
			// The hex text of each byte is parsed as decimal, which undoes the packing: 0x25 gives
			// "25", which gives 25. The year is offset by 2000.
			string year = Convert.ToString(Buf[offset ], 16); 
			string month = Convert.ToString(Buf[offset + 1], 16);
			string day = Convert.ToString(Buf[offset +2], 16);
			value = new DateTime(Convert.ToInt32(year, 10) + 2000, Convert.ToInt32(month, 10), Convert.ToInt32(day, 10));
			return true;
		}

		private bool DataBufferTime(ref DateTime value, byte[] Buf, int offset, int count)
		{
			string hour = Convert.ToString(Buf[offset ], 16);
			string min =  Convert.ToString(Buf[offset +1], 16);
			// Takes the date from the current clock and only the hour and minute from the buffer;
			// seconds are 0.
			value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,Convert.ToInt32( hour, 10), Convert.ToInt32(min, 10), 0);
			return true;
		}

		private bool DataBufferDateTime(ref DateTime value, byte[] Buf, int offset, int count)
		{
			string year = Convert.ToString(Buf[offset ], 16); 
			string month = Convert.ToString(Buf[offset + 1], 16);
			string day = Convert.ToString(Buf[offset + 2], 16);
			string hour = Convert.ToString(Buf[offset +3], 16);
			string min =  Convert.ToString(Buf[offset +4], 16);

			// Reads five bytes; seconds are set to 0.
			value = new DateTime(Convert.ToInt32(year, 10) + 2000, Convert.ToInt32(month, 10), Convert.ToInt32(day, 10), Convert.ToInt32(hour, 10), Convert.ToInt32(min, 10), 0);	
			return true;
		}

		private bool DataBufferDateTimeSS(ref DateTime value, byte[] Buf, int offset, int count)
		{
			string year = Convert.ToString(Buf[offset  ], 16); 
			string month = Convert.ToString(Buf[offset  + 1], 16);
			string day = Convert.ToString(Buf[offset  + 2], 16);
			string hour = Convert.ToString(Buf[offset  +3], 16);
			string min =  Convert.ToString(Buf[offset  +4], 16);
			string sec =  Convert.ToString(Buf[offset  +5], 16);
			// Reads six bytes, including seconds.
			value = new DateTime(Convert.ToInt32(year, 10) + 2000, Convert.ToInt32(month, 10), Convert.ToInt32(day, 10), Convert.ToInt32(hour, 10), Convert.ToInt32(min, 10), Convert.ToInt32(sec, 10));	
			return true;
		}

		public Object Converttoobject(object e)
		{
			return e;
		}

		/// <summary>
		/// mode picks the direction and dtype the byte format. value is the boxed field, read when
		/// writing and replaced when reading. offset and count locate the bytes in buf, and idec is
		/// the number of decimal places for numeric types.
		/// </summary>
		public bool ConvertData(ConvertType mode, DataType dtype, ref object value, ref byte[] buf, int offset, int count, int idec)
		{
			switch (mode)
			{
				case ConvertType.CTBUFFERTODATA:
				{
					switch (dtype)
					{
						case DataType.dtIP:
						{
							string tmp = null;
							if (BufferToDataIp(ref tmp, buf, offset, count))
							{
								// NULs are turned into spaces and trimmed, so zero padding from
								// the buffer does not reach the caller.
								value = tmp.Replace("\0", " ").Trim();
								return true;
							}
						} break;
						case DataType.dtASC:
						{ 
							string tmp = null;
							if (BufferToDataAsc(ref tmp , buf, offset, count))
							{ 
								value = tmp.Replace("\0", " ").Trim();
								return true;
							}
						} break;
						case DataType.dtBCD:
						{
							string tmp = null;
							if (BufferToDataBcd(ref tmp, buf, offset, count))
							{
								value = tmp ;
								return true;
							}
						} break;
						case DataType.dtBCDE:
						{
							string tmp = null;
							if (BufferToDataBcde(ref tmp, buf, offset, count))
 							{
								value = tmp ;
								return true;
							}
						} break;
						case DataType.dtDOUBLE:
						{
							Int64 tmp = 0;
							if (BufferToDataBin(ref tmp, buf, offset, count, idec))
							{
								// dtDOUBLE always scales: 1234 with idec 2 gives 12.34 as a
								// double.
								value = tmp / Math.Pow(10, idec);
								return true;
							}
						} break;
						case DataType.dtBIN:
						{
							Int64 tmp = 0;
							if (BufferToDataBin(ref tmp, buf, offset, count, idec))
							{
								// With idec 0 the result stays an Int64 rather than a double.
								if (idec > 0 )
								{
									value = tmp / Math.Pow(10, idec);
								}
								else
								{
									value =tmp;
								}
								return true;
							}
						} break;
						case DataType.dtDATE:
						{
							// This placeholder is overwritten whenever the helper succeeds.
							DateTime tmp = new DateTime(2000, 12, 30);
							if (BufferToDataDate(ref tmp, buf, offset, count))
							{
								value = tmp ;
								return true;
							}
						} break;
						case DataType.dtDATETIME:
						{
							DateTime tmp = new DateTime(2000, 12, 30);
							if (DataBufferDateTime(ref tmp, buf, offset, count))
							{
								value = tmp ;
								return true;
							}

						} break;
						case DataType.dtTIME:
						{
							DateTime tmp = new DateTime(2000, 12, 30);
							if (DataBufferTime(ref tmp, buf, offset, count))
							{
								value = tmp ;
								return true;
							}
						} break;
						case DataType.dtDATETIMESS:
						{
							DateTime tmp = new DateTime(2000, 12, 30);
							if (DataBufferDateTimeSS(ref tmp, buf, offset, count))
							{
								value = tmp ;
								return true;
							}
						} break;
						default:
							break;
					}
				} break;
				case ConvertType.ctDATATOBUFFER:
				{ 
					switch (dtype)
					{
						case DataType.dtIP:
						{
							return DataToBufferIP((string)value, ref buf, offset, count);
						} 
						case DataType.dtASC:
						{
							return DataToBufferAsc((string)value, ref buf, offset, count);
						} 
						case DataType.dtBCD:
						{
							return DataToBufferBcd((string)value, ref buf, offset, count);
						} 
						case DataType.dtBCDE:
						{
							return DataBufferBCDE((string)value, ref buf, offset, count);
						} 
						case DataType.dtBIN:
						{
							string tmp = Math.Floor(Convert.ToDouble(value) * Math.Pow(10, Convert.ToDouble(idec))).ToString();
							return DataToBufferBin(Convert.ToInt64(tmp, 10), ref buf, offset, count, idec);
						} 
						case DataType.dtDATE:
						{ 
							return DataToBufferDate((DateTime)value,ref buf, offset, count);
						}
						case DataType.dtDATETIME:
						{
							return DataToBufferDateTime((DateTime)value, ref buf, offset, count);
						} 
						case DataType.dtDATETIMESS:
						{
							// Unlike the other date types, writing here takes a string, while
							// reading yields a DateTime.
							return DataToBufferDateTimeSS((string)value, ref buf, offset, count);
						} 
						case DataType.dtTIME:
						{
							return DataToBufferTime((DateTime)value, ref buf, offset, count);
						} 
						default:
							break;
					}
				} break;
				default:
					break;
			}
			return false;
		}
	}
}

  /*
   * Holds one label element whose type, property and text value are fixed at construction. Execute
   * writes it as a record: type byte, property byte, two length bytes, four untouched bytes, then
   * the text from offset 8.
   */
  using System;

  namespace ts2x_Library
  {

      public class labelitem
      {
          Aclasencode aclasencodeing = new Aclasencode();
          private int ElementType = 0;
          public int Type { get { return ElementType; } }
          private int Property = 0;
          public int Pty { get { return Property; } }
          private string value = "";
          public string Value { get { return value; } }
          public labelitem(int eletype, int prt, string txt)
          {
              ElementType = eletype;
              Property = prt;
              value = txt;
          }
          public int Execute(ref byte[] buffer)
          {
              int i;
              i = 0;
              int len;
              len = (ushort)aclasencodeing.GetStringLength(Value);
              buffer[i] = (byte)ElementType; i++;
              buffer[i] = aclasencodeing.Lo((ushort)Property); i++;
              buffer[i] = aclasencodeing.Hi((ushort)len); i++;
              buffer[i] = aclasencodeing.Lo((ushort)len); i++;
              // Bytes 4–7 are skipped, not written; labelitems clears its buffer first, so they
              // come out as zero. The method returns 8 plus the text length, for example 13 for a
              // 5-byte text.
              i += 4;
              object tmp = Value;
              aclasencodeing.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtASC, ref tmp, ref buffer, i, (ushort)len, 0);
              i += len;
              return i;
          }
      }
  }

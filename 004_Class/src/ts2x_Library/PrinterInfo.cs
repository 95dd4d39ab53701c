  /*
   * Decodes a printer record: byte 0 is the label number, and bytes 1–6 are a date that
   * Aclasencode converts into StartDate.
   */
  using System;

  namespace ts2x_Library
  {
      class PrinterInfo
      {
          int lsb;//标签号
          /// <summary>
          /// 标签号
          /// </summary>
          public int Lsb
          {
              get { return lsb; }
              set { lsb = value; }
          }
          DateTime startdate;
          /// <summary>
          /// 设置日期
          /// </summary>
          public DateTime StartDate
          {
              get { return startdate; }
              set { startdate = value; }
          }

          Aclasencode encoding = new Aclasencode();
          public void Execute(byte[] buffer)
          {
              lsb = buffer[0];
              // The current StartDate seeds the conversion, and the cast after it needs the
              // converter to leave a boxed DateTime, otherwise InvalidCastException is thrown.
              Object datetime = encoding.Converttoobject(startdate);
              encoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtDATE, ref datetime, ref buffer, 1, 6, 0);
              startdate = (DateTime)datetime;
          }
      }
  }

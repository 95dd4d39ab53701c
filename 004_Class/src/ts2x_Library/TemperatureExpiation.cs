  /*
   * Holds temperature-compensation learning data decoded from a received frame. Execute reads the
   * function flag and learn count from bytes 0 and 1 and skips six bytes. It then fills every pot
   * entry with an 8-byte record through Aclasencode.
   */
  using System;

  namespace ts2x_Library
  {
      /// <summary>
      /// 温度补偿算法
      /// </summary>
      public class TemperatureExpiation
      {
          int tmFunFlag;//功能标志
          int LearnNum;//学习点数

          public int LearnNum1
          {
              get { return LearnNum; }
              set { LearnNum = value; }
          }
          /// <summary>
          /// 功能标志
          /// </summary>
          public int TmFunFlag
          {
              get { return tmFunFlag; }
              set { tmFunFlag = value; }
          }
          //温度学习参数
          public TempRLearnStr[] pot = new TempRLearnStr[15];

          Aclasencode encoding = new Aclasencode();
          /// <summary>
          /// 处理官方串口发来的数据
          /// </summary>
          /// <param name="buffer"></param>
          /// <returns></returns>
          public bool Execute(byte[] buffer)
          {
              int position = 0;
              Object obj = null;
              TmFunFlag = buffer[position]; position++;
              LearnNum = buffer[position]; position++;
              position += 6;
              // The loop covers pot.Length records (15 as allocated) regardless of LearnNum, so
              // the frame needs 8 + 15 * 8 = 128 bytes. Record i starts at 8 + 8i. For example,
              // record 2 has TempR at 24–25, Z_Ad at 26–27 and AdRange at 28–31.
              for (int i = 0; i < pot.Length; i++)
              {
                  // Each field's current value seeds the ref object, and the result is read back
                  // with Convert.ToInt32.
                  obj = encoding.Converttoobject(pot[i].TempR);
                  encoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref obj, ref buffer, position, 2, 0);
                  pot[i].TempR = Convert.ToInt32(obj);
                  position += 2;
                  obj = encoding.Converttoobject(pot[i].Z_Ad);
                  encoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref obj, ref buffer, position, 2, 0);
                  pot[i].Z_Ad = Convert.ToInt32(obj);
                  position += 2;
                  obj = encoding.Converttoobject(pot[i].AdRange);
                  encoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref obj, ref buffer, position, 4, 2);
                  pot[i].AdRange = Convert.ToInt32(obj);
                  position += 4;
              }
              return true;
          }
      }
  }

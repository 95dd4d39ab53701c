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
              int pstion = 0;
              Object obj = null;
              TmFunFlag = buffer[pstion]; pstion++;
              LearnNum = buffer[pstion]; pstion++;
              pstion += 6;
              for (int II = 0; II < pot.Length; II++)
              {
                  obj = encoding.Converttoobject(pot[II].TempR);
                  encoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref obj, ref buffer, pstion, 2, 0);
                  pot[II].TempR = Convert.ToInt32(obj);
                  pstion += 2;
                  obj = encoding.Converttoobject(pot[II].Z_Ad);
                  encoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref obj, ref buffer, pstion, 2, 0);
                  pot[II].Z_Ad = Convert.ToInt32(obj);
                  pstion += 2;
                  obj = encoding.Converttoobject(pot[II].AdRange);
                  encoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref obj, ref buffer, pstion, 4, 2);
                  pot[II].AdRange = Convert.ToInt32(obj);
                  pstion += 4;
              }
              return true;
          }
      }
  }

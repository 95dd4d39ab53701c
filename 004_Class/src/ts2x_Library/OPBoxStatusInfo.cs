  /*
   * Stores the OP box status decoded from a 9-byte frame. Execute copies bytes 0–4 straight into
   * the switch, sensor, unit, zero-range and decimal fields. It then reads bytes 5–8 as a binary
   * number through Aclasencode and scales that number into Gravity. The properties expose the same
   * private fields, so a later Execute overwrites anything set through them.
   */
  using System;

  namespace ts2x_Library
  {
      /// <summary>
      /// OP 盒状态信息
      /// </summary>
      public class OPBoxStatusInfo
      {
          int hardSwFlag;//硬件开关位
          int forceFlag; //力传感器信息
          int opRealUnit;//OP 盒实际输出单位
          int rangF; //校零范围正负值
          int precisionF;//小数点位数
          double gravity;//当地重力加速值

          /// <summary>
          /// 硬件开关位
          /// </summary>
          public int HardSwFlag
          {
              get { return hardSwFlag; }
              set { hardSwFlag = value; }
          }
          /// <summary>
          /// 力传感器信息
          /// </summary>
          public int ForceFlag
          {
              get { return forceFlag; }
              set { forceFlag = value; }
          }
          /// <summary>
          /// OP 盒实际输出单位
          /// </summary>
          public int OpRealUnit
          {
              get { return opRealUnit; }
              set { opRealUnit = value; }
          }
          /// <summary>
          /// 校零范围正负值
          /// </summary>
          public int RangF
          {
              get { return rangF; }
              set { rangF = value; }
          }
          /// <summary>
          /// 小数点位数
          /// </summary>
          public int PrecisionF
          {
              get { return precisionF; }
              set { precisionF = value; }
          }
          /// <summary>
          /// 当地重力加速值
          /// </summary>
          public double Gravity
          {
              get { return gravity; }
              set { gravity = value; }
          }

          Aclasencode encoding = new Aclasencode();

          /// <summary>
          /// 处理官方串口发来的数据
          /// </summary>
          /// <param name="buffer"></param>
          /// <returns></returns>
          public bool Execute(byte[] buffer)
          {
              hardSwFlag = buffer[0];
              forceFlag = buffer[1];
              opRealUnit = buffer[2];
              rangF = buffer[3];
              precisionF = buffer[4];
              int ia = 0;
              // An int 0 seeds the ref object so the converter receives an integer target, and the
              // result is read back with Convert.ToInt32.
              Object wt = encoding.Converttoobject(ia); //串口接收到的当前称重数据
              encoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref wt, ref buffer, 5, 4, 0);
              // The raw integer is in millionths: for example, 9794000 becomes 9.794. The
              // 1000000.0 divisor keeps the arithmetic floating-point; an integer divisor would
              // drop the fraction.
              this.gravity = Convert.ToInt32(wt) / 1000000.0;
              // Returns true on every completed call; a buffer shorter than 9 bytes throws
              // instead.
              return true;
          }
          /// <summary>
          /// 构造函数
          /// </summary>
          public OPBoxStatusInfo()
          {
          }
      }
  }

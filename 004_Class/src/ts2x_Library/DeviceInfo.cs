  /*
   * Holds the scale's identity and display settings and fills them from a received byte frame.
   * Execute walks one cursor through the frame from offset 6. A 4-byte binary id, a 16-byte ASCII
   * name and a 2-byte BCD software version go through the Aclasencode converter, and the remaining
   * settings are copied from single bytes. The fields keep their initializer values until Execute
   * runs, and each call overwrites them in place.
   */
  namespace ts2x_Library
  {
      /// <summary>
      /// 电子秤设备信息
      /// </summary>
      public class DeviceInfo
      {
          public string Id = "0";
          public string Name = "";
          public string SoftVer = "";
          public int Country = 0;
          public string Ip = "192.168.1.87";
          public int UnitPriceDot = 2;  //单价小数位
          public int AmtDot = 2;       //金额小数位
          public int NumDot = 3;        //数量小数位
          public int DisConDot = 2;     //折扣小数点
          public int KeyType = 0;           //键盘类型
          public int SdCard = 0;        //SD卡格式：0=不是打印单格式,1=打印单格式
          public int LcdType = 0;       //Lcd 显示区域：0=仅重量显示,1=金额,2=价格,3=重量标签,4=重量+金额,5=重量+价格
          public int LcdMode = 0;        //Lcd背光模式：0=常开，1=约30秒开,2=常关
          Aclasencode aclasencoding = new Aclasencode();

          private string opBoxVer = "";//OP 盒版本

          /// <summary>
          /// OP 盒版本
          /// </summary>
          public string OpBoxVer
          {
              get { return opBoxVer; }
              set { opBoxVer = value; }
          }
          /// <summary>
          /// 处理官方串口发来的数据
          /// </summary>
          /// <param name="buffer"></param>
          /// <returns></returns>
          public bool Execute(byte[] buffer)
          {
              // Offsets traced from here: id 6–9, name 10–25, version 26–27, Country 28, four
              // skipped bytes 29–32, then UnitPriceDot 33 through LcdMode 40. The frame must
              // therefore hold at least 41 bytes, or the direct indexing throws
              // IndexOutOfRangeException.
              int position = 6;

              object pid = null;
              // The current value seeds the ref object, and whatever object ConvertData leaves
              // there is turned into text with ToString.
              pid = Id; ;
              aclasencoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref pid, ref buffer, position, 4, 0);
              this.Id = pid.ToString();
              position = position + 4;

              //设备名
              object name = null;
              name = Name;
              aclasencoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtASC, ref name, ref buffer, position, 16, 0);
              this.Name = name.ToString();
              position = position + 16;

              // 软件版本
              object softver = null;
              softver = SoftVer;
              aclasencoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBCD, ref softver, ref buffer, position, 2, 0);
              this.SoftVer = softver.ToString();
              position = position + 2;

              this.Country = buffer[position]; position++;//国家(0：中文)//Country
              // Bytes 29–32 are stepped over without being stored.
              position += 4;


              this.UnitPriceDot = buffer[position]; position++;//单价小数点位数//Price_Dish

              this.AmtDot = buffer[position]; position++;//金额小数点位数//Amt_Dish

              this.NumDot = buffer[position]; position++;//重量显示小数点位数//Num_Dish

              this.DisConDot = buffer[position]; position++;//折扣显示小数点//

              this.KeyType = buffer[position]; position++;//键盘类型(0：14键盘)//M_Keyboard 保留字节

              this.SdCard = buffer[position]; position++;// SD 卡格式：0=不是打印单格式,1=打印单格式(校验模块:0x81)

              this.LcdType = buffer[position]; position++;// Lcd显示区域：0=仅重量显示,1=金额,2=价格,3=重量标签,4=重量+金额,5=重量+价格

              this.LcdMode = buffer[position]; position++;// Lcd背光模式：0=常开，1=约30秒开,2=常关(校验模块:0x86)

              // Returns true once the method finishes; a short buffer throws rather than returning
              // false.
              return true;
          }
      }
  }

  /*
   * Parses one weighing frame from the scale into public fields and derives status flags from
   * them. Execute reads four header bytes and a signed 4-byte net weight. Then, depending on Mode,
   * it reads either four 16-bit AD readings or a signed tare and gross weight. IsZero, IsTare,
   * IsFirmWeight and IsCanSale compute their answers from Flag and Mode on every read, so they
   * reflect the most recent Execute.
   */
  using System;

  namespace ts2x_Library
  {
      public class ReceiveData
      {

          Aclasencode Aclasencoding = new Aclasencode();

          public int Mode = 0;
          public byte Flag = 0;   // 启动标志   //置零中 去皮中   正在出票 超量程  不是新的称重数据时 都不可以做任动动作  
          public int Unit;
          public int DecimalDigit = 0;       // 小数点位数
          public double NetWeight = 0;  // 实际称重数据
          public double Tare = 0;     // 皮重
          public double GrossWeight = 0;         // 毛重
          public int OldAd = 0;         // 旧AD值
          public int FiltetAd = 0;       // AD滤波值  最小单位
          public int ZeroAd = 0;        // 校零点AD值
          public int WeightAd = 0;      // 称全量程AD值
          public bool IsZero // 校零中
          {
              get
              {
                  if ((Flag & 0x80) == 0x80) return true;
                  else return false;
              }
          }
          public bool IsTare // 是否去皮状态
          {
              get
              {
                  if (Mode == 0x01 || Mode == 0x02) return true;
                  else return false;
              }
          }
          public bool IsFirmWeight  // 固定重量状态
          {
              get
              {
                  if ((Flag & 0x01) == 0x01) return true;
                  else return false;
              }
          }
          /// <summary>
          /// The form Flag == (Flag | b) is true exactly when bit b is already set, so sale is
          /// refused if any of 0x02, 0x04 or 0x08 is set. For example, Flag 0x05 has 0x04 set and
          /// gives false, while Flag 0x81 gives true.
          /// </summary>
          public bool IsCanSale  //是否允许称重操作
          {
              get
              {
                  if ((Flag == (Flag | 0x02)) ||
                      (Flag == (Flag | 0x04)) ||
                      (Flag == (Flag | 0x08))) return false;
                  else return true;
              }
          }
          /// <summary>
          /// 电子秤返回信息解析
          /// </summary>
          /// <param name="buffer"></param>
          /// <returns></returns>
          public bool Execute(byte[] buffer)
          {
              //概要:0x8C
              //附加码:8Byte
              //len:sizeof(Ts2_WeightStruct)
              int position = 0;
              bool itemp;
              // newBuf refers to the caller's array rather than a copy, so the sign-bit clearing
              // below changes the caller's buffer too.
              byte[] newBuf = buffer;

              Flag = newBuf[position]; position++;  //启动标志
              Mode = newBuf[position]; position++;  //称重模式  正常称重；去皮；置皮
              Unit = newBuf[position]; position++;   //单位
              DecimalDigit = newBuf[position]; position++;  //小数点位数

              //净重
              Object NetWt = null;
              NetWt = NetWeight;
              // Weights are sign-magnitude: the top bit of the first byte marks a negative value.
              // That bit is recorded in itemp and masked off before conversion, and the result is
              // negated afterwards. For example, a first byte of 0x81 is converted as 0x01 and the
              // value is made negative.
              itemp = ((newBuf[position] & 0x80) == 0x80); if (itemp) newBuf[position] &= 0x7f; //采用掩码方式判断最高位是否为1，
              Aclasencoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtDOUBLE, ref NetWt, ref newBuf, position, 4, DecimalDigit);
              // The cast unboxes, so ConvertData must leave a double here or InvalidCastException
              // is thrown.
              NetWeight = (double)NetWt;
              if (itemp) NetWeight = 0 - NetWeight;
              position += 4;

              #region AD值

              // These AD fields and the tare and gross fields are reset on every call. In modes
              // without those sections they therefore read as zero rather than keeping old values.
              OldAd = 0;          //AD采样值(原始值)
              FiltetAd = 0;        //AD采样值(滤波值)
              ZeroAd = 0;          //校零点AD采样值
              WeightAd = 0;        //称重AD采样值

              #endregion

              //皮重  总重量
              Tare = 0;           //皮重
              GrossWeight = 0;      //毛重

              // Any other Mode reads nothing past offset 7, so an 8-byte frame is enough there;
              // modes 0x7f, 0x01 and 0x02 need 16 bytes.
              switch (Mode)
              {
                  // Mode 0x7f carries four big-endian 16-bit AD values at offsets 8–15. For
                  // example, bytes 0x01, 0x2C give 1 * 256 + 44 = 300.
                  case 0x7f:
                      OldAd = newBuf[position] * 256 + newBuf[position + 1];
                      position += 2;
                      FiltetAd = newBuf[position] * 256 + newBuf[position + 1];
                      position += 2;
                      ZeroAd = newBuf[position] * 256 + newBuf[position + 1];
                      position += 2;
                      WeightAd = newBuf[position] * 256 + newBuf[position + 1];
                      position += 2;
                      break;

                  case 0x01:   //去皮 手动去皮
                  case 0x02:   //置皮 自动去皮
                      //皮重
                      itemp = ((newBuf[position] & 0x80) == 0x80); if (itemp) newBuf[position] &= 0x7f;   //采用掩码方式判断最高位是否为1，
                      Object Tatm = Tare;
                      Aclasencoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref Tatm, ref newBuf, position, 4, DecimalDigit);
                      Tare = Convert.ToDouble(Tatm.ToString());
                      if (itemp) Tare = 0 - Tare;
                      position += 4;

                      #region 毛重
                      itemp = ((newBuf[position] & 0x80) == 0x80); if (itemp) newBuf[position] &= 0x7f; ////采用掩码方式判断最高位是否为1，
                      Object WtNew = GrossWeight;
                      Aclasencoding.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref WtNew, ref newBuf, position, 4, DecimalDigit);
                      GrossWeight = Convert.ToDouble(WtNew.ToString());
                      if (itemp) GrossWeight = 0 - GrossWeight;
                      position += 4;
                      #endregion

                      break;
              }

              return true;
          }
      }
  }

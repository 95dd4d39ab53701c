  /*
   * Decodes an 8-byte scale status frame into public flags and values. execute first resets the
   * flags it decodes to their power-on defaults and sets isok only when the first status byte is
   * zero. It then maps each of that byte's eight bits to one flag. Finally it reads the receipt
   * format, the label-file byte, two 16-bit battery readings and a second flag byte. Because of
   * the reset, a bit that is clear in a new frame clears its flag.
   */
  namespace ts2x_Library
  {
      /// <summary>
      /// 电子秤状态
      /// </summary>
      /// 

      public class ScaleInfo
      {
          public bool isbusy = false;
          public bool Ispapertake = true;
          public bool issidecanopy = false;
          public bool isweightoverflow = false;
          public bool isflasherr = false;
          public bool isopboxerr = false;
          public bool issdcarderr = false;
          public bool isok = false;
          public bool islackpaper = false;
          public bool islowvoltage = false;
          public double bat_ad = 0.0;
          public double bat_vol = 0.0;
          public bool ischargeoff = false;
          public bool isbattery_flag = false;
          public ReceiptFormatOption option = ReceiptFormatOption.PAPER_LABEL;//小票格式
          public int labelfileexists = 0;
          public void execute(byte[] buffer)
          {
              byte flag = buffer[0];
              //开机状态
              isbusy = false;
              // Ispapertake is the one inverted flag: it defaults to true, and bit 0x02 clears it.
              Ispapertake = true;
              issidecanopy = false;
              isweightoverflow = false;
              isopboxerr = false;
              issdcarderr = false;
              isok = false;
              islackpaper = false;
              islowvoltage = false;
              ischargeoff = false;  // 出电或者不出电标志
              isbattery_flag = false;//是否在用电池

              // isok needs the whole byte to be zero. For example, 0x41 sets isbusy and
              // islackpaper and leaves isok false.
              if (flag == 0)
              {
                  isok = true;
              }
              // the status bits, then the receipt format, label files and power, which every status carries
              {
                  if ((flag & 0x01) == 0x01)
                  {
                      isbusy = true;
                  }

                  if ((flag & 0x02) == 0x02)
                  {
                      Ispapertake = false;
                  }

                  if ((flag & 0x04) == 0x04)
                  {
                      issidecanopy = true;
                  }

                  if ((flag & 0x08) == 0x08)
                  {
                      isweightoverflow = true;
                  }
                  if ((flag & 0x10) == 0x10)
                  {
                      isopboxerr = true;
                  }

                  if ((flag & 0x20) == 0x20)
                  {
                      issdcarderr = true;
                  }

                  if ((flag & 0x40) == 0x40)
                  {
                      islackpaper = true;
                  }
                  if ((flag & 0x80) == 0x80)
                  {
                      islowvoltage = true;
                  }

                  // Uses the same code table as ReceiptFormat.execute. An unmapped code leaves
                  // option at its previous value, because option is not reset above.
                  switch (buffer[1])
                  {
                      case 0:
                          option = ReceiptFormatOption.PAPER_LABEL;
                          break;
                      case 1:
                          option = ReceiptFormatOption.PAPER_SERIES;
                          break;
                      case 2:
                          option = ReceiptFormatOption.PAPER_NO_CALLBACK;
                          break;
                      case 3:
                          option = ReceiptFormatOption.PAPER_NO_BASE;
                          break;
                      case 4:
                          option = ReceiptFormatOption.PAPER_SERIES_LABLE;
                          break;
                      case 5:
                          option = ReceiptFormatOption.PAPER_NO_BASE_SERIES;
                          break;
                      case 254:
                          option = ReceiptFormatOption.PAPER_UNKNOWN_PRINTER;
                          break;
                      case 255:
                          option = ReceiptFormatOption.PAPER_NO_PRINTER;
                          break;
                  }
                  labelfileexists = buffer[2];

                  // Big-endian 16-bit readings stored as raw counts with no scaling. For example,
                  // bytes 0x0F, 0xA0 give 15 * 256 + 160 = 4000 for bat_vol.
                  bat_ad = buffer[3] * 256 + buffer[4];

                  bat_vol = buffer[5] * 256 + buffer[6];
                  // The status byte variable is reused for the second flag byte at offset 7. This
                  // is the last byte read, so the frame must have at least 8 bytes.
                  flag = buffer[7];

                  if ((flag & 0x01) == 0x01)
                  {
                      ischargeoff = true;
                  }

                  if ((flag & 0x02) == 0x02)
                  {
                      isbattery_flag = true;
                  }
              }

          }



      }
  }

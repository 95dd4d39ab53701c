  /*
   * Translates the first byte of a received frame into a ReceiptFormatOption, which callers read
   * through the read-only Option property. It uses the same code table as the receipt-format byte
   * in ScaleInfo.execute.
   */
  namespace ts2x_Library
  {
      /// <summary>
      /// 小票格式
      /// </summary>
      class ReceiptFormat
      {
          ReceiptFormatOption option = ReceiptFormatOption.PAPER_LABEL;//小票格式

          /// <summary>
          /// 小票格式
          /// </summary>
          public ReceiptFormatOption Option
          {
              get { return option; }
          }
          /// <summary>
          /// 处理数据
          /// </summary>
          /// <param name="buffer"></param>
          /// <returns></returns>
          public bool execute(byte[] buffer)
          {
              // Only codes 0–5, 254 and 255 are mapped. Any other value matches no case, so Option
              // keeps its previous value, which is PAPER_LABEL on a fresh instance. An empty
              // buffer throws IndexOutOfRangeException.
              switch (buffer[0])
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
              // Returns true even for unmapped codes.
              return true;
          }
      }
  }

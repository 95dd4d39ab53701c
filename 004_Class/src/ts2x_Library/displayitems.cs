  /*
   * Serializes a list of display captions into a byte stream or a file. displayitems collects
   * displayitem entries. Its Execute overloads have each entry write itself into a shared
   * 1024-byte scratch buffer, clear that buffer before every entry, and copy out the returned byte
   * count. X and Y are stored but never written.
   */
  using System;
  using System.IO;
  using System.Collections.Generic;

  namespace ts2x_Library
  {
      class displayitem
      {
          private int id = 0;
          private int x = 0;
          private int y = 0;
          private string caption = "";
          public int X { get { return x; } set { x = value; } }
          public int Y { get { return y; } set { y = value; } }
          public int Id { get { return id; } set { id = value; } }
          public string Caption { get { return caption; } set { caption = value; } }
          public int Execute(ref byte[] buffer)
          {
              int i;
              i = 0;
              ushort len;
              // len is one more than the caption length. For example, caption "AB" gives len 3:
              // the first byte at offset 0, the id byte at 1, and the caption field at 2–4. i then
              // becomes 5 and the method returns 4, so callers copy bytes 0–3.
              len = (ushort)(this.Caption.Length + 1);
              buffer[i] = aclasencodeing.Lo(len);
              i++;
              buffer[i] = aclasencodeing.Lo((ushort)id);
              i++;
              object tmp = Caption;
              aclasencodeing.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtASC, ref tmp, ref buffer, i, len, 0);
              i += len;

              return i - 1;
          }
          Aclasencode aclasencodeing = new Aclasencode();
      }
      class displayitems : List<displayitem>
      {
          public void AddDisplay(int id, int x, int y, string caption)
          {
              displayitem di = new displayitem();
              di.X = x;
              di.Y = y;
              di.Id = id;
              di.Caption = caption;
              this.Add(di);
          }
          public bool Execute(MemoryStream ms)
          {
              int Length = 1024;
              byte[] buffer = new byte[Length];
              for (int i = 0; i < this.Count; i++)
              {
                  Array.Clear(buffer, 0, Length);
                  int ret = this[i].Execute(ref buffer);
                  ms.Write(buffer, 0, ret);
              }
              return true;
          }

          public bool Execute(string filename)
          {
              // FileMode.Create replaces any existing file, and an empty list still leaves an
              // empty file.
              using (FileStream fs = new FileStream(filename, FileMode.Create))
              {
                  int Length = 1024;
                  byte[] buffer = new byte[Length];
                  for (int i = 0; i < this.Count; i++)
                  {
                      Array.Clear(buffer, 0, Length);
                      int ret = this[i].Execute(ref buffer);
                      fs.Write(buffer, 0, ret);
                  }
              }
              return true;
          }
      }
  }

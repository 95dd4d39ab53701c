  /*
   * Collects labelitem records and writes them one after another to a stream or a newly created
   * file, serializing each into a cleared 1024-byte buffer.
   */
  using System;
  using System.IO;
  using System.Collections.Generic;

  namespace ts2x_Library
  {
      class labelitems : List<labelitem>
      {
          public void AddLabel(int id, string txt, int Pty)
          {
              // The first argument becomes the element type, and the constructor takes property
              // before text, so its argument order differs from AddLabel's own parameters.
              labelitem li = new labelitem(id, Pty, txt);
              this.Add(li);
          }


          public bool Execute(MemoryStream ms)
          {
              int Length = 1024;
              byte[] buffer = new byte[Length];
              for (int i = 0; i < this.Count; i++)
              {
                  // Clearing matters beyond reuse: labelitem.Execute skips bytes 4–7, so without
                  // it they would carry bytes from the previous record.
                  Array.Clear(buffer, 0, Length);
                  int ret = this[i].Execute(ref buffer);
                  ms.Write(buffer, 0, ret);
              }
              return true;
          }

          public bool Execute(string filename)
          {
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

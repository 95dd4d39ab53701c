  /*
   * Builds the path of a named entry beside the running assembly; it only returns the string and
   * creates nothing on disk.
   */
  using System.IO;
  using System.Reflection;
  using System.Windows.Forms;

  namespace ts2x_Library
  {
      class TS2Config
      {
          public static string CreateDir(string name)
          {

              return System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + name;

          }
      }
  }

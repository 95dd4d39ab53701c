using System.IO;

namespace ts2x_Library
{
    class PUBSystem
    {
        /// <summary>
        /// 临时文件的路径: 在系统临时目录下的 folder 目录中 (目录不存在则建立)
        /// </summary>
        public static string Engendertmpfile(string folder, string file)
        {
            string path = Path.Combine(Path.GetTempPath(), folder);
            Directory.CreateDirectory(path);
            return Path.Combine(path, Path.GetFileName(file));
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;

namespace ts2x_Library
{
    /// <summary>
    /// INI 文件读取: [节] 与 键=值, 不分大小写, ';' 开头为注释
    /// </summary>
    public class ceIniFiles
    {
        private Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public ceIniFiles(string filename)
        {
            string section = "";
            foreach (string text in File.ReadAllLines(filename, System.Text.Encoding.Default))
            {
                string line = text.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                }
                else if (line.Length > 0 && !line.StartsWith(";") && line.IndexOf('=') > 0)
                {
                    int i = line.IndexOf('=');
                    values[section + "\n" + line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
        }

        public string ReadString(string section, string key, string defaultvalue)
        {
            string value;
            if (values.TryGetValue(section + "\n" + key, out value)) return value;
            return defaultvalue;
        }

        public int ReadInteger(string section, string key, int defaultvalue)
        {
            int value;
            if (int.TryParse(ReadString(section, key, ""), out value)) return value;
            return defaultvalue;
        }
    }
}

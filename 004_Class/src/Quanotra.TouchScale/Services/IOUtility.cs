using System.IO;

namespace Quanotra.TouchScale.Services
{
    internal class IOUtility
    {
        /// <summary>
        /// the folder of the scale library
        /// </summary>
        public static string ApplicationStartupPath
        {
            get { return Path.GetDirectoryName(typeof(IOUtility).Assembly.Location); }
        }
    }
}

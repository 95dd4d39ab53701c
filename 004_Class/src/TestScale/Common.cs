using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using fm;

namespace Quanotra.TouchScale
{
    /// <summary>
    /// The start and end of the scale library for TestScale: checks Solvelio.TS.dll, opens the scale, closes it.
    /// </summary>
    public static class Common
    {
        public static readonly string applicationStartupPath = Path.GetDirectoryName(typeof(Common).Assembly.Location);

        public static void CheckScaleDllExist(string path)
        {
            if (File.Exists(path)) return;
            MessageBox.Show(path + " does not exist.");
            Environment.Exit(1);
        }

        public static void CheckDllSum()
        {
            if (new fmCheck().Check(Path.Combine(applicationStartupPath, "Solvelio.TS.dll"))) return;
            MessageBox.Show("Solvelio.TS.dll failed its check.");
            Environment.Exit(1);
        }

        public static void OpenScaleDll()
        {
            IScaleFunctions scale = ScaleFunctionsProvider.GetInstance();
            string ip = ConfigurationManager.AppSettings["ScaleIp"];
            if (!string.IsNullOrEmpty(ip)) scale.DeviceInfos.Ip = ip;
            if (!scale.InitialDevice(new Parameters())) MessageBox.Show("The scale is not open.");
        }

        public static void Dispose()
        {
            ScaleFunctionsProvider.GetInstance().Dispose();
        }
    }
}

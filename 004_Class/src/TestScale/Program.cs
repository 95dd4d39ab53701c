/*
 * Starts the test application. It builds the scale library's path under the startup folder, runs
 * the library check, checksum check and open in that order, then shows Form1, and calls
 * Common.Dispose once the main form closes.
 */
using System;
using System.Windows.Forms;
using Quanotra.TouchScale.Forms;
using TestScale.Properties;
using ts2x_Library;
using Quanotra.TouchScale;

namespace TestScale
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MTAThread]
        static void Main()
        {
            String scaleDllPath = Quanotra.TouchScale.Common.applicationStartupPath
                + System.IO.Path.DirectorySeparatorChar + "Solvelio.TS.dll";

            Quanotra.TouchScale.Common.CheckScaleDllExist(scaleDllPath);
            Quanotra.TouchScale.Common.CheckDllSum();
            Quanotra.TouchScale.Common.OpenScaleDll();
            Application.Run(new Form1());
            Quanotra.TouchScale.Common.Dispose();
        }
    }
}

using System;
using System.Windows.Forms;
using Solvelio.TouchScale.BusinessLayer.BasePages;
using Solvelio.TouchScale.Forms;
using Solvelio.TouchScale.Properties;
using Solvelio.TouchScale;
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
                + @"\" + "Solvelio.TS.dll";

            Quanotra.TouchScale.Common.CheckScaleDllExist(scaleDllPath);
            Quanotra.TouchScale.Common.CheckDllSum();
            Quanotra.TouchScale.Common.OpenScaleDll();
            Application.Run(new Form1());
            Quanotra.TouchScale.Common.Dispose();
        }
    }
}

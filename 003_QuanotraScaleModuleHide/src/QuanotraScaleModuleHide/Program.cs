using Quanotra.RenneTor;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace QuanotraScaleModuleHide
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            RenneTor renneTor = new RenneTor();
            renneTor.showHideQuanotraScaleModule(0);

            CloseProcess(Assembly.GetExecutingAssembly().GetName().Name);
        }

        /// <summary>
        /// Closes the process of this program by name.
        /// </summary>
        internal static bool CloseProcess(string sProcess)
        {
            try
            {
                Process[] runningProc = Process.GetProcessesByName(sProcess);
                if (runningProc.Length == 0)
                {
                    runningProc = Process.GetProcessesByName(sProcess + ".dll");
                }
                Array.Sort(runningProc, (a, b) => (a.Id == Process.GetCurrentProcess().Id).CompareTo(b.Id == Process.GetCurrentProcess().Id));

                for (int n = 0; n < runningProc.Length; n++)
                {
                    if (string.Equals(Process.GetCurrentProcess().MainModule.FileName, runningProc[n].MainModule.FileName))
                    { runningProc[n].Kill(); }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.GetBaseException().Message);
                return false;
            }
        }
    }
}

/*
 * Calls the RenneTor driver's showHideQuanotraScaleModule with 1, then ends each running process
 * with this program's name and executable file, itself included.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Quanotra.RenneTor;

namespace QuanotraScaleModuleShow
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            RenneTor scaleDriver = new RenneTor();
            scaleDriver.showHideQuanotraScaleModule(1);
            CloseProcess("QuanotraScaleModuleShow");
        }

        /// <summary>
        /// 关闭与当前程序同一文件的同名进程，出错时返回false
        /// </summary>
        /// <param name="sProcess">进程名称</param>
        /// <returns></returns>
        internal static bool CloseProcess(string sProcess)
        {
            try
            {

                var arrProcess = Process.GetProcessesByName(sProcess);
                if (arrProcess.Length == 0)
                {
                    // If no process matches the bare name, the name with ".dll" appended is tried
                    // instead.
                    arrProcess = Process.GetProcessesByName(sProcess + ".dll");
                }
                // Sorts on whether each process is the current one; false orders before true, so
                // the current process comes last and is killed only after the other matches.
                Array.Sort(arrProcess, (a, b) => (a.Id == Process.GetCurrentProcess().Id).CompareTo(b.Id == Process.GetCurrentProcess().Id));
                for (int i = 0; i < arrProcess.Length; i++)
                {
                    // Only processes started from the same file path are killed; a same-named
                    // program elsewhere keeps running.
                    if (string.Equals(Process.GetCurrentProcess().MainModule.FileName, arrProcess[i].MainModule.FileName))
                    {
                        arrProcess[i].Kill();
                    }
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

using System.Diagnostics;

namespace Quanotra.TouchScale.Services
{
    /// <summary>
    /// Writes to the log of the scale function provider, or to the trace when the application sets none
    /// </summary>
    internal class LogService
    {
        public static void Info(object value)
        {
            if (ScaleOtherFunctionProvider.GetInstance() != null)
            {
                ScaleOtherFunctionProvider.GetInstance().LogServiceInfo(value);
            }
            else
            {
                Trace.WriteLine(value);
            }
        }
    }
}

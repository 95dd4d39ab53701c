/*
 * Carries a battery charge percentage and a battery status code, both assigned only through the
 * constructor.
 */
namespace Quanotra.TouchScale
{
    public class PowerInfo
    {
        public int Percent;
        public int BatteryStatus;

        public PowerInfo(int percent, int batteryStatus)
        {
            this.Percent = percent;
            this.BatteryStatus = batteryStatus;
        }
    }

}

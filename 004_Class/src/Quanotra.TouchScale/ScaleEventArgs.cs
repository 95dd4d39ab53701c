using System;
using ts2x_Library;

namespace Quanotra.TouchScale
{
    public class ScaleDeviceStatusEventArgs : EventArgs
    {
        public DeviceStatusChangeType ChangeType;
        public ScaleInfo ScaleInfo;

        public ScaleDeviceStatusEventArgs(DeviceStatusChangeType changeType, ScaleInfo scaleInfo)
        {
            this.ChangeType = changeType;
            this.ScaleInfo = scaleInfo;
        }
    }

    public class ScaleWeightInfoChangedEventArgs : EventArgs
    {
        public TSWeightInfo WeightInfo;

        public ScaleWeightInfoChangedEventArgs(TSWeightInfo weightInfo)
        {
            this.WeightInfo = weightInfo;
        }
    }

    public class ScaleProcessEventArgs : EventArgs
    {
        public int Max;
        public int Position;

        public ScaleProcessEventArgs(int max, int position)
        {
            this.Max = max;
            this.Position = position;
        }
    }

    public class WeightSteadyPrintEventArgs : EventArgs
    {
        public TSWeightInfo WeightInfo;

        public WeightSteadyPrintEventArgs(TSWeightInfo weightInfo)
        {
            this.WeightInfo = weightInfo;
        }
    }
}

using System;
using Xunit;

namespace Quanotra.Tests.Device
{
    public class ScaleDeviceFixture : IDisposable
    {
        public StandIn Scale = new StandIn("stubs/ScaleDevice/bin/Debug/net10.0/ScaleDevice", "", "listening");

        public void Dispose()
        {
            this.Scale.Dispose();
        }
    }

    [CollectionDefinition("ScaleDevice")]
    public class ScaleDeviceCollection : ICollectionFixture<ScaleDeviceFixture>
    {
    }
}

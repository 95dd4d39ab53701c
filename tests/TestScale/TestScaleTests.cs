using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quanotra.Tests.Device;
using Quanotra.TouchScale;
using TestScale;
using Xunit;

namespace Quanotra.Tests.TestScale
{
    [Collection("ScaleDevice")]
    public class TestScaleTests
    {
        private readonly StandIn scale;

        public TestScaleTests(ScaleDeviceFixture fixture)
        {
            this.scale = fixture.Scale;
        }

        private static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
            }
            Assert.True(condition());
        }

        [Fact]
        public void TheFormShowsTheLiveWeightAndItsButtonsZeroAndTare()
        {
            this.scale.SetWeight(0);
            ScaleFunctionsProvider.GetInstance().DeviceInfos.Ip = "127.0.0.1";
            Common.CheckScaleDllExist(Path.Combine(Common.applicationStartupPath, "Solvelio.TS.dll"));
            Common.CheckDllSum();
            Common.OpenScaleDll();
            Form1 form = new Form1();
            try
            {
                form.Show();
                LegalCertificationPart part = form.Controls.OfType<LegalCertificationPart>().Single();
                Control netWeight = part.GetControls("", "Net Weight")[0];
                Control tareWeight = part.GetControls("", "Tare Weight")[0];
                Button[] buttons = form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().ToArray();
                this.scale.SetWeight(200);
                WaitFor(() => netWeight.Text == "0.200");
                WaitFor(() => part.Controls.Find("lblDateTime", true)[0].Text == DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                buttons.Single(b => b.Text == "Zero").PerformClick();
                WaitFor(() => netWeight.Text == "0.000");
                this.scale.SetWeight(500);
                WaitFor(() => netWeight.Text == "0.300");
                buttons.Single(b => b.Text == "Tare").PerformClick();
                WaitFor(() => netWeight.Text == "0.000" && tareWeight.Text == "0.300");
                Assert.Equal("TestScale - Tare", form.Text);
            }
            finally
            {
                form.Close();
                Common.Dispose();
            }
        }
    }
}

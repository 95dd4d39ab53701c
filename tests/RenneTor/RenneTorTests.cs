using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Quanotra.RenneTor;
using Xunit;

namespace Quanotra.Tests.RenneTor
{
    public class ScaleModuleFixture : IDisposable
    {
        public StandIn Module = new StandIn("stubs/QuanotraScaleModule/bin/Debug/net10.0/QuanotraScaleModule", "", "listening");

        public void Dispose()
        {
            this.Module.Dispose();
        }
    }

    [CollectionDefinition("ScaleModule")]
    public class ScaleModuleCollection : ICollectionFixture<ScaleModuleFixture>
    {
    }

    [Collection("ScaleModule")]
    public class RenneTorTests : IDisposable
    {
        private readonly ScaleModuleFixture fixture;
        private readonly StandIn module;
        private readonly Quanotra.RenneTor.RenneTor driver;

        public RenneTorTests(ScaleModuleFixture fixture)
        {
            this.fixture = fixture;
            this.module = fixture.Module;
            this.driver = Open();
            this.module.SetWeight(0);
            this.driver.setSpecialTare((int)SetSpecialTareModesEnum.SCAL_SST_MANUAL, 0);
            this.driver.zeroScale();
            this.driver.clearInput();
        }

        public void Dispose()
        {
            this.driver.close();
        }

        /// <summary>
        /// Opens a driver; its two endless event threads are background threads, so the test run can end.
        /// </summary>
        private static Quanotra.RenneTor.RenneTor Open()
        {
            Quanotra.RenneTor.RenneTor driver = new Quanotra.RenneTor.RenneTor();
            foreach (string name in new[] { "threadThrowStatusUpdateEvent", "threadThrowErrorEvent" })
            {
                Thread thread = (Thread)typeof(Quanotra.RenneTor.RenneTor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(driver);
                Assert.True(thread.IsBackground);
            }
            driver.open("Scale");
            return driver;
        }

        private int ReadWeight()
        {
            int weight;
            this.driver.readWeight(out weight, 500);
            return weight;
        }

        private static T WaitFor<T>(List<T> events, Predicate<T> match)
        {
            for (int time = 0; time < 5000; time += 50)
            {
                lock (events)
                {
                    int index = events.FindIndex(match);
                    if (index >= 0)
                    {
                        return events[index];
                    }
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("no matching event");
        }

        [Fact]
        public void ReadWeightReturnsTheNetWeightOnThePlatter()
        {
            this.module.SetWeight(1234);
            Assert.Equal(1234, this.ReadWeight());
        }

        [Fact]
        public void CloseRefusesRequestsWithAnErrorEventUntilOpenedAgain()
        {
            this.module.SetWeight(500);
            List<int> errors = new List<int>();
            this.driver.ErrorEvent += (code, extended, locus, response) => { lock (errors) { errors.Add(code); } };
            this.driver.close();
            Assert.Equal(0, this.ReadWeight());
            Assert.Equal(-1, this.driver.TareWeight);
            Assert.Contains(0, errors);
            this.driver.open("Scale");
            Assert.Equal(500, this.ReadWeight());
        }

        [Fact]
        public void OpenFailsWhileTheModuleIsNotRunning()
        {
            this.module.Dispose();
            System.Windows.Forms.Timer closeMessageBox = new System.Windows.Forms.Timer { Interval = 200 };
            closeMessageBox.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList().ForEach(form => form.Close());
            closeMessageBox.Start();
            try
            {
                Assert.ThrowsAny<Exception>(() => this.driver.open("Scale"));
            }
            finally
            {
                closeMessageBox.Dispose();
                this.fixture.Module = new StandIn("stubs/QuanotraScaleModule/bin/Debug/net10.0/QuanotraScaleModule", "", "listening");
            }
        }

        [Fact]
        public void ZeroScaleSetsTheZeroPointAndIsRefusedWithWeightOnThePlatter()
        {
            List<int[]> errors = new List<int[]>();
            this.driver.ErrorEvent += (code, extended, locus, response) => { lock (errors) { errors.Add(new[] { code, extended }); } };
            this.module.SetWeight(120);
            this.driver.zeroScale();
            Assert.Equal(0, this.ReadWeight());
            this.module.SetWeight(2120);
            this.driver.zeroScaleForTLB("");
            Assert.Equal(2000, this.ReadWeight());
            int[] error = WaitFor(errors, e => e[1] == (int)ErrorCodeExtended.ZeroError);
            Assert.Equal((int)ErrorCodes.E_EXTENDED, error[0]);
        }

        [Fact]
        public void SetSpecialTareWeighsManualSetsAndPercentLeavesTheTare()
        {
            this.module.SetWeight(300);
            this.driver.setSpecialTare((int)SetSpecialTareModesEnum.SCAL_SST_WEIGHTED, 0);
            Assert.Equal(300, this.driver.TareWeight);
            Assert.Equal(0, this.ReadWeight());
            this.driver.setSpecialTare((int)SetSpecialTareModesEnum.SCAL_SST_MANUAL, 250);
            Assert.Equal(250, this.driver.TareWeight);
            Assert.Equal(50, this.ReadWeight());
            this.driver.setSpecialTare((int)SetSpecialTareModesEnum.SCAL_SST_PERCENT, 10);
            Assert.Equal(250, this.driver.TareWeight);
        }

        [Fact]
        public void TareWithNoWeightRaisesTheErrorEventOnce()
        {
            List<int[]> errors = new List<int[]>();
            this.driver.ErrorEvent += (code, extended, locus, response) => { lock (errors) { errors.Add(new[] { code, extended }); } };
            this.driver.setSpecialTare((int)SetSpecialTareModesEnum.SCAL_SST_WEIGHTED, 0);
            int[] error = WaitFor(errors, e => e[0] == (int)ErrorCodes.E_EXTENDED);
            Assert.Equal((int)ErrorCodeExtended.WeightIsNotMoreThanZeroError, error[1]);
            Thread.Sleep(400);
            lock (errors)
            {
                Assert.Single(errors);
            }
            Assert.Equal(0, this.driver.TareWeight);
        }

        [Fact]
        public void UnitPriceKeepsItsDecimalsAndGivesTheSalesPricePerKilogram()
        {
            this.module.SetWeight(1500);
            this.driver.UnitPrice = 2.49m;
            Assert.Equal(2.49m, this.driver.UnitPrice);
            Assert.Equal((int)WeightUnitEnum.SCAL_WU_KILOGRAM, this.driver.WeightUnit);
            Assert.Equal(3.74m, this.driver.SalesPrice);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                this.driver.UnitPrice = 3.49m;
                Assert.Equal(3.49m, this.driver.UnitPrice);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void UnitPriceWithWeightUnitPricesTheNetWeightPerPart()
        {
            this.module.SetWeight(700);
            this.driver.setSpecialTare((int)SetSpecialTareModesEnum.SCAL_SST_MANUAL, 200);
            this.driver.setUnitPriceWithWeightUnit(1.99m, (int)WeightUnitEnum.SCAL_WU_GRAM, 100, 1);
            Assert.Equal((int)WeightUnitEnum.SCAL_WU_GRAM, this.driver.WeightUnit);
            Assert.Equal(9.95m, this.driver.SalesPrice);
        }

        [Fact]
        public void PcsPriceWithQtyAndClearInput()
        {
            this.driver.setPCSPriceWithQty(1.25m, 4);
            Assert.Equal((int)WeightUnitEnum.SCAL_WU_PCS, this.driver.WeightUnit);
            Assert.Equal(5.00m, this.driver.SalesPrice);
            this.driver.clearInputTLB("");
            Assert.Equal(0m, this.driver.SalesPrice);
            Assert.Equal(0m, this.driver.UnitPrice);
        }

        [Fact]
        public void DisplayTextAndShowHideReachTheModuleEvenWhenClosed()
        {
            int seen = this.module.Count;
            this.driver.displayText("Apples 1.99");
            this.module.WaitFor("display: Apples 1.99", seen);
            this.driver.closeForTLB("");
            this.driver.showHideQuanotraScaleModule(0);
            this.module.WaitFor("window hidden", seen);
            this.driver.showHideQuanotraScaleModule(1);
            this.module.WaitFor("window shown", seen);
        }

        [Fact]
        public void StatusUpdateEventFollowsThePlatter()
        {
            List<int> statuses = new List<int>();
            StatusUpdateDelegate handler = status => { lock (statuses) { statuses.Add(status); } };
            this.driver.StatusUpdateEvent += handler;
            try
            {
                WaitFor(statuses, s => s == (int)StatusUpdateEnum.SCAL_SUE_WEIGHT_ZERO);
                this.module.SetWeight(800);
                WaitFor(statuses, s => s == (int)StatusUpdateEnum.SCAL_SUE_STABLE_WEIGHT);
                this.module.SetWeight(16000);
                WaitFor(statuses, s => s == (int)StatusUpdateEnum.SCAL_SUE_WEIGHT_OVERWEIGHT);
                this.driver.setSpecialTare((int)SetSpecialTareModesEnum.SCAL_SST_MANUAL, 100);
                this.module.SetWeight(0);
                WaitFor(statuses, s => s == (int)StatusUpdateEnum.SCAL_SUE_WEIGHT_UNDER_ZERO);
            }
            finally
            {
                this.driver.StatusUpdateEvent -= handler;
            }
        }

        private static readonly List<int> pointerStatuses = new List<int>();
        private static readonly List<int> pointerErrors = new List<int>();
        private static readonly StatusUpdateDelegate pointerStatus = status => { lock (pointerStatuses) { pointerStatuses.Add(status); } };
        private static readonly ErrorEventDelegate pointerError = (code, extended, locus, response) => { lock (pointerErrors) { pointerErrors.Add(extended); } };

        [Fact]
        public void EventDelegatesForTLBAreCalledThroughTheirPointers()
        {
            Quanotra.RenneTor.RenneTor tlbDriver = Open();
            tlbDriver.SetStatusUpdateEventDelegateForTLB(Marshal.GetFunctionPointerForDelegate(pointerStatus).ToInt64());
            tlbDriver.SetErrorEventDelegateForTLB(Marshal.GetFunctionPointerForDelegate(pointerError).ToInt64());
            try
            {
                WaitFor(pointerStatuses, s => s == (int)StatusUpdateEnum.SCAL_SUE_WEIGHT_ZERO);
                tlbDriver.setPCSPriceWithQty(1m, 0);
                WaitFor(pointerErrors, e => e == (int)ErrorCodeExtended.InvalidQtyError);
            }
            finally
            {
                tlbDriver.close();
            }
        }
    }
}

using System;
using System.Globalization;
using System.Threading;
using Solvelio.Core;
using Xunit;

namespace Quanotra.Tests.RenneTor
{
    public class CoreTests
    {
        [Fact]
        public void UnboxConvertsByTheDefaultValuesType()
        {
            Assert.Equal(12, UnboxingUtility.Unbox("12.7", 0));
            Assert.Equal(-1, UnboxingUtility.Unbox("abc", -1));
            Assert.Equal(-1, UnboxingUtility.Unbox((object)null, -1));
            Assert.Equal(12.70m, UnboxingUtility.Unbox("12.70", 0m));
            Assert.Equal(0m, UnboxingUtility.Unbox("", 0m));
            Assert.True(UnboxingUtility.Unbox("1", false));
            Assert.False(UnboxingUtility.Unbox("False", true));
            Assert.Equal("7", UnboxingUtility.Unbox(7, "x"));
            Assert.Equal(5, UnboxingUtility.Unbox<int?>(DBNull.Value, 5));
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                int result = 0;
                Assert.Equal(12, UnboxingUtility.Unbox("12.7", 0));
                Assert.False(UnboxingUtility.IsInt(3.25m, ref result));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void NumberChecksAndValueConversion()
        {
            int result = 0;
            Assert.True(UnboxingUtility.IsInt(3.00m, ref result));
            Assert.Equal(3, result);
            Assert.False(UnboxingUtility.IsInt(3.25m, ref result));
            Assert.False(UnboxingUtility.IsInt(1.12345678901m, ref result));
            Assert.False(UnboxingUtility.IsInt("3.5"));
            Assert.True(UnboxingUtility.IsDecimal("3.5"));
            Assert.False(UnboxingUtility.IsBoolean("yes"));
            Assert.True(UnboxingUtility.IsDateTime("2026-12-10"));
            Assert.Equal(0, UnboxingUtility.ConvertValue(typeof(bool), "false"));
            Assert.Equal(1, UnboxingUtility.ConvertValue(typeof(bool), "TRUE"));
            Assert.Equal(DBNull.Value, UnboxingUtility.ConvertValue(typeof(int), "null"));
            Assert.Equal("2026-12-10 08:30:00", UnboxingUtility.ConvertValue(typeof(DateTime), "2026-12-10 08:30"));
        }
    }
}

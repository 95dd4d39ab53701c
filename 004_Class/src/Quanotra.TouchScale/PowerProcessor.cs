/*
 * Turns a measured battery voltage into a remaining-charge percentage using two index-aligned
 * tables: descending voltage breakpoints and the charge consumed in each step. The static
 * constructor swaps in TS5 tables before first use, and ExchangeVolToVal sums the consumed entries
 * up to the matching breakpoint and scales that sum against the table total.
 */
using System;
using Quanotra.TouchScale.Services;

namespace Quanotra.TouchScale
{
    class PowerProcessor
    {
        public static double[] volArray = { 12.8, 12.62, 12.49, 12.44, 12.36,12.29, 12.2, 12.12, 12.05, 11.97, 
                                        11.89, 11.78, 11.69, 11.58, 11.46, 11.29,11.07, 10.92, 10.78};
        public static double[] consumedBatterys = { 0, 9.5, 9, 9, 8.75,8.5, 8.25, 8, 7.75, 7.5,
                                            7.25, 7, 6.5, 6.25, 5.75,5.25, 4.5, 3.5, 1 };

        /// <summary>
        /// Runs once before the class is first used, so the TS5 tables replace the defaults before
        /// any conversion; both replacement arrays keep 19 entries, so the indexes stay paired.
        /// </summary>
        static PowerProcessor()
        {
            if (SystemProperties.TouchScaleDeviceType == TouchScaleDeviceTypes.TS5)
            {
                volArray = new double[] { 13, 12.4, 12.38, 12.34, 12.3, 12.24,
                                        12.19, 12.12, 12.07, 11.99, 11.93, 11.85, 11.77, 11.68, 11.56, 11.45,
                                        11.29,10.95, 10.7};
                consumedBatterys = new double[] { 0, 5.5, 5, 5, 5, 4.5,
                                            4.5, 4.3, 4.1, 4, 4, 3.9, 3.8, 3.5, 3.3, 3,
                                            2.5,  2.1, 1 };
            }
        }

        /// <summary>
        ///  get totalBattery
        /// </summary>
        public static double TotalBattery
        {
            // Sum of every consumed entry; with the default table it is 123.25, the divisor for
            // every percentage.
            get {
                double totalBattery = 0;
                foreach (double item in consumedBatterys)
                {
                    totalBattery += item;
                }
                return totalBattery;
            }
        }

        /// <summary>
        /// exchange Vol to Val
        /// </summary>
        /// <param name="vol">now value</param>
        /// <returns></returns>
        public static double ExchangeVolToVal(double vol)
        {
            double totalBattery = TotalBattery;
            double returnValue = 0;
            // Voltages at or below the lowest breakpoint give 0 and those at or above the highest
            // give 100, so the loop only sees values strictly inside the table.
            if (vol <= volArray[volArray.Length - 1])
            {
                return 0;
            }
            else if (vol >= volArray[0])
            {
                return 100;
            }
            for (int i = 0; i < volArray.Length; i++)
            {
                if ((i + 1) > volArray.Length)
                {
                    break;
                }
                // Relies on volArray descending and finds the first pair of breakpoints that
                // brackets vol.
                if (vol <= volArray[i] && vol >= volArray[i + 1])
                {
                    int labelIndex = i;
                    // A voltage exactly on the lower breakpoint counts that step as consumed too.
                    if (vol == volArray[i + 1])
                    {
                        labelIndex = i + 1;
                    }
                    else
                    {
                        labelIndex = i;
                    }
                    double currentConsumedBattery = 0;
                    for (int m = 0; m <= labelIndex; m++)
                    {
                        currentConsumedBattery += consumedBatterys[m];
                    }
                    // Default-table example: vol 12.5 lies between 12.62 and 12.49, so i is 1 and
                    // consumed is 0 + 9.5; 100 * 9.5 / 123.25 is about 7.7, which rounds to 8 and
                    // gives 92.
                    returnValue = 100 - Math.Round(100 * currentConsumedBattery / TotalBattery, 0);
                    break;
                }
            }
            return returnValue;
        }


    }
}

/*
 * Mutable value type of two ints and a double, copied on assignment.
 */
namespace ts2x_Library
{
    public struct TempRLearnStr
    {
        public int TempR;
        public int Z_Ad;
        public double AdRange;
    }
}

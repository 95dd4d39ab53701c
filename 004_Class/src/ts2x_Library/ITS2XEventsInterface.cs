/*
 * Declares a dispatch-only COM interface with four notifications: an error id with text, progress
 * counts, a set of weight and AD values, and a receipt type. Late-bound callers reach each method
 * by its DispId, so those numbers must stay fixed.
 */
using System;
using System.Runtime.InteropServices;

namespace ts2x_Library
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
    Guid("936DA01F-9ABD-4d9d-80C7-02AF85C822A8") ]
    interface ITS2XEventsInterface
    {
        // **** Event ****
        [DispId(1)]
        void onerror(int Errorid, string txt);
        [DispId(2)]
        void onprogress(int Max, int Position);
        [DispId(3)]
        void onopboxevent(double NetWeight, double Tare, double Grossweight, int Mode, int DecimalDigit, int UnitChar, int OldAd, int FilterAd, int ZeroAd, int WeightAd, int flag);
        [DispId(4)]
        void onreceiptinfo(int type);

    }
}

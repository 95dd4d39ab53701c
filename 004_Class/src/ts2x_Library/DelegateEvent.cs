/*
 * Internal delegate signatures for reporting errors, progress counts and raw byte buffers, each
 * taking the sending object first.
 */
using System;

namespace ts2x_Library
{
    internal delegate void PrintError(Object sender, int Errorid, string txt);

    internal delegate void PrintProgress(Object sender, int Max, int Position);

    internal delegate void PrintOpBoxInfo(Object sender, byte[] buffer);

    internal delegate void PrintReceiptInfo(Object sender, byte[] buffer);

    internal delegate void Programmeevent(Object sender, int max, int value);
}

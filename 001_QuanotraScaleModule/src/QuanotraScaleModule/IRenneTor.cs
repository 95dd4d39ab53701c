/*
 * Declares the scale contract and the vocabulary it uses: two callback delegates, integer enums
 * for error codes, extended errors, special-tare modes, status values and weight units, and the
 * IRenneTor interface. Status and error values cross the delegates and interface members as plain
 * ints, so these enums give those ints their meaning, and RenneTor casts between the two in both
 * directions.
 */
using Quanotra.RenneTor;

namespace Quanotra.RenneTor
{
    /// <summary>
    /// Receives one StatusUpdateEnum value as an int, which RenneTor raises from a background
    /// polling thread.
    /// </summary>
    public delegate void StatusUpdateDelegate(int Status);
    /// <summary>
    /// RenneTor fills ErrorCode and ErrorCodeExtended from the module's reply and passes 0 for both
    /// locus and response.
    /// </summary>
    public delegate void ErrorEventDelegate(int ErrorCode, int ErrorCodeExtended, int ErrorLocus, int ErrorResponse);
    /// <summary>
    /// Names and values match UposExceptionErrorCode for 0 to 13, and only UposExceptionErrorCode
    /// has E_DEPRECATED.
    /// </summary>
    public enum ErrorCodes
    {
        E_CLOSED = 0,
        E_CLAIMED = 1,
        E_NOTCLAIMED = 2,
        E_NOSERVICE = 3,
        E_DISABLED = 4,
        E_ILLEGAL = 5,
        E_NOHARDWARE = 6,
        E_OFFLINE = 7,
        E_NOEXIST = 8,
        E_EXISTS = 9,
        E_FAILURE = 10,
        E_TIMEOUT = 11,
        E_BUSY = 12,
        E_EXTENDED = 13,
    }

    public enum ErrorCodeExtended
    {
        None = 0,
        ZeroError = 1,
        TareError = 2,
        CancelTareError = 3,
        PretareError = 4,
        CancelPretareError = 5,
        WeightNotChanged = 6,
        WeightUnSteadyError = 7,
        WeightIsNotMoreThanZeroError = 8,
        WeightInMinumunValueError = 9,
        InvalidUnitPriceError = 10,
        InvalidQtyError = 11
    }

    /// <summary>
    /// RenneTor.setSpecialTare sends DEFAULT and MANUAL as a pretare carrying the data, sends
    /// WEIGHTED as a plain tare, and ignores PERCENT.
    /// </summary>
    public enum SetSpecialTareModesEnum
    {
        SCAL_SST_DEFAULT = 0,
        SCAL_SST_MANUAL = 1,
        SCAL_SST_PERCENT = 2,
        SCAL_SST_WEIGHTED = 3
    }

    public enum StatusUpdateEnum
    {
        SCAL_SUE_STABLE_WEIGHT = 0,
        ScaleLiveWeight = 1,
        SCAL_SUE_WEIGHT_UNSTABLE = 2,
        SCAL_SUE_WEIGHT_ZERO = 3,
        SCAL_SUE_WEIGHT_OVERWEIGHT = 4,
        SCAL_SUE_WEIGHT_UNDERWEIGHT = 5,
        /// <summary>
        /// RenneTor reports this value when the status request fails or its reply does not parse as
        /// an integer.
        /// </summary>
        SCAL_SUE_NOT_READY = 6,
        SCAL_SUE_WEIGHT_UNDER_ZERO = 7
    }
    public enum WeightUnitEnum
    {
        SCAL_WU_GRAM = 0,
        /// <summary>
        /// RenneTor.WeightUnit falls back to this value when the reply is empty or is not an
        /// integer.
        /// </summary>
        SCAL_WU_KILOGRAM = 1,
        SCAL_WU_OUNCE = 2,
        SCAL_WU_POUND = 3,
        SCAL_WU_PCS=4
    }
    public enum UposExceptionErrorCode
    {
        E_CLOSED = 0,
        E_CLAIMED = 1,
        E_NOTCLAIMED = 2,
        E_NOSERVICE = 3,
        E_DISABLED = 4,
        E_ILLEGAL = 5,
        E_NOHARDWARE = 6,
        E_OFFLINE = 7,
        E_NOEXIST = 8,
        E_EXISTS = 9,
        E_FAILURE = 10,
        E_TIMEOUT = 11,
        E_BUSY = 12,
        E_EXTENDED = 13,
        E_DEPRECATED = 14,
    }


    public interface IRenneTor
    {
        #region IAsyncAble

        /// <summary>
        /// RenneTor ignores the string argument, and the ForTLB variants simply forward to the
        /// argument-free calls.
        /// </summary>
        void closeForTLB(string input);



        void setSpecialTare(int mode, int data);



        void zeroScale();

        void zeroScaleForTLB(string input);
        /// <summary>
        /// timeout goes to the HTTP request in milliseconds, and weightData is 0 when the request
        /// fails.
        /// </summary>
        void readWeight(out int weightData, int timeout);

        #endregion

        #region UnitPrice
        int WeightUnit { get; }
        decimal UnitPrice { get; set; }
        void setUnitPriceWithWeightUnit(decimal unitPrice, int weightUnit, int weightNumerator, int weightDenominator);
        #endregion

        #region DataField   

        void clearInput();

        void clearInputTLB(string input);

        int TareWeight { get; }

        decimal SalesPrice { get; }
        #endregion

        #region Events
        event StatusUpdateDelegate StatusUpdateEvent;
        event ErrorEventDelegate ErrorEvent;
        /// <summary>
        /// ptr is a native function pointer that RenneTor wraps as a delegate and adds to the
        /// matching event, so repeated calls add more handlers.
        /// </summary>
        void SetStatusUpdateEventDelegateForTLB(long ptr);
        void SetErrorEventDelegateForTLB(long ptr);

        void displayText(string data);

        void setPCSPriceWithQty(decimal price, int qty);

        void showHideQuanotraScaleModule(int flag);
        #endregion
    }
}

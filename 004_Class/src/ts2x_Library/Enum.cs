namespace ts2x_Library
{
    /// <summary>
    /// poScale is 0, so an unset field of this type defaults to it.
    /// </summary>
    public enum ProtocolOption { poScale, poOpBox}
 
    public enum communicationOption { cmUDP, cmCOM, cmDownload, cmUpload }

    public enum ReceiptFormatOption
    {
        /// <summary>
        /// PAPER_LABEL = 0,
        /// </summary>
        PAPER_LABEL = 0,
        /// <summary>
        /// PAPER_SERIES = 1,
        /// </summary>
        PAPER_SERIES = 1,
        /// <summary>
        /// PAPER_NO_CALLBACK = 2,
        /// </summary>
        PAPER_NO_CALLBACK = 2,
        /// <summary>
        /// PAPER_NO_BASE = 3,
        /// </summary>
        PAPER_NO_BASE = 3,
        /// <summary>
        /// PAPER_SERIES_LABLE = 4,
        /// </summary>
        PAPER_SERIES_LABLE = 4,
        /// <summary>
        /// PAPER_NO_BASE_SERIES = 5,
        /// </summary>
        PAPER_NO_BASE_SERIES = 5,
        /// <summary>
        /// Every value fits in one byte. 6 through 253 have no name, so casting a raw byte may give
        /// an unnamed value.
        /// </summary>
        PAPER_UNKNOWN_PRINTER = 254,
        PAPER_NO_PRINTER = 255
    }
}

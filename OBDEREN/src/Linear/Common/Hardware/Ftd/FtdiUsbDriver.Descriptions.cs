namespace Linear.Common.Hardware.Ftd
{
    partial class FtdiUsbDriver
    {
        /// <summary>
        /// USB description of a dongle whose FTDI part has not been programmed yet (the name
        /// USBDevice opens it by).
        /// </summary>
        internal const string DC590Unprogrammed = "QuickView Tiny";
    }
}

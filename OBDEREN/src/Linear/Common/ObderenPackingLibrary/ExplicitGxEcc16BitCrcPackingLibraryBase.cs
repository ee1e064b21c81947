/*
 * Sets an explicitly built GxEcc packing library to use one CRC16 over the whole image instead of
 * a PEC per page, with the image padded to 212 bytes.
 */
namespace Linear.Common.ObderenPackingLibrary
{
    public abstract class ExplicitGxEcc16BitCrcPackingLibraryBase : ExplicitGxEccPackingLibraryBase
    {
        public ExplicitGxEcc16BitCrcPackingLibraryBase(int nPages, ushort packingCode, bool justInit, byte privateInit)
            : base(nPages, packingCode, justInit, privateInit)
        {
        }

        protected override bool crcPerPage
        {
            get { return false; }
        }

        protected override int NUM_PADDED_BYTES
        {
            get { return 212; }
        }
    }
}

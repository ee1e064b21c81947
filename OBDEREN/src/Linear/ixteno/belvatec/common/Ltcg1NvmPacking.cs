using Linear.common.mh;
using Linear.common.mh.Core.Database;
using Linear.ixteno.belvatec.gui;
using Linear.common.mh.Platform;
using Linear.ixteno.belvatec.Data;


namespace Linear.ixteno.belvatec.common
{
    /// <summary>
    /// Packs and unpacks non-volatile memory data for the Belvatec controller family and reports its
    /// silicon revision.
    /// </summary>
    class Ltcg1NvmPacking : Ltcg1NvmPackingBase
    {
        public override string SiliconRevision
        {
            get
            {
                return null;
            }
        }

        public override void DataLoaded()
        {


        }

    }
}

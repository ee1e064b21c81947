/*
 * Hands out property bags per page, keyed by page reference, on top of an IProjectConfigState
 * taken from ObjectFactory in the constructor. The registry holds no bags itself and checks
 * HasBagFor before each AddNew, RemoveBag or GetBag call. As a result, GetPageBag and GetChipBag
 * create a bag on the first request, and Remove does nothing for a page without one. GetChipInfo
 * only reads and falls back to the default chip info from the application preferences.
 */
using Linear.Common;
using Linear.Common.Interfaces;

using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;

namespace PRINOMEX.PropertyStuff {
    public class PagePropertyRegistry : IPagePropertyRegistry {
 
    #region Member Vars
        /// <summary>
        /// Set once in the constructor; every method reads and writes bags only through it.
        /// </summary>
        IProjectConfigState mProjectConfigState;
    #endregion Member Vars

    #region Public Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Remove(IPageRef pageRef) {

            // Guarded so that RemoveBag is called only for a page that has a bag; for any other
            // page, Remove does nothing.
            if (mProjectConfigState.HasBagFor(pageRef)) {
                mProjectConfigState.RemoveBag(pageRef);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PagePropertyBag GetPageBag(IPageRef pageRef) {

            // Get-or-create: the first request for a page adds a new bag, and later requests
            // return that stored bag.
            if (!mProjectConfigState.HasBagFor(pageRef)) {
                mProjectConfigState.AddNew(pageRef);
            }

            return mProjectConfigState.GetBag(pageRef);

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public IChipInfo GetChipInfo(IPageRef page) {
            if (mProjectConfigState.HasBagFor(page)) {
                return mProjectConfigState.GetBag(page).ChipInfo;
            }
            // No bag is created on this path, so asking for chip info never adds pages to the
            // project state.
            return AppPreferences.Instance.DefaultChipInfo; // return the defaultChipInfo
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PagePropertyBag GetChipBag(IChip chip) {

            // A chip's bag is the one stored for its page 0. PageRef compares by chip id and page
            // number, so this new instance can find a bag stored under an equal key.
            IPageRef pageRef = new PageRef(chip.ChipId, 0);

            if (!mProjectConfigState.HasBagFor(pageRef)) {
                // When missing, the bag is created from the PageRef of the chip's first device
                // page.
                mProjectConfigState.AddNew(chip.DevicePages[0].PageRef);
            }

            return mProjectConfigState.GetBag(pageRef);

        }

#endregion Public Methods

#region Queries
    
		public PagePropertyRegistry() {
            // Resolved from ObjectFactory at construction, so an IProjectConfigState must be
            // available there before any registry is built.
            mProjectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
		}
		

        /// <summary>
        /// method to query if the page bag exists
        /// </summary>
        /// <param name="pageRef"></param>
        /// <returns></returns>        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasPageBag(IPageRef pageRef) {
            return mProjectConfigState.HasBagFor(pageRef);
        }


#endregion Queries

    }

}

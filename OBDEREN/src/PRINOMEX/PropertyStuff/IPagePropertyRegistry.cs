/*
 * Looks up property bags and chip info by page reference or chip, checks whether a page has a bag,
 * and removes one.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;

namespace PRINOMEX.PropertyStuff
{
    public interface IPagePropertyRegistry
    {
        void Remove(IPageRef pageRef);
        PagePropertyBag GetPageBag(IPageRef page);
        IChipInfo GetChipInfo(IPageRef page);
        PagePropertyBag GetChipBag(IChip chip);
        bool HasPageBag(IPageRef page);
    }
}

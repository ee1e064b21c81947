/*
 * Identifies one page by its chip's Guid and its page number.
 */
using System;

namespace Linear.Common.Interfaces
{
    public interface IPageRef
    {
        Guid ChipId { get; }
        int PageNum { get; }
    }
}

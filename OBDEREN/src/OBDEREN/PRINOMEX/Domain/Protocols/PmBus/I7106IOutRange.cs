/*
 * Exposes one read-only value of type e7106IOutRange.
 */
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface I7106IOutRange
    {
        e7106IOutRange Range { get; }

    }
}

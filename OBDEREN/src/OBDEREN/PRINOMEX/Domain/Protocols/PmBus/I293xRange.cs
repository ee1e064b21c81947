/*
 * Exposes one read-only eRange value for 293x-family parts.
 */
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface I293xRange
    {
        eRange Range { get; }

    }
}

using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain
{
    public interface IViewingAltitudeManager
    {

        /// <summary>
        /// Results depend on the current viewing altitude, so callers should not cache them across
        /// altitude changes.
        /// </summary>
        IEnumerable<IDevicePage> GetAltitudeAppropriatePages(); // expected to filter chips/pages based on the current viewing altitude

        IEnumerable<IChip> GetAltitudeAppropriateChips(); // expected to filter chips/pages based on the current viewing altitude

        /// <summary>
        /// Same filter as above, applied to every page rather than to the visible set only.
        /// </summary>
        IEnumerable<IDevicePage> GetAltitudeAppropriateAllPages(); // expected to filter chips/pages based on the current viewing altitude

    }
}

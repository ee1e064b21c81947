using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using System.Collections.Generic;
using System.Security.Permissions;


namespace PRINOMEX
{
    /// <summary>
    /// This class is responsible for describing the systems configuration.  This is decribed at the chip level.
    /// There is then a stage of calculations responsible for refining the infomration here into a system that
    /// the meets the specification.
    /// The primary elements of this configuration are:
    /// 1. The power rails to be regulated (a.k.a. Vouts). These are defined per channel or output on an individual
    /// chip on the I2C bus.
    /// 2. a describtion of which chip and channel is regulating a power rail.
    /// 3. A description of the I2C bus topography. The I2C address are described at these power regulation chip
    /// channels (Vouts).  For example, if Power rail 5 (Vout 5) is regulated by chip 3 (an Obderen3883), you might
    /// expect its I2C address to be 0x78. However this can be modified as discussed later.
    /// </summary>
    public class FenvanixSystemConfig
    {
        /// <summary>
        /// Describes the rails to be regulated, one per chip channel.
        /// </summary>
        private FenvanixPowerRailsConfig _powerRailsConfig;
        /// <summary>
        /// Describes which chip and channel drives each rail, and the I2C addressing of those
        /// channels.
        /// </summary>
        private SystemConnections _connections;
    }

    /// <summary>
    /// This class has the information about the rails that need to be regulated by the project.
    /// </summary>
    public class FenvanixPowerRailsConfig
    {
        /// <summary>
        /// One entry per rail (Vout) that the project must regulate.
        /// </summary>
        private List<PowerRail> _rails;
    }
}

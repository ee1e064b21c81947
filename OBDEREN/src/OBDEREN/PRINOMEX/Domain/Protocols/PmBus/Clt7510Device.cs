/*
 * Declares a device class with no members of its own, so all its behaviour comes from
 * CltPmbusDeviceBase.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;


    using OBDEREN.PRINOMEX.PropertyStuff;

    [Serializable()]
    class Clt7510Device : CltPmbusDeviceBase
    {
        #region constructors
        /// <summary>
        /// Passes all three arguments unchanged to the base constructor.
        /// </summary>
        public Clt7510Device(PmBusAddress address, IPmbusTransport transport, IChip chip)
            : base(address, transport, chip) { }
        #endregion
    }
}

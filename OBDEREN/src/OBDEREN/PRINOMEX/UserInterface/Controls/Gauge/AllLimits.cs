/*
 * Bundles five Limits objects into one holder that a caller can pass around as a single value.
 * They are set once through the constructor and read back through get-only properties.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Xml.Serialization;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Gauge
{
    public class AllLimits 
    {
        /// <summary>
        /// Only the constructor assigns these fields and no member changes them afterwards, so each
        /// property returns the same reference for the life of the object.
        /// </summary>
        private Limits _voutLimits;
        private Limits _vinLimits;
        private Limits _ioutLimits;
        private Limits _externalTempLimits;
        private Limits _internalTempLimits;

        /// <summary>
        /// Stores each argument by reference, with no null check and no copy. A null argument comes
        /// back as null from the matching property.
        /// </summary>
        public AllLimits(Limits voutLimits, Limits vinLimits, Limits ioutLimits, Limits externalTempLimits, Limits internalTempLimits)   
        {
            _voutLimits = voutLimits;
            _vinLimits = vinLimits;
            _ioutLimits = ioutLimits;
            _externalTempLimits = externalTempLimits;
            _internalTempLimits = internalTempLimits;
        }

        public Limits VoutLimits
        {
            get { return _voutLimits; }
        }

        public Limits VinLimits
        {
            get { return _vinLimits; }
        }

        public Limits IoutLimits
        {
            get { return _ioutLimits; }
        }

        public Limits ExternalTempLimits
        {
            get { return _externalTempLimits; }
        }

        public Limits InternalTempLimits
        {
            get { return _internalTempLimits; }
        }
    }
}

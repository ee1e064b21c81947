/*
 * Describes the POWER_MODE_DRAVELIO command value for display and editing. The nested DataValue
 * builds on ByteDataValueBase and exposes one enum property, PHASE_SHED, whose attributes render
 * it as radio buttons labelled with the two named settings. Reads and writes go through the base
 * class's mGetField and mSetField, using static field definitions shared by every instance.
 */
using Linear.Common.PmbusNumLib;
using System;
using VisualHint.SmartPropertyGrid;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltPowerModeDravelio
    {

        [Serializable]
        public class DataValue : ByteDataValueBase, ISerializable
        {

            public enum ePhaseShed
            {
                Allowed = 0,                                // Phase shedding allowed in the spec
                Disabled = 3,                               // Phase-shedding NOT allowed in the spec
            }

            #region Public members
            [PropertyFeel("radiobutton")]
            [PropertyValueDisplayedAs(true, new object[] { ePhaseShed.Allowed, "000b: Phase shedding ALLOWED", ePhaseShed.Disabled, "011b: Phase shedding DISABLED" })]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [SortedProperty(1)]
            public ePhaseShed PHASE_SHED
            {
                // The byte from mGetField is cast straight to ePhaseShed, so a stored value other
                // than 0 or 3 becomes an unnamed enum value rather than an error. The setter
                // writes the enum's numeric value, 0 for Allowed and 3 for Disabled.
                get { return (ePhaseShed)mGetField(mPhaseShed); }
                set { mSetField(mPhaseShed, (byte)value); }
            }
            #endregion Public members

            #region Common constructors
            public DataValue(IDevicePage devicePage, PmBusDataValue dv)
                : base(devicePage, dv)
            {
                // Ties this value to the POWER_MODE_DRAVELIO command.
                mCommand = CltPmbusCommand.POWER_MODE_DRAVELIO;
            }
            #endregion


            #region Private data members

            static private readonly FieldDef mReserved = new FieldDef(7, 5);

            /// <summary>
            /// Static and readonly, so one definition serves all DataValue instances; PHASE_SHED
            /// passes it on each get and set.
            /// </summary>
            static private readonly FieldDef mPhaseShed = new FieldDef(2, 3);

           

            #endregion

            /// <summary>
            /// CltPmbusCommand type for a given derived class
            /// </summary>
            private CltPmbusCommand mCommand;
        }//end class DataValue
    }//end class CltPowerModeDravelio
}

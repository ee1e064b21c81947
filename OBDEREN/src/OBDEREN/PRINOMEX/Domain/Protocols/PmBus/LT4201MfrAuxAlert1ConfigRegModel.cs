/*
 * Exposes a register whose bits 0 through 15 each become a boolean property that a Smart
 * PropertyGrid editor can show. Each bit is described by a static FieldDefLong built from its bit
 * number and a width of 1. The constructor gathers these definitions through calcFields, from bit
 * 15 down to bit 0, and hands them to RegisterModelLongFieldsBase together with the command name
 * and the FieldValuePair. Each property reads and writes its bit through its own definition
 * against the inherited dataValue, so all sixteen properties share that one value. Attributes on
 * each property choose a checkbox editor, the captions shown for 1b and 0b, and the display order
 * from bit 15 down to bit 0.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// TypeConverterAttribute makes component-model consumers, such as the property grid, use
    /// HexFieldsRegConverter for this type instead of the default converter.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class LT4201MfrAuxAlert1ConfigRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp is accepted: the ternary passes a null name instead of reading
        /// fvp.PmbusCommand, and the null fvp itself is still passed to the base. calcFields runs
        /// while the base-constructor arguments are evaluated, so it runs before this constructor's
        /// body and again on every construction. The static definitions it reads are already set by
        /// then, because the language runs static field initializers before a static field is first
        /// used.
        /// </summary>
        public LT4201MfrAuxAlert1ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Bit Field Definitions
        #region Member Variables
        /// <summary>
        /// Holds the array most recently built by calcFields. It stays null until the first
        /// instance is constructed, and each later construction replaces it with a new array
        /// holding the same shared definitions.
        /// </summary>
        private static FieldDefLong[] _FieldDefLongs = null;

        #region BIT 15: FAST_OC_FAULT_EN_1
        /// <summary>
        /// In this and every definition below, the first argument matches the bit number named in
        /// the region and the second is 1, so each field is one bit wide. The definitions are
        /// static, so all instances share them and only dataValue differs from one instance to the
        /// next.
        /// </summary>
        private static readonly FieldDefLong _fastOcFaultEn1 = new FieldDefLong(15, 1);
        #endregion

        #region BIT 14: FET_HEALTH_FAULT_EN_1
        private static readonly FieldDefLong _fetHealthFaultEn1 = new FieldDefLong(14, 1);
        #endregion

        #region BIT 13: ECB_TRIP_WARN_EN_1
        private static readonly FieldDefLong _ecbTripWarnEn1 = new FieldDefLong(13, 1);
        #endregion

        #region BIT 12: BUSY_FAULT_EN_1
        private static readonly FieldDefLong _busyFaultEn1 = new FieldDefLong(12, 1);
        #endregion

        #region BIT 11: COMM_FAULT_EN_1
        private static readonly FieldDefLong _commFaultEn1 = new FieldDefLong(11, 1);
        #endregion

        #region BIT 10: CML_FAULT_EN_1
        private static readonly FieldDefLong _cmlFaultEn1 = new FieldDefLong(10, 1);
        #endregion

        #region BIT 9: VIN_OV_FAULT_EN_1
        private static readonly FieldDefLong _vinOvFaultEn1 = new FieldDefLong(9, 1);
        #endregion

        #region BIT 8: VIN_UV_FAULT_EN_1
        private static readonly FieldDefLong _vinUvFaultEn1 = new FieldDefLong(8, 1);
        #endregion

        #region BIT 7: VIN_UV_AND_OV_WARN_EN_1
        private static readonly FieldDefLong _vinUvAndOvWarnEn1 = new FieldDefLong(7, 1);
        #endregion

        #region BIT 6: VOUT_OV_AND_UV_WARN_EN_1
        private static readonly FieldDefLong _voutOvAndUvWarnEn1 = new FieldDefLong(6, 1);
        #endregion

        #region BIT 5: HYSTERETIC_EN_1
        private static readonly FieldDefLong _hystereticEn1 = new FieldDefLong(5, 1);
        #endregion

        #region BIT 4: IOUT_OC_WARN_EN_1
        private static readonly FieldDefLong _ioutOcWarnEn1 = new FieldDefLong(4, 1);
        #endregion

        #region BIT 3: PIN_OP_WARN_EN_1
        private static readonly FieldDefLong _pinOpWarnEn1 = new FieldDefLong(3, 1);
        #endregion

        #region BIT 2: OT2_AND_RUNNING_TSD_FAULT_EN_1
        private static readonly FieldDefLong _ot2AndRunningTsdFaultEn1 = new FieldDefLong(2, 1);
        #endregion

        #region BIT 1: OT1_FAULT_EN_1
        private static readonly FieldDefLong _ot1FaultEn1 = new FieldDefLong(1, 1);
        #endregion

        #region BIT 0: OT1_AND_OT2_WARN_EN_1
        /// <summary>
        /// Bit 0 is the last definition, and bits 15 down to 0 are each claimed exactly once, so no
        /// two properties map to the same bit.
        /// </summary>
        private static readonly FieldDefLong _ot1AndOt2WarnEn1 = new FieldDefLong(0, 1);
        #endregion

        #endregion

        #region Define Fields
        #region Calc Fields
        /// <summary>
        /// Defines the LONG register fields: FAST_OC_FAULT_EN_1<br />FET_HEALTH_FAULT_EN_1<br />ECB_TRIP_WARN_EN_1<br />BUSY_FAULT_EN_1<br />COMM_FAULT_EN_1<br />CML_FAULT_EN_1<br />VIN_OV_FAULT_EN_1<br />VIN_UV_FAULT_EN_1<br />VIN_UV_AND_OV_WARN_EN_1<br />VOUT_OV_AND_UV_WARN_EN_1<br />HYSTERETIC_EN_1<br />IOUT_OC_WARN_EN_1<br />PIN_OP_WARN_EN_1<br />OT2_AND_RUNNING_TSD_FAULT_EN_1<br />OT1_FAULT_EN_1<br />OT1_AND_OT2_WARN_EN_1, in MFR_AUX_ALERT1_CONFIG
        /// </summary>
        /// <returns>FieldDefLong array containing all register fields</returns>
        private static FieldDefLong[] calcFields()
        {
            // Lists the definitions from bit 15 down to bit 0, the same order as the
            // SortedProperty indices 1 to 16 on the properties. A field defined above but left out
            // of this array is not passed to the base.
            _FieldDefLongs = new FieldDefLong[]{
_fastOcFaultEn1,
      _fetHealthFaultEn1,
      _ecbTripWarnEn1,
      _busyFaultEn1,
      _commFaultEn1,
      _cmlFaultEn1,
      _vinOvFaultEn1,
      _vinUvFaultEn1,
      _vinUvAndOvWarnEn1,
      _voutOvAndUvWarnEn1,
      _hystereticEn1,
      _ioutOcWarnEn1,
      _pinOpWarnEn1,
      _ot2AndRunningTsdFaultEn1,
      _ot1FaultEn1,
      _ot1AndOt2WarnEn1};
            // Returns the same array just stored in _FieldDefLongs, so the static field and the
            // base-constructor argument refer to one array object.
            return _FieldDefLongs;
        }

        #endregion

        #region BIT 15: FAST_OC_FAULT_EN_1
        /// <summary>
        /// PropertyFeel "checkbox" together with PropertyCheckboxLook shows the boolean as a
        /// checkbox. PropertyValueDisplayedAs supplies the two captions, with the 1b entry first
        /// and the 0b entry second. SortedProperty(1) puts this bit first in the grid.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (when IMON exceeds 1.2V, subject to change)",
            "0b: Disabled" })]
        [SortedProperty(1), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool FAST_OC_FAULT_EN_1
        {
            // The getter and setter go straight to the definition with no caching or change
            // notification, so this class raises no event of its own when a bit changes.
            get
            {
                // Reads this bit of the inherited dataValue through its definition. Nothing is
                // stored in this class, so the result reflects whatever dataValue holds when the
                // getter is called.
                return (_fastOcFaultEn1.GetValueAsBool(dataValue));
            }

            set
            {
                // Passes dataValue and the new flag to this bit's definition. Every other property
                // uses the same call on its own definition, so each setter touches only the field
                // its definition describes.
                _fastOcFaultEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 14: FET_HEALTH_FAULT_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (includes FET SHORT and FET BAD faults)",
            "0b: Disabled" })]
        [SortedProperty(2), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool FET_HEALTH_FAULT_EN_1
        {
            get
            {
                return (_fetHealthFaultEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _fetHealthFaultEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 13: ECB_TRIP_WARN_EN_1
        /// <summary>
        /// Reordering the SortedProperty indices changes only where a property appears in the grid,
        /// not which bit it touches, because the bit comes only from the FieldDefLong used in the
        /// accessors.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (when load current level > ECB, a timer is started to shut off the hot swap FET)",
            "0b: Disabled" })]
        [SortedProperty(3), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ECB_TRIP_WARN_EN_1
        {
            get
            {
                return (_ecbTripWarnEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _ecbTripWarnEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 12: BUSY_FAULT_EN_1
        /// <summary>
        /// The captions are display text only; the value written is just the boolean handed to
        /// SetValueAsBool, whichever caption is shown.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (BUSY in STATUS_BYTE)",
            "0b: Disabled" })]
        [SortedProperty(4), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool BUSY_FAULT_EN_1
        {
            get
            {
                return (_busyFaultEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _busyFaultEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 11: COMM_FAULT_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (FET shut off due to COMM pin pulled low)",
            "0b: Disabled" })]
        [SortedProperty(5), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool COMM_FAULT_EN_1
        {
            get
            {
                return (_commFaultEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _commFaultEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 10: CML_FAULT_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (PMBus Communication fault)",
            "0b: Disabled" })]
        [SortedProperty(6), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool CML_FAULT_EN_1
        {
            get
            {
                return (_cmlFaultEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _cmlFaultEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 9: VIN_OV_FAULT_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (OV pin went above threshold level set via external R-divider to VIN supply)",
            "0b: Disabled" })]
        [SortedProperty(7), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VIN_OV_FAULT_EN_1
        {
            get
            {
                return (_vinOvFaultEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _vinOvFaultEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 8: VIN_UV_FAULT_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (UV pin went below threshold level set via external R-divider to VIN supply)",
            "0b: Disabled" })]
        [SortedProperty(8), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VIN_UV_FAULT_EN_1
        {
            get
            {
                return (_vinUvFaultEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _vinUvFaultEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 7: VIN_UV_AND_OV_WARN_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (ADC measurement of VIN was above/below the VIN_OV/UV_WARN_LIMIT)",
            "0b: Disabled" })]
        [SortedProperty(9), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VIN_UV_AND_OV_WARN_EN_1
        {
            get
            {
                return (_vinUvAndOvWarnEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _vinUvAndOvWarnEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 6: VOUT_OV_AND_UV_WARN_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (ADC measurement of VOUT was above/below the VOUT_OV/UV_WARN_LIMIT)",
            "0b: Disabled" })]
        [SortedProperty(10), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VOUT_OV_AND_UV_WARN_EN_1
        {
            get
            {
                return (_voutOvAndUvWarnEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _voutOvAndUvWarnEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 5: HYSTERETIC_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (ADC measurement of IOUT or POWER was above/below the MFR_HYSTERESIS_HIGH/LOW)",
            "0b: Disabled" })]
        [SortedProperty(11), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool HYSTERETIC_EN_1
        {
            get
            {
                return (_hystereticEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _hystereticEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 4: IOUT_OC_WARN_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (ADC measurement of IOUT was above the IOUT_OC_WARN_LIMIT)",
            "0b: Disabled" })]
        [SortedProperty(12), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool IOUT_OC_WARN_EN_1
        {
            get
            {
                return (_ioutOcWarnEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _ioutOcWarnEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 3: PIN_OP_WARN_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (Computed power from ADC measurements was above the PIN_OP_WARN_LIMIT)",
            "0b: Disabled" })]
        [SortedProperty(13), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool PIN_OP_WARN_EN_1
        {
            get
            {
                return (_pinOpWarnEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _pinOpWarnEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 2: OT2_AND_RUNNING_TSD_FAULT_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (internal temperature was above the MFR_OT2_FAULT_LIMIT. or TSD from another sensor)",
            "0b: Disabled" })]
        [SortedProperty(14), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool OT2_AND_RUNNING_TSD_FAULT_EN_1
        {
            get
            {
                return (_ot2AndRunningTsdFaultEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _ot2AndRunningTsdFaultEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 1: OT1_FAULT_EN_1
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (ADC measurement of external temperature (TSNS) was above the OT_FAULT_LIMIT)",
            "0b: Disabled ()" })]
        [SortedProperty(15), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool OT1_FAULT_EN_1
        {
            get
            {
                return (_ot1FaultEn1.GetValueAsBool(dataValue));
            }

            set
            {
                _ot1FaultEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region BIT 0: OT1_AND_OT2_WARN_EN_1
        /// <summary>
        /// This property carries the same attributes as the others, split here into two attribute
        /// lists. That split does not change their effect, and SortedProperty(16) places bit 0
        /// last.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] {
            "1b: Enabled (if TSNS is short/open while intended for Temp Measurement)",
            "0b: Disabled" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(16)]
        public bool OT1_AND_OT2_WARN_EN_1
        {
            get
            {
                // Reads bit 0 with the same call pattern as the higher bits. Its definition was
                // built with bit number 0, so it does not overlap any of the other fifteen fields.
                return (_ot1AndOt2WarnEn1.GetValueAsBool(dataValue));
            }
            set
            {
                // Writes bit 0 with the same pattern as the other setters, through the shared
                // static definition and this instance's dataValue.
                _ot1AndOt2WarnEn1.SetValueAsBool(dataValue, value);
            }
        }
        #endregion


        #endregion
        #endregion

        /// <summary>
        /// Overrides the base summary text with an empty string, since string.Format given a format
        /// with no placeholders returns that format unchanged. The state of each bit can be read
        /// only through the sixteen properties.
        /// </summary>
        public override string ValueString => string.Format("");
    }
}

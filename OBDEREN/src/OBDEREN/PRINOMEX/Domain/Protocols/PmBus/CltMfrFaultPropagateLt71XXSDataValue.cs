/*
 * Describes the 16-bit register of a PMBus command that holds fault-propagation bits, and shows
 * each bit as a checkbox in a SmartPropertyGrid. Each bool property reads or writes one bit of the
 * word kept by WordDataValueBase, through getField and setField with a static FieldDef. Grid
 * attributes set each row's look, display text and sort order, and mark reserved bits as disabled.
 * AdditionalAttributes is called with the part type and returns hide attributes. These remove the
 * rows for bits that the given part does not have.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Numerics;

using VisualHint.SmartPropertyGrid;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Holds no state of its own. Every property works on the word owned by the base class, so
    /// setting a checkbox changes that shared value directly.
    /// </summary>
    public class CltMfrFaultPropagateLt71XXSDataValue : WordDataValueBase
    {
        #region Class Fields and Properties

        #region Fields
        /// <summary>
        /// Each definition passes a bit number and a width of 1. Together they cover bits 15 down
        /// to 0 once each, and the name says what that bit enables.
        /// </summary>
        private static readonly FieldDef _voutEnableWhileNotDecayed = new FieldDef(15,1);
        private static readonly FieldDef _shortCmdCycle = new FieldDef(14,1);
        private static readonly FieldDef _tonMaxFault = new FieldDef(13,1);
        private static readonly FieldDef _voutBelowUvFastPgood = new FieldDef(12,1);
        private static readonly FieldDef _reserved11 = new FieldDef(11,1);
        private static readonly FieldDef _reserved10 = new FieldDef(10,1);
        private static readonly FieldDef _reserved9 = new FieldDef(9,1);
        private static readonly FieldDef _reserved8 = new FieldDef(8,1);
        private static readonly FieldDef _internalOtFault = new FieldDef(7,1);
        private static readonly FieldDef _reserved6 = new FieldDef(6,1);
        private static readonly FieldDef _reserved5 = new FieldDef(5,1);
        private static readonly FieldDef _vinOvFault = new FieldDef(4,1);
        private static readonly FieldDef _reserved3 = new FieldDef(3,1);
        private static readonly FieldDef _ioutOcFault = new FieldDef(2,1);
        private static readonly FieldDef _voutUvFault = new FieldDef(1,1);
        private static readonly FieldDef _voutOvFault = new FieldDef(0,1);
        #endregion Fields
        #region Properties

        /// <summary>
        /// Every property in this class follows this pattern. The getter returns true for any
        /// nonzero field value. The setter writes exactly 1 or 0, so a true value sets only this
        /// bit and leaves the other fifteen unchanged.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low when VOUT would be enabled but VOUT has not decayed below 12.5% of VOUT_COMMAND (up to 6ms delay)", "(0x0) Does Not Affect on FAULT*B")]
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        public bool VOUT_ENABLE_WHILE_NOT_DECAYED
        {
            get { return 0 != getField(_voutEnableWhileNotDecayed); }
            set { setField(_voutEnableWhileNotDecayed, (byte)(value ? 1 : 0)); }
        }
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low if commanded off then on before the output has sequenced off. Re-asserts high 120ms after sequence off.", "(0x0) Does Not Affect on FAULT*B")]
        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        public bool SHORT_CMD_CYCLE
        {
            get { return 0 != getField(_shortCmdCycle); }
            set { setField(_shortCmdCycle, (byte)(value ? 1 : 0)); }
        }
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        public bool RESERVED14
        {
            get { return 0 != getField(_shortCmdCycle); }
            set { setField(_shortCmdCycle, (byte)(value ? 1 : 0)); }
        }
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault", "(0x0) Does Not Affect on FAULT*B")]
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        public bool TON_MAX_FAULT
        {
            get { return 0 != getField(_tonMaxFault); }
            set { setField(_tonMaxFault, (byte)(value ? 1 : 0)); }
        }
        /// <summary>
        /// AdditionalAttributes hides this bit for the device types that do not have it; where it is
        /// shown it can be edited.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x1) PGOODB Behavior -- Asserts FAULT*B low when VOUT below UV (up to 250us delay)", "(0x0) Does Not Affect on FAULT*B")]
        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        public bool VOUT_BELOW_UV_FAST_PGOOD
        {
            get { return 0 != getField(_voutBelowUvFastPgood); }
            set { setField(_voutBelowUvFastPgood, (byte)(value ? 1 : 0)); }
        }
        /// <summary>
        /// This reads and writes bit 12, the same bit as VOUT_BELOW_UV_FAST_PGOOD, and shares its
        /// sort order of 4. For parts where AdditionalAttributes hides the named property, this
        /// disabled row still shows the bit's value in the same place.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        public bool RESERVED12
        {
            get { return 0 != getField(_voutBelowUvFastPgood); }
            set { setField(_voutBelowUvFastPgood, (byte)(value ? 1 : 0)); }
        }
        /// <summary>
        /// The reserved rows are disabled in the grid, but their setters still write their bits if
        /// called from code. That lets a value read from a device round-trip without losing those
        /// bits.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        public bool RESERVED11
        {
            get { return 0 != getField(_reserved11); }
            set { setField(_reserved11, (byte)(value ? 1 : 0)); }
        }
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.SortedProperty(6)]
        public bool RESERVED10
        {
            get { return 0 != getField(_reserved10); }
            set { setField(_reserved10, (byte)(value ? 1 : 0)); }
        }
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        public bool RESERVED9
        {
            get { return 0 != getField(_reserved9); }
            set { setField(_reserved9, (byte)(value ? 1 : 0)); }
        }
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.SortedProperty(8)]
        public bool RESERVED8
        {
            get { return 0 != getField(_reserved8); }
            set { setField(_reserved8, (byte)(value ? 1 : 0)); }
        }
        /// <summary>
        /// Hidden for the Lt7170, Lt7171, Lt7172 and Lt7173 family entries in AdditionalAttributes.
        /// Other parts show it as editable.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault (up to 24ms delay)", "(0x0) Does Not Affect on FAULT*B")]
        [VisualHint.SmartPropertyGrid.SortedProperty(9)]
        public bool INTERNAL_OT_FAULT
        {
            get { return 0 != getField(_internalOtFault); }
            set { setField(_internalOtFault, (byte)(value ? 1 : 0)); }
        }
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.SortedProperty(10)]
        public bool RESERVED6
        {
            get { return 0 != getField(_reserved6); }
            set { setField(_reserved6, (byte)(value ? 1 : 0)); }
        }
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.SortedProperty(11)]
        public bool RESERVED5
        {
            get { return 0 != getField(_reserved5); }
            set { setField(_reserved5, (byte)(value ? 1 : 0)); }
        }
        /// <summary>
        /// Hidden only for the Lt7182S in AdditionalAttributes, together with RESERVED3.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault (up to 24ms delay)", "(0x0) Does Not Affect on FAULT*B")]
        [VisualHint.SmartPropertyGrid.SortedProperty(12)]
        public bool VIN_OV_FAULT
        {
            get { return 0 != getField(_vinOvFault); }
            set { setField(_vinOvFault, (byte)(value ? 1 : 0)); }
        }
        /// <summary>
        /// Bit 3 is hidden for the Lt7182S, Lt7184S and Ltm4714. For other parts it stays visible
        /// but disabled.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.SortedProperty(13)]
        public bool RESERVED3
        {
            get { return 0 != getField(_reserved3); }
            set { setField(_reserved3, (byte)(value ? 1 : 0)); }
        }
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault", "(0x0) Does Not Affect on FAULT*B")]
        [VisualHint.SmartPropertyGrid.SortedProperty(14)]
        public bool IOUT_OC_FAULT
        {
            get { return 0 != getField(_ioutOcFault); }
            set { setField(_ioutOcFault, (byte)(value ? 1 : 0)); }
        }
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault", "(0x0) Does Not Affect on FAULT*B")]
        [VisualHint.SmartPropertyGrid.SortedProperty(15)]
        public bool VOUT_UV_FAULT
        {
            get { return 0 != getField(_voutUvFault); }
            set { setField(_voutUvFault, (byte)(value ? 1 : 0)); }
        }
        /// <summary>
        /// Bit 0, the lowest bit. Setting only this property true on a zero word gives 0x0001.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault", "(0x0) Does Not Affect on FAULT*B")]
        [VisualHint.SmartPropertyGrid.SortedProperty(16)]
        public bool VOUT_OV_FAULT
        {
            get { return 0 != getField(_voutOvFault); }
            set { setField(_voutOvFault, (byte)(value ? 1 : 0)); }
        }

        #endregion Properties
        #endregion Class Fields and Properties


        /// <summary>
        /// Constructor for a new value - do not use otherwise
        /// </summary>
        public CltMfrFaultPropagateLt71XXSDataValue(IDevicePage devicePage, PmBusDataValue dv)
            :base(devicePage, dv)
        {
        }

        public override string ToString()
        {
            List<string> tokens = new List<string>();

            StringBuilder sb = new StringBuilder();
            tokens.Add("Undefined DataValue");

            return string.Join(",", tokens.ToArray());
        }

        /// <summary>
        /// Maps a part type to PropertyHideAttribute entries, each naming a property of this class
        /// as a string. If a property is renamed, the matching string here must change too, or the
        /// row will no longer be hidden.
        /// </summary>
        public static List<Attribute> AdditionalAttributes(eMfrType mfrType)
        {
            // A new list is built on every call. Any part type not listed in the switch gets an
            // empty list, so all properties stay visible for it.
            List<Attribute> returnEdits = new List<Attribute>();
            switch (mfrType)
            {
                // For the Lt7182S, the VIN_OV_FAULT bit and the reserved bit 3 are hidden.
                // VOUT_BELOW_UV_FAST_PGOOD stays editable.
                case eMfrType.Lt7182S:
                    returnEdits.Add(new VisualHint.SmartPropertyGrid.PropertyHideAttribute("VIN_OV_FAULT"));
                    returnEdits.Add(new VisualHint.SmartPropertyGrid.PropertyHideAttribute("RESERVED3"));
                    break;
                // The Lt7184S and Ltm4714 share this case by falling through. They hide the fast
                // PGOOD bit and reserved bit 3, but keep VIN_OV_FAULT.
                case eMfrType.Lt7184S:
                case eMfrType.Ltm4714:
                    returnEdits.Add(new VisualHint.SmartPropertyGrid.PropertyHideAttribute("VOUT_BELOW_UV_FAST_PGOOD"));
                    returnEdits.Add(new VisualHint.SmartPropertyGrid.PropertyHideAttribute("RESERVED3"));
                    break;
                // These six parts share one case. They hide the fast PGOOD bit and the internal
                // over-temperature bit, so RESERVED12 is the only row left showing bit 12.
                case eMfrType.Lt7171:
                case eMfrType.Lt7171_1:
                case eMfrType.Lt7173:
                case eMfrType.Lt7170:
                case eMfrType.Lt7170_1:
                case eMfrType.Lt7172:
                    returnEdits.Add(new VisualHint.SmartPropertyGrid.PropertyHideAttribute("VOUT_BELOW_UV_FAST_PGOOD"));
                    returnEdits.Add(new VisualHint.SmartPropertyGrid.PropertyHideAttribute("INTERNAL_OT_FAULT"));
                    break;
            }

            return returnEdits;
        }
    }
}

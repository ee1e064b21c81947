/*
 * Exposes a 16-bit write-protect register as three property-grid fields: a key (labelled b[15:2]),
 * a hardware-protect bit and a software lock bit. Every accessor reads or writes its bits in
 * dataValue through the static FieldDefs, which all instances share. ValueString sums the state up
 * as locked or unlocked.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public partial class Obderen2937WriteProtectRegModel : RegisterModelBase
    {
        public Obderen2937WriteProtectRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Reassigned by calcFields on each construction with the same three static FieldDefs.
        /// </summary>
        private static FieldDef[] _fieldDefs = null;

        private static FieldDef fieldKey = new FieldDef(15, 14);
        private static FieldDef fieldHardwareProtectState = new FieldDef(1, 1);
        private static FieldDef fieldSoftwareProtectState = new FieldDef(0, 1);
        /// <summary>
        /// The mask 0xfffd has every bit set except bit 1, the hardware-protect bit, which the
        /// Description says reflects the external WP input.
        /// </summary>
        public override ulong VerificationMask { get { return 0xfffd; } }

        #region properties

        [DisplayName("device_key (b[15:2])")]
        [SortedProperty(01)]
        [Description(@"b[15:2] 'Key': Must match against programmed combination in order to write. Factory default 2AAA.")]
        public ushort device_key
        {
            // Returns the key field as a ushort. The setter changes only the key bits and leaves
            // both lock bits as they were.
            get { return fieldKey.GetValue(dataValue); }
            set { fieldKey.SetValue(dataValue, value); }
        }
        /// <summary>
        /// PropertyDisable makes this read-only in the grid, even though the setter writes the bit
        /// into dataValue.
        /// </summary>
        [DisplayName("hw_lock_bit (b[1])")]
        [SortedProperty(02)]
        [Description(@"b[1] 'Hardware Write Protect State': State of external WP Input. If b[1] = 1, no writes are possible except for b[0], using the WRITE_PROTECT command.")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) WP Pin is locked", "(1'b 0) WP Pin is unlocked" })]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool hw_lock_bit
        {
            get { return fieldHardwareProtectState.GetValueAsBool(dataValue); }
            set { fieldHardwareProtectState.SetValueAsBool(dataValue, value); }
        }

        [DisplayName("sw_lock_bit (b[0])")]
        [SortedProperty(02)]
        [Description(@"b[0] 'Write Lock Bit': Write lock bit. If b[0]=1, no write is possible except for b[0], using the WRITE_PROTECT command.")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Locked", "(1'b 0) Unlocked" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool sw_lock_bit
        {
            get { return fieldSoftwareProtectState.GetValueAsBool(dataValue); }
            set { fieldSoftwareProtectState.SetValueAsBool(dataValue, value); }
        }
        #endregion

        public override string ValueString
        {
            get
            {
                // Reports LOCKED when either lock bit is set. The key is printed in decimal, not
                // hex.
                string strLock = (hw_lock_bit || sw_lock_bit) ? "LOCKED" : "UNLOCKED";
                string strkey = string.Format(@"WP_PIN = {0}", device_key);
                return string.Format(@"    locked={0}    {1}", strLock, strkey);
            }
        }

        /// <summary>
        /// Factory wrapper around the constructor. A null fvp passes a null name to the base
        /// constructor.
        /// </summary>
        public static Obderen2937WriteProtectRegModel Create(FieldValuePair fvp)
        {
            return new Obderen2937WriteProtectRegModel(fvp);
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldKey,
                fieldHardwareProtectState,
                fieldSoftwareProtectState
            };
            return _fieldDefs;
        }
    }

}

/*
 * Presents a PMBus register holding a 10-bit up-sequence time position and an async on/off flag as
 * property-grid fields. Static FieldDefs are built once, handed to the base through calcFields and
 * applied to each instance's dataValue. Bits 15:11 are reserved and hidden, the position setter
 * clamps to the 10-bit range, and ValueString describes a zero position separately.
 */
using System;
using System.ComponentModel;
using System.Linq;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937TimePositionUpRegModel : RegisterModelBase
    {
        public Obderen2937TimePositionUpRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        ///     variables
        /// </summary>
        #region variables

        private static FieldDef[] _fieldDefs;

        private static FieldDef fielReserved15_11;

        private static FieldDef fieldAsyncOnOff;

        private static FieldDef fieldTimePositionSequenceUp;

        #endregion

        // properties
        #region Properties
        #region VerificationMask
        public override ulong VerificationMask => (1 << 10) | 0x3FFUL;
        #endregion
        #region reserved_15_11
        /// <summary>
        /// Browsable(false) hides this from the grid, but code can still read and write bits 15:11.
        /// </summary>
        [SortedProperty(1)]
        [DisplayName("reserved (b[15:11])")]
        [PropertyDisable]
        [Browsable(false)]
        public ushort reserved_15_11
        {
            get => fielReserved15_11.GetValue(dataValue);
            set => fielReserved15_11.SetValue(dataValue, value);
        }
        #endregion
        #region async_on_off
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) If seq_up_position=0, release enable pin immediately.", "(1'b 0) If seq_up_position=0, hold respective enable pin low immediately.")]
        [DisplayName("async_on_off (b[10])")]
        public bool async_on_off
        {
            get => fieldAsyncOnOff.GetValueAsBool(dataValue);
            set => fieldAsyncOnOff.SetValueAsBool(dataValue, value);
        }
        #endregion
        #region seq_up_position (b[9:0])
        [DisplayName("seq_up_position (b[9:0])")]
        [PropertyValidator(typeof(PropertyValidatorMinMax), (ushort) 0, (ushort) 1023)]
        [SortedProperty(3)]
        public ushort seq_up_position
        {
            get => fieldTimePositionSequenceUp.GetValue(dataValue);
            set
            {
                // The value goes through double to be clamped to 0..1023, the largest 10-bit
                // number, before storing; for example, 1500 is stored as 1023, so a value above
                // 1023 is capped rather than passed to SetValue.
                var val = (double) value;
                val = Math.Min(1023, val);
                val = Math.Max(0, val);
                fieldTimePositionSequenceUp.SetValue(dataValue, (ushort) val);
            }
        }
        #endregion

        public override string ValueString
        {
            get
            {
                // A zero position gets its own text chosen by async_on_off; any other value, such
                // as 250, gives 'time_pos_up (250ms) : 250 passes', with the same number in both
                // slots.
                if (seq_up_position == 0)
                    return string.Format("time_pos_up (always on) : {0}", async_on_off ? "enable pin released immediately" : "pin driven low immediately");
                return string.Format("time_pos_up ({0}ms) : {0} passes", seq_up_position);
            }
        }

        /// <summary>
        /// Runs during each instance construction, after the static constructor has set the three
        /// FieldDefs.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new[] {fielReserved15_11, fieldAsyncOnOff, fieldTimePositionSequenceUp};
            return _fieldDefs;
        }
        #endregion Properties

        // constructor
        #region Constructor

        static Obderen2937TimePositionUpRegModel()
        {
            // (15, 5) spans bits 15:11, (10, 1) covers bit 10 and (9, 10) spans bits 9:0, so the
            // three fields cover all 16 bits.
            fielReserved15_11 = new FieldDef(15, 5);
            fieldAsyncOnOff = new FieldDef(10, 1);
            fieldTimePositionSequenceUp = new FieldDef(9, 10);
        }

        #endregion Constructor
    }
}

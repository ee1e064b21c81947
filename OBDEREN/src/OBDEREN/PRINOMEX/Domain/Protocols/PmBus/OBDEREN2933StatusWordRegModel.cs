/*
 * Presents one status register as twelve read-only checkbox properties in a property grid, paired
 * as a hi and a lo fault for each of V6 down to V1, and builds a one-line text summary of
 * whichever flags are set. The static constructor creates the twelve shared FieldDef objects
 * first. Each instance constructor then passes them to the base class through calcFields. Every
 * flag property reads and writes through its FieldDef against the inherited dataValue, so all
 * properties share that one stored value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The converter named here is how the property grid gets its conversion for this model; the
    /// grid-related attributes on each property also depend on that grid library.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2933StatusWordRegModel : RegisterModelBase
    {
        /// <summary>
        /// calcFields runs while the base constructor arguments are evaluated. The static
        /// constructor has already run by then, so the array it passes holds the created FieldDef
        /// objects rather than nulls.
        /// </summary>
        public Obderen2933StatusWordRegModel(string regName, FieldValuePair fvp)
            : base(regName, fvp, calcFields())
        {
        }

        /// <summary>
        /// Reassigned with a new array on each construction, but every array holds the same twelve
        /// shared FieldDef objects.
        /// </summary>
        static FieldDef[] _fieldDefs;

        /// <summary>
        /// The FieldDef objects are static, so every instance shares them; only the dataValue they
        /// are applied to differs per instance.
        /// </summary>
        private static FieldDef fieldV6HiLimit;
        private static FieldDef fieldV6LoLimit;
        private static FieldDef fieldV5HiLimit;
        private static FieldDef fieldV5LoLimit;
        private static FieldDef fieldV4HiLimit;
        private static FieldDef fieldV4LoLimit;
        private static FieldDef fieldV3HiLimit;
        private static FieldDef fieldV3LoLimit;
        private static FieldDef fieldV2HiLimit;
        private static FieldDef fieldV2LoLimit;
        private static FieldDef fieldV1HiLimit;
        private static FieldDef fieldV1LoLimit;

        /// <summary>
        /// The constant 0xFFFF covers exactly the low 16 bits of the ulong.
        /// </summary>
        public override ulong VerificationMask { get { return 0xFFFF; } }
        /// <summary>
        /// Builds a new list on every read, so a caller that changes the returned list does not
        /// affect later reads.
        /// </summary>
        public override List<string> ExtraLtProdFields { get { return new List<string> { "pg_comb_fault" }; } }

        /// <summary>
        /// The SortedProperty numbers 1 to 12 fix the grid order: V6 hi first, then alternating hi
        /// and lo down to V1 lo, the same order ValueString uses.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) hi limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v6_hi_fault
        {
            // The getter and setter both delegate to the FieldDef, so this property stores nothing
            // of its own.
            get { return fieldV6HiLimit.GetValueAsBool(dataValue); }
            set { fieldV6HiLimit.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) low limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v6_lo_fault
        {
            get { return fieldV6LoLimit.GetValueAsBool(dataValue); }
            set { fieldV6LoLimit.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(3), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) hi limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v5_hi_fault
        {
            get { return fieldV5HiLimit.GetValueAsBool(dataValue); }
            set { fieldV5HiLimit.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(4), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) low limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v5_lo_fault
        {
            get { return fieldV5LoLimit.GetValueAsBool(dataValue); }
            set { fieldV5LoLimit.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(5), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) hi limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v4_hi_fault
        {
            get { return fieldV4HiLimit.GetValueAsBool(dataValue); }
            set { fieldV4HiLimit.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(6), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) low limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v4_lo_fault
        {
            get { return fieldV4LoLimit.GetValueAsBool(dataValue); }
            set { fieldV4LoLimit.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) hi limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v3_hi_fault
        {
            get { return fieldV3HiLimit.GetValueAsBool(dataValue); }
            set { fieldV3HiLimit.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) low limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v3_lo_fault
        {
            get { return fieldV3LoLimit.GetValueAsBool(dataValue); }
            set { fieldV3LoLimit.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(9), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) hi limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v2_hi_fault
        {
            get { return fieldV2HiLimit.GetValueAsBool(dataValue); }
            set { fieldV2HiLimit.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(10), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) low limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v2_lo_fault
        {
            get { return fieldV2LoLimit.GetValueAsBool(dataValue); }
            set { fieldV2LoLimit.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(11), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) hi limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v1_hi_fault
        {
            get { return fieldV1HiLimit.GetValueAsBool(dataValue); }
            set { fieldV1HiLimit.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(12), PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) low limit violation", "(0x0) no violation")]
        [PropertyDisable()]
        public bool v1_lo_fault
        {
            get { return fieldV1LoLimit.GetValueAsBool(dataValue); }
            set { fieldV1LoLimit.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Builds the summary from the twelve flag properties rather than from dataValue directly,
        /// so it follows the same FieldDef definitions the grid shows.
        /// </summary>
        public override string ValueString
        {
            get
            {
                // Labels are added in a fixed order from V6 Hi down to V1 Lo, whatever order the
                // flags were set in.
                List<string> list = new List<string>();
                if (v6_hi_fault){ list.Add("V6 Hi"); }
                if (v6_lo_fault) { list.Add("V6 Lo"); }
                if (v5_hi_fault) { list.Add("V5 Hi"); }
                if (v5_lo_fault) { list.Add("V5 Lo"); }
                if (v4_hi_fault) { list.Add("V4 Hi"); }
                if (v4_lo_fault) { list.Add("V4 Lo"); }
                if (v3_hi_fault) { list.Add("V3 Hi"); }
                if (v3_lo_fault) { list.Add("V3 Lo"); }
                if (v2_hi_fault) { list.Add("V2 Hi"); }
                if (v2_lo_fault) { list.Add("V2 Lo"); }
                if (v1_hi_fault) { list.Add("V1 Hi"); }
                if (v1_lo_fault) { list.Add("V1 Lo"); }
                // When no flag is set the summary is the literal "OK" rather than an empty string.
                if (list.Count == 0) { return "OK"; }
                // For example, with only v6_lo_fault and v1_hi_fault set, the result is "V6 Lo |
                // V1 Hi".
                return string.Join(" | ", list.ToArray());
            }
        }

        /// <summary>
        /// Returns the shared FieldDef objects in hi/lo pairs from V6 to V1, the same order as the
        /// properties. It must run only after the static constructor, or the array would contain
        /// nulls.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            // prepare list of dependent fields
            _fieldDefs = new FieldDef[] {
                fieldV6HiLimit, fieldV6LoLimit,
                fieldV5HiLimit, fieldV5LoLimit,
                fieldV4HiLimit, fieldV4LoLimit,
                fieldV3HiLimit, fieldV3LoLimit,
                fieldV2HiLimit, fieldV2LoLimit,
                fieldV1HiLimit, fieldV1LoLimit,
            };
            // The same array is both stored in _fieldDefs and handed to the base constructor.
            return _fieldDefs;
        }

        /// <summary>
        /// The runtime runs this once, before the first instance is created or any static member is
        /// used. That timing guarantees the fields are set before calcFields reads them.
        /// </summary>
        static Obderen2933StatusWordRegModel()
        {
            // Each field gets a distinct first argument, from 12 for V6 hi counting down by one to
            // 1 for V1 lo, and a second argument of 1.
            fieldV6HiLimit = new FieldDef(12, 1);
            fieldV6LoLimit = new FieldDef(11, 1);
            fieldV5HiLimit = new FieldDef(10, 1);
            fieldV5LoLimit = new FieldDef(9, 1);
            fieldV4HiLimit = new FieldDef(8, 1);
            fieldV4LoLimit = new FieldDef(7, 1);
            fieldV3HiLimit = new FieldDef(6, 1);
            fieldV3LoLimit = new FieldDef(5, 1);
            fieldV2HiLimit = new FieldDef(4, 1);
            fieldV2LoLimit = new FieldDef(3, 1);
            fieldV1HiLimit = new FieldDef(2, 1);
            // V1 lo ends the countdown at 1, so the first arguments run through 1 to 12 with no
            // value repeated.
            fieldV1LoLimit = new FieldDef(1, 1);
        }
    }
}

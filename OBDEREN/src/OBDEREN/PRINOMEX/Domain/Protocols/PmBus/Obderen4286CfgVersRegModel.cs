/*
 * Exposes four on/off flags of a configuration register as checkboxes in the property grid. Each
 * flag is read and written through its own FieldDefLong on the shared dataValue. The descriptors
 * are created once in the static constructor and gathered by calcFields, which the constructor
 * passes to the base. The register name comes from the PmbusCommand of fvp, and ValueString sums
 * up all four flags on one line.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;

using Linear.Common;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286CfgVersRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp gives a null register name instead of throwing while reading PmbusCommand.
        /// </summary>
        public Obderen4286CfgVersRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Internal members
        /// <summary>
        /// Flag descriptors are static and shared by every instance. Each property below reads and
        /// writes only its own descriptor.
        /// </summary>
        private static FieldDefLong fieldSkip;
        private static FieldDefLong fieldWp;
        private static FieldDefLong fieldDupEn;
        private static FieldDefLong fieldCfgId;
        /// <summary>
        /// Holds the array most recently built by calcFields.
        /// </summary>
        private static FieldDefLong[] _FieldDefLongs;

        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        static Obderen4286CfgVersRegModel()
        {
            // These run before any instance is constructed, so calcFields never collects null
            // entries.
            fieldSkip = new FieldDefLong(7, 1);
            fieldWp = new FieldDefLong(6, 1);
            fieldDupEn = new FieldDefLong(5, 1);
            fieldCfgId = new FieldDefLong(4, 1);
        }
        #endregion

        #region Display properties
        /// <summary>
        /// Checkbox for fieldSkip. The two PropertyValueDisplayedAs strings give the grid's wording
        /// for the set and clear states.
        /// </summary>
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(7)]
        [PropertyValueDisplayedAs("(1'b 1) Skip Block during RESTORE_USER_ALL", "(1'b 0) Normal Operation")]
        public bool SKIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                bool val = fieldSkip.GetValueAsBool(dataValue);
                return val;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            set
            {
                fieldSkip.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Checkbox for fieldWp. SortedProperty 8 places it right after SKIP.
        /// </summary>
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(8)]
        [PropertyValueDisplayedAs("(1'b 1) Write Protected during STORE_USER_ALL (see DS)", "(1'b 0) Not Protected")]
        public bool WP
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                bool val = fieldWp.GetValueAsBool(dataValue);
                return val;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            set
            {
                fieldWp.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Checkbox for fieldDupEn, ordered ninth.
        /// </summary>
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(9)]
        [PropertyValueDisplayedAs("(1'b 1) Store 2x copies of config", "(1'b 0) Store 1x copy of config")]
        public bool DUP_EN
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                bool val = fieldDupEn.GetValueAsBool(dataValue);
                return val;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            set
            {
                fieldDupEn.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Checkbox for fieldCfgId, the last of the four in sort order.
        /// </summary>
        [PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(10)]
        [PropertyValueDisplayedAs("(1'b 1) Use Config Block #1", "(1'b 0) Use Config Block #0")]
        public bool CFG_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                bool val = fieldCfgId.GetValueAsBool(dataValue);
                return val;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            set
            {
                fieldCfgId.SetValueAsBool(dataValue, value);
            }
        }
        #endregion

        #region Implementation and convenience functions
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                // Example: with SKIP and CFG_ID set and the others clear, the result is
                // "SKIP=True, WP=False, DUP_EN=False, CFG_ID=True", since bool formats as True or
                // False.
                return (string.Format("SKIP={0}, WP={1}, DUP_EN={2}, CFG_ID={3}", SKIP, WP, DUP_EN, CFG_ID));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        private static FieldDefLong[] calcFields()
        {
            // The array order matches the SortedProperty order of the four properties above.
            FieldDefLong[] ret = 
            {
                fieldSkip,
                fieldWp,
                fieldDupEn,
                fieldCfgId
            };
            _FieldDefLongs = ret;
            return (_FieldDefLongs);
        }
        #endregion
    }
}

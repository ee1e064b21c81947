/*
 * Decodes a status byte into eight boolean flags for a property grid, one per bit from 7 down to
 * 0. The static constructor defines a one-bit FieldDef for each bit, and calcFields hands them to
 * the base class during construction. Each property reads or writes its bit of the inherited
 * dataValue. ValueString summarises the register by reflecting over the object's public boolean
 * properties and naming those that are true, so the summary follows the properties the runtime
 * type exposes rather than the FieldDef array.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284FaultStatusRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null register name instead of failing on fvp.PmbusCommand. The static
        /// constructor has already run when calcFields is evaluated here, so the array it passes
        /// holds built definitions.
        /// </summary>
        public Obderen4284FaultStatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// A new array is assigned on every calcFields call; its contents are the same eight static
        /// definitions each time.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        private static FieldDef fieldEXT_FAULT_STATUS;
        private static FieldDef fieldFET_SHORT_STATUS; // bit 6
        private static FieldDef fieldVOUT_LOW; //bit 5
        private static FieldDef fieldPGI_STATUS;   // bit 4
        private static FieldDef fieldFET_BAD_STATUS; //bit 3
        private static FieldDef fieldOC_STATUS; //bit 2
        private static FieldDef fieldUV_STATUS; //bit 1
        private static FieldDef fieldOV_STATUS; //bit 0

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen4284FaultStatusRegModel()
        {
            // All eight bits of the byte are defined, one bit each, so every bit maps to exactly
            // one property.
            fieldEXT_FAULT_STATUS = new FieldDef(7, 1);
            fieldFET_SHORT_STATUS = new FieldDef(6, 1);
            fieldVOUT_LOW = new FieldDef(5, 1);
            fieldPGI_STATUS = new FieldDef(4, 1);
            fieldFET_BAD_STATUS = new FieldDef(3, 1);
            fieldOC_STATUS = new FieldDef(2, 1);
            fieldUV_STATUS = new FieldDef(1, 1);
            fieldOV_STATUS = new FieldDef(0, 1);
        }

        /// <summary>
        /// This property and the others below carry PropertyDisable, and their display strings give
        /// the set state first and the clear state second.
        /// </summary>
        [SortedProperty(2)]
        [PropertyDisable]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) EXT_FAULT_IN/EXT_FAULT_IN# Pin is asserted",  "(1'b 0) EXT_FAULT_IN/EXT_FAULT_IN# Pin is NOT asserted"})]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        public bool EXT_FAULT_STATUS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The result depends only on bit 7 of dataValue; a byte of 0x84 (bits 7 and 2)
                // reads true here and for OC_STATUS, and false for the other six.
                return fieldEXT_FAULT_STATUS.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldEXT_FAULT_STATUS.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        [PropertyDisable]
        [SortedProperty(3)]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) FET shorted",  "(1'b 0) FET NOT shorted"})]
        public bool FET_SHORT_STATUS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldFET_SHORT_STATUS.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldFET_SHORT_STATUS.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(4)]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) VOUT Low ",  "(1'b 0) VOUT High"})]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        [PropertyDisable]
        public bool VOUT_LOW
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldVOUT_LOW.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldVOUT_LOW.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyDisable]
        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) PGI/PGI# (PGIO3) deasserted at end of PGI Check Timer",  "(1'b 0) PGI/PGI# (PGIO3) asserted at end of PGI Check Timer"})]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        public bool PGI_STATUS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldPGI_STATUS.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldPGI_STATUS.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyDisable]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) FET Bad Condition Present",  "(1'b 0) NO Fet Bad Condition NOT Present"})]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(5)]
        public bool FET_BAD_STATUS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldFET_BAD_STATUS.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldFET_BAD_STATUS.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyDisable]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) Active Current Limit is Engaged",  "(1'b 0) Active Current Limite NOT Engaged"})]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        [SortedProperty(6)]
        [PropertyFeel("checkbox")]
        public bool OC_STATUS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldOC_STATUS.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldOC_STATUS.SetValueAsBool(dataValue, value);
            }
        }

        [PropertyLook(typeof (PropertyCheckboxLook))]
        [PropertyDisable]
        [SortedProperty(7)]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) Undervoltage (UVH an UVL are Low)",  "(1'b 0) NOT Undervoltage (UVH or UVL High)"})]
        [PropertyFeel("checkbox")]
        public bool UV_STATUS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldUV_STATUS.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldUV_STATUS.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(8)]
        [PropertyDisable]
        [PropertyValueDisplayedAs(new string[]{"(1'b 1) OV Pin is High",  "(1'b 0) OV Pin is Low"})]
        [PropertyLook(typeof (PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool OV_STATUS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldOV_STATUS.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldOV_STATUS.SetValueAsBool(dataValue, value);
            }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The {0} format passes the list string through unchanged, so ValueString is
                // either "None" or a "Set: " list.
                return string.Format("{0}", listBitFieldsThatAreTrue());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string listBitFieldsThatAreTrue()
        {
            List<string> trueFields = new List<string>();
            // GetType() returns the runtime type, so public bool properties inherited from a base
            // class or added by a subclass are also checked and listed if true, whether or not
            // they map to a register bit. Reflection does not promise declaration order, so the
            // order of names in the result is not fixed by this code.
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                // The type test comes first, so GetValue and the cast to bool run only for bool
                // properties. Each GetValue call runs that property's getter, which reads the
                // current dataValue.
                if (property.PropertyType == typeof(bool) && (bool)property.GetValue(this, null))
                {
                    trueFields.Add(property.Name);
                }
            }
            // A byte with no flagged bits, such as 0x00, gives "None" rather than a bare "Set: "
            // prefix.
            if (trueFields.Count == 0)
            {
                return "None";
            }
            // The list uses property names, not the display strings; a byte of 0x41 (bits 6 and 0)
            // yields "Set: " followed by FET_SHORT_STATUS and OV_STATUS, separated by a comma.
            return "Set: " + string.Join(", ", trueFields.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // The entries run from bit 7 down to bit 0, and the base class receives them in that
            // order; listBitFieldsThatAreTrue does not use this array.
            _fieldDefs = new FieldDef[] { fieldEXT_FAULT_STATUS, fieldFET_SHORT_STATUS, fieldVOUT_LOW, fieldPGI_STATUS, fieldFET_BAD_STATUS, fieldOC_STATUS, fieldUV_STATUS, fieldOV_STATUS };
            return _fieldDefs;
        }
    }
}

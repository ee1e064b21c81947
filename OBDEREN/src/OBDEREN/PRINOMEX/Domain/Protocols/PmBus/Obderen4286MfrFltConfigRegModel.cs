/*
 * Models a register with two writable flags, bit 1 and bit 0, shown as checkboxes. The static
 * constructor creates both field definitions, and calcFields passes them to the base constructor.
 * Each property reads or writes its bit in the base's dataValue through GetValueAsBool and
 * SetValueAsBool.
 */
using System.ComponentModel;
using System.Numerics;

using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrFltConfigRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// Both definitions are assigned by the static constructor before calcFields runs here. A
        /// null fvp yields a null name instead of a dereference of fvp.PmbusCommand.
        /// </summary>
        public Obderen4286MfrFltConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _FieldDefLongs;
        #region field defs: name: "fieldDefLongs" type: { FieldDefLong }
        private static FieldDefLong fieldOpToFault;
        private static FieldDefLong fieldOtToFault;

        static Obderen4286MfrFltConfigRegModel()
        {
            // Each call builds a one-bit field whose first argument is the bit number from the
            // table below: (1, 1) is OP_TO_FAULT and (0, 1) is OT_TO_FAULT.
            fieldOpToFault = new FieldDefLong(1, 1);
            fieldOtToFault = new FieldDefLong(0, 1);
        }
   
        /// <summary>
        /// The array lists bit 1 before bit 0, the same order as the table.
        /// </summary>
        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] {
                fieldOpToFault,fieldOtToFault
            };
            return _FieldDefLongs;
        }
        #endregion

        #region ===== properties ... =====
        //Bits  Access  Name 
        //bit 1 : OP_TO_FAULT
        //bit 0 : OT_TO_FAULT
        #region --- bit fields ... ---

        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Allow overpower fault to assert the FLT output","(1'b 0) Do not allow overpower fault to assert the FLT output")]
        [PropertyFeel("checkbox")]
        public bool OP_TO_FAULT
        {
            // The getter and setter share fieldOpToFault, so a value set here is stored in
            // dataValue at bit 1 and read back from there.
            get { return fieldOpToFault.GetValueAsBool(dataValue); }
            set { fieldOpToFault.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Allow overtemperature fault to assert the FLT output", "(1'b 0) Do not allow overtemperature fault to assert the FLT output")]
        [PropertyFeel("checkbox")]
        public bool OT_TO_FAULT
        {
            get { return fieldOtToFault.GetValueAsBool(dataValue); }
            set { fieldOtToFault.SetValueAsBool(dataValue, value); }
        }


        public override string ValueString
        {
            get
            {
                // Returns an empty string, so the register has no summary text beyond its two
                // checkboxes.
                return string.Format("{0}", ""
                 );
            }
        }
        #endregion
        #endregion
    }
}

/*
 * Maps an eight-bit fault register onto seven writable checkbox properties, one per bit from bit 6
 * down to bit 0; bit 7 is defined but has no property. The static constructor creates eight
 * single-bit definitions, and calcFields passes them to the base from bit 7 down to bit 0. Each
 * property reads or writes its own bit in the base's dataValue. Two hidden summary properties,
 * AnyFaults and AnyWarns, return false whatever the bits hold.
 */
using System.ComponentModel;
using System.Numerics;

using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrLoffRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// Runs after the static constructor, so all eight definitions are set when calcFields
        /// builds the array.
        /// </summary>
        public Obderen4286MfrLoffRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _FieldDefLongs;
        #region field defs: name: "fieldDefLongs" type: { FieldDefLong }
        /// <summary>
        /// Included in the array given to the base even though no property reads or writes it.
        /// </summary>
        private static FieldDefLong fieldReserved;
        private static FieldDefLong fieldUV;
        private static FieldDefLong fieldOV;
        private static FieldDefLong fieldOT;
        private static FieldDefLong fieldOC;
        private static FieldDefLong fieldOP;
        private static FieldDefLong fieldFetBad;
        private static FieldDefLong fieldPGI;

        static Obderen4286MfrLoffRegModel()
        {
            // Each call makes a one-bit field whose first argument is the bit number in the table
            // below; for example, (6, 1) is UV_FAULT.
            fieldReserved = new FieldDefLong(7, 1);
            fieldUV = new FieldDefLong(6, 1);
            fieldOV = new FieldDefLong(5, 1);
            fieldOT = new FieldDefLong(4, 1);
            fieldOC = new FieldDefLong(3, 1);
            fieldOP = new FieldDefLong(2, 1);
            fieldFetBad = new FieldDefLong(1, 1);
            fieldPGI = new FieldDefLong(0, 1);
        }

        /// <summary>
        /// The array runs from bit 7 down to bit 0. Because the static field is reassigned here,
        /// each new instance replaces the array with one holding the same definitions.
        /// </summary>
        static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[] {
                fieldReserved,fieldUV,fieldOV,fieldOT,fieldOC,fieldOP,fieldFetBad,fieldPGI
            };
            return _FieldDefLongs;
        }
        #endregion

        #region ===== properties ... =====
        //Bits  Access  Name 
        //bit 7 : Reserved
        //bit 6 : UV_FAULT
        //bit 5 : OV_FAULT
        //bit 4 : OT_FAULT
        //bit 3 : OC_FAULT
        //bit 2 : OP_FAULT
        //bit 1 : FET_BAD_FAULT
        //bit 0 : PGI_FAULT
        #region --- bit fields ... ---
 
        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) VIN undervoltage fault detected", "(1'b 0) OK")]
        [PropertyFeel("checkbox")]
        public bool UV_FAULT
        {
            // Reads and writes both go through fieldUV, so a change made here is stored in
            // dataValue at bit 6.
            get { return fieldUV.GetValueAsBool(dataValue); }
            set { fieldUV.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Sort keys rise from 8 at UV_FAULT to 14 at PGI_FAULT, so the grid lists the faults from
        /// bit 6 down to bit 0.
        /// </summary>
        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) VIN overvoltage fault detected", "(1'b 0) OK")]
        [PropertyFeel("checkbox")]
        public bool OV_FAULT
        {
            get { return fieldOV.GetValueAsBool(dataValue); }
            set { fieldOV.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(10)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Overtemperature fault detected", "(1'b 0) OK")]
        [PropertyFeel("checkbox")]
        public bool OT_FAULT
        {
            get { return fieldOT.GetValueAsBool(dataValue); }
            set { fieldOT.SetValueAsBool(dataValue, value); }
        }


        [SortedProperty(11)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) IOUT overcurrent fault detected", "(1'b 0) OK")]
        [PropertyFeel("checkbox")]
        public bool OC_FAULT
        {
            get { return fieldOC.GetValueAsBool(dataValue); }
            set { fieldOC.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(12)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) PIN overpower fault detected", "(1'b 0) OK")]
        [PropertyFeel("checkbox")]
        public bool OP_FAULT
        {
            get { return fieldOP.GetValueAsBool(dataValue); }
            set { fieldOP.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(13)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) FET bad fault detected", "(1'b 0) OK")]
        [PropertyFeel("checkbox")]
        public bool FET_BAD_FAULT
        {
            get { return fieldFetBad.GetValueAsBool(dataValue); }
            set { fieldFetBad.SetValueAsBool(dataValue, value); }
        }

        [SortedProperty(14)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) PGI watchdog fault detected", "(1'b 0) OK")]
        [PropertyFeel("checkbox")]
        public bool PGI_FAULT
        {
            get { return fieldPGI.GetValueAsBool(dataValue); }
            set { fieldPGI.SetValueAsBool(dataValue, value); }
        }


        /// <summary>
        /// An empty string: the register has no one-line summary and is seen only through its fault
        /// properties.
        /// </summary>
        public override string ValueString
        {
            get
            {
                return string.Format("{0}", ""
                 );
            }
        }
        #endregion
        #endregion

        #region ===== IReviewErrors ... =====

        /// <summary>
        /// Hidden from the grid and fixed at false. It reads none of the fault bits, so even with
        /// UV_FAULT set, AnyFaults stays false.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaults
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Also fixed at false, independent of anything in dataValue.
        /// </summary>
        [Browsable(false)]
        public bool AnyWarns
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}

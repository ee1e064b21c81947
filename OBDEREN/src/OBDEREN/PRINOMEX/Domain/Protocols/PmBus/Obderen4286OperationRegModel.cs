/*
 * Models the one-byte OPERATION register, shown in a property grid as an enum with two defined
 * states, Off (0x00) and On (0x80). The static constructor creates the field definition that
 * calcFields hands to the base class, and OperationValue reads and writes that field in dataValue.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System;
    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286OperationRegModel : RegisterModelByteBase
    {
        public Obderen4286OperationRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;

        private static FieldDef fieldOperation;

        static Obderen4286OperationRegModel()
        {
            fieldOperation = new FieldDef(7, 8);
        }

        public override ushort UShortVal
        {
            get => base.UShortVal;
            // A value that is not a defined eObderen4286Operation member is stored as Off, because
            // Enum.GetName returns null for it: 0x80 is kept as On, while 0x40 or 0x81 is stored
            // as 0x00.
            set
            {
                var convvalue = eObderen4286Operation.Off;
                try
                {
                    if (Enum.GetName(typeof(eObderen4286Operation), (eObderen4286Operation)value) != null)
                    {
                        convvalue = (eObderen4286Operation)value;
                    }
                }
                catch (Exception)
                {
                }

                base.UShortVal = (ushort)convvalue;
            }
        }

        public override ulong VerificationMask => 0xFF;

        public enum eObderen4286Operation
        {
            [PropertyValueDisplayedAs("(0x00) Off")]
            Off = 0x00,

            [PropertyValueDisplayedAs("(0x80) On")]
            On = 0x80,
        }

        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(2)]
        [DisplayName("OPERATION")]
        public eObderen4286Operation OperationValue
        {
            get { return fieldOperation.GetValueAsEnum<eObderen4286Operation>(dataValue); }
            set { fieldOperation.SetValueAsEnum<eObderen4286Operation>(dataValue, value); }
        }

        public override string ValueString => string.Format("OP = {0}", OperationValue);

        public override string ToString()
        {
            // Shows the raw value as four hex digits followed by ValueString, for example "0x0080
            // (OP = On)".
            var retVal = string.Format("0x{0:X4}   ({1})",
                dataValue.RawUShortVal,
                ValueString);
            return retVal;
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
                             {
                                 fieldOperation
                             };
            return _fieldDefs;
        }
    }
}

/*
 * Exposes the adm127X OPERATION byte as a single checkbox, ON, which reads and writes one bit of
 * dataValue; the rest of the byte is declared as a reserved field and is not shown. ValueString is
 * empty, so the first tab shows no summary text for this register.
 */
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Utilities;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using global::OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using global::OBDEREN.PRINOMEX.PropertyStuff;

    using VisualHint.SmartPropertyGrid;


    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Adm127XOperationRegModel : RegisterModelByteBase
    {
        public Adm127XOperationRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _FieldDefs;

        private static FieldDef[] calcFields()
        {
            _FieldDefs = new FieldDef[]
                       { fldOn, fldReserved };

            return _FieldDefs;
        }

        #region 1,2 Tabs

        public override string ValueString    // First Tab, string view of property.
        {
            get
            {
                return $"";
            }
        }

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Hot swap output ENABLED", "(1'b 0) Hot swap output DISABLED" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        public bool ON 
        {
            get { return fldOn.GetValueAsBool(dataValue); }
            set { fldOn.SetValueAsBool(dataValue, value); }
        }
        #endregion

        static FieldDef fldOn;
        static FieldDef fldReserved;

        static Adm127XOperationRegModel()
        {
            fldOn = new FieldDef(7, 1);
            fldReserved = new FieldDef(6, 7);
        }
    }
}

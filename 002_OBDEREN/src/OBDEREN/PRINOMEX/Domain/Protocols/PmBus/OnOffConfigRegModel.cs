using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// PMBus ON_OFF_CONFIG (0x02): the five bits of the PMBus standard that choose how the CONTROL
    /// pin and the OPERATION command turn the output on and off.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class OnOffConfigRegModel : RegisterModelByteBase
    {
        public OnOffConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;
        private static FieldDef fieldPU = new FieldDef(4, 1);
        private static FieldDef fieldCMD = new FieldDef(3, 1);
        private static FieldDef fieldCP = new FieldDef(2, 1);
        private static FieldDef fieldPOL = new FieldDef(1, 1);
        private static FieldDef fieldCPA = new FieldDef(0, 1);

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Output on only when CONTROL pin and OPERATION allow", "(1'b 0) Output on whenever power is present")]
        [SortedProperty(1)]
        public bool PU
        {
            get => fieldPU.GetValueAsBool(dataValue);
            set => fieldPU.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) OPERATION command is obeyed", "(1'b 0) OPERATION command is ignored")]
        [SortedProperty(2)]
        public bool CMD
        {
            get => fieldCMD.GetValueAsBool(dataValue);
            set => fieldCMD.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) CONTROL pin is obeyed", "(1'b 0) CONTROL pin is ignored")]
        [SortedProperty(3)]
        public bool CP
        {
            get => fieldCP.GetValueAsBool(dataValue);
            set => fieldCP.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) CONTROL pin active high", "(1'b 0) CONTROL pin active low")]
        [SortedProperty(4)]
        public bool POL
        {
            get => fieldPOL.GetValueAsBool(dataValue);
            set => fieldPOL.SetValueAsBool(dataValue, value);
        }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Turn off at once when CONTROL is negated", "(1'b 0) Use the programmed turn-off delay and fall time")]
        [SortedProperty(5)]
        public bool CPA
        {
            get => fieldCPA.GetValueAsBool(dataValue);
            set => fieldCPA.SetValueAsBool(dataValue, value);
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldPU, fieldCMD, fieldCP, fieldPOL, fieldCPA };
            return _fieldDefs;
        }
    }
}

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;


    using VisualHint.SmartPropertyGrid;
    using Linear.Common.Utilities;

    using OBDEREN.PRINOMEX.PropertyStuff;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284AdinDiffAlarmRegModel : Obderen4284DiffAlarmRegisterModelBase
    {
        public Obderen4284AdinDiffAlarmRegModel(string regName, FieldValuePair fvp)
            : base
        (
            regName, fvp
        )
        {}
    }
}

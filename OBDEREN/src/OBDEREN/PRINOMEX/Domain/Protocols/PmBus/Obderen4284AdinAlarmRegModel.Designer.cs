namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;


    using VisualHint.SmartPropertyGrid;
    using Linear.Common.Utilities;

    using OBDEREN.PRINOMEX.PropertyStuff;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284AdinAlarmRegModel : Obderen4284SEAlarmRegisterModelBase
    {
        public Obderen4284AdinAlarmRegModel(string regName, FieldValuePair fvp)
            : base
        (
            regName, fvp
        )
        {}
    }
}

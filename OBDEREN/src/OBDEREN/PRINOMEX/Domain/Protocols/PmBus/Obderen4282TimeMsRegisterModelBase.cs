/*
 * Time register model whose float value is the raw data byte. Reads give 0 to 255, and writes cast
 * to byte, which drops any fraction. Grids show it through RegModelTimeMsByteDirectConverter.
 */
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(RegModelTimeMsByteDirectConverter))]
    public class Obderen4282TimeMsRegisterModelBase : FloatRegisterModelBase
    {
        public Obderen4282TimeMsRegisterModelBase(string regName, FieldValuePair fvp)
            : base(regName, fvp)
        {
        }

        public override float FloatVal
        {
            get
            {
                return dataValue.ByteValue;
            }
            set
            {
                dataValue.ByteValue = (byte)value;
            }
        }
    }
}

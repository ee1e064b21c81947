/*
 * EnumReg that moves its shadow value as a 16-bit word. doRead replaces the shadow with ReadWord
 * at the command address, and doWrite sends it with WriteWord. setValue and getValue only touch
 * the shadow.
 */
using Linear.Common.Interfaces;
using Linear.Common.Interfaces.Dut;

namespace Linear.Common.RegisterMapping
{
    public class WordEnumReg<EnumType> : EnumReg<EnumType>
    {
        public WordEnumReg(IDongle dongle, byte commandAddr)
            : base(dongle, commandAddr)
        {
            
        }

        protected override void doWrite()
        {
            _dongle.WriteWord(_commandAddr, _shadowValue);
        }

        protected override void doRead()
        {
            _shadowValue = _dongle.ReadWord(_commandAddr);
        }

        protected override void setValue(ushort value)
        {
            _shadowValue = value;
        }

        protected override ushort getValue()
        {
            return _shadowValue;
        }
    }
}

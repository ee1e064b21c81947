/*
 * Register whose local copy moves as one word. DoRead overwrites _ushortVal with ReadWord at the
 * command address, and DoWrite sends the whole copy with WriteWord.
 */
using Linear.Common.Interfaces.Dut;

namespace Linear.Common.RegisterMapping
{
    public class WordRegister : Linear.Common.RegisterMapping.Register
    {
        public WordRegister(IDongle dongle, ushort commandAddress)
            : base(dongle, commandAddress) 
        {
            
        }

        public override void DoWrite()
        {
            _dongle.WriteWord(_commandAddress, _ushortVal);
        }

        public override void DoRead()
        {
            _ushortVal = _dongle.ReadWord(_commandAddress);
        }
    }
}

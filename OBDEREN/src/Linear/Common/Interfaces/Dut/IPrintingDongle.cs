/*
 * Extends IDongle with a write-only ushort NextRead, which callers cannot read back.
 */
namespace Linear.Common.Interfaces.Dut
{
    public interface IPrintingDongle : IDongle
    {
        ushort NextRead { set; }
    }
}

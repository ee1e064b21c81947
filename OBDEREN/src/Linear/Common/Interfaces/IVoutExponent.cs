/*
 * A single settable integer, VoutExponentValue, is the whole contract.
 */
namespace Linear.Common.Interfaces
{
    public interface IVoutExponent
    {
        int VoutExponentValue { get; set; }
    }
}

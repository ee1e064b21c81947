/*
 * Exposes a transaction's outgoing data as a single string.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.I2C
{
    public interface ITransactionOutput
    {
        string StringToSend { get; }
    }
}

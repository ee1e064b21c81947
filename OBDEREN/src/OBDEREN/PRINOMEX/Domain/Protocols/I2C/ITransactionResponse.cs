/*
 * Exposes a transaction's reply as a single string.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.I2C
{
    public interface ITransactionResponse
    {
        string StringResponse { get; }
    }
}

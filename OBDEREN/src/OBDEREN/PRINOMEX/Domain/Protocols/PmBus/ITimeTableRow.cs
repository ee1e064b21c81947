/*
 * A time-table row that is filled in column by column through SetColumn and read back as
 * RowString.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface ITimeTableRow
    {
        string RowString { get; }
        void SetColumn(string parent, string name, string value);
    }
}

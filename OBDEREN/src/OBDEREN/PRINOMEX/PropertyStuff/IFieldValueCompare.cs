/*
 * Read-only view of one comparison row. It gives register, chip and page labels as strings, and
 * expected and actual values each in plain and hex string form. It also carries the FieldValuePair
 * reference and the other PmBusDataValue.
 */
using System.Windows.Forms;

using System.Runtime.Serialization.Formatters.Binary;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;


using OBDEREN.PRINOMEX.UserInterface.Controls;
using System.Diagnostics.CodeAnalysis;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public interface IFieldValueCompare
    {
        string RegisterName { get; }
        string ChipName { get; }
        string Page { get; }
        string ExpectedHexValue { get; }
        string ExpectedValue { get; }
        string ActualHexValue { get; }
        string ActualValue { get; }

        FieldValuePair Reference { get; }
        PmBusDataValue OtherValue { get; }
    }
}

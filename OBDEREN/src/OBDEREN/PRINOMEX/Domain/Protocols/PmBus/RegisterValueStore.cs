/*
 * Creates PMBus register values through each command's CreateValue for the given working modes,
 * records each under the command's name and hands it back to the caller.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.Collections.Generic;

    using static FieldValuePair;

    public class RegisterValueStore: IRegisterValueStore
    {
        Dictionary<string, PmBusDataValue> _registerValues;

        public RegisterValueStore()
        {
            _registerValues = new Dictionary<string, PmBusDataValue>();
        }

        public PmBusDataValue CreateWordReg(CltPmbusCommand cmd, IWorkingModes modes)
        {
            PmBusDataValue value = cmd.CreateValue(modes);

            // Dictionary.Add throws ArgumentException when the name already exists, so each
            // command name can be created only once per store.
            _registerValues.Add(cmd.Name, value);

            return value;
        }
    }
}

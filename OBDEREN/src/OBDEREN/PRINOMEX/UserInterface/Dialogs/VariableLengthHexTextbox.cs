using Linear.Common.UserInputValidators;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Hex input of any length up to NumBytes; AllHexBytes gives the bytes typed.
    /// </summary>
    public class VariableLengthHexTextbox : PersistableHexTextboxBase
    {
        /// <summary>
        /// The bytes of the current text as the validator reads them (zero bytes when the text is
        /// not hex).
        /// </summary>
        public byte[] AllHexBytes
        {
            get
            {
                return VariableLengthHexInputValidator.ValidateHexInput(Text, NumBytes).OutputValue;
            }
        }

        protected override string doValidate(string input, int? numBytes)
        {
            return VariableLengthHexInputValidator.ValidateHexInput(input, numBytes).CoercedString;
        }
    }
}

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    using System.Windows.Forms;
    using Linear.Common.UserInputValidators;



    /// <summary>
    /// FixedLengthHexTextbox is a control for arbitrarily bit-length hex input
    /// </summary>
    public class FixedLengthHexTextbox : PersistableHexTextboxBase
    {

        /// <summary>
        /// Construct an instance of FixedLengthHexInput
        /// </summary>
        public FixedLengthHexTextbox() : base()
        {
            // Defaults to one byte; NumBytes.Value is read without a null check, so it must stay
            // set.
            NumBytes = 1;
        }



        /// <summary>
        /// Gets/sets the minimum allowed value
        /// </summary>
        public ulong? MinVal { get; set; } = null;

        /// <summary>
        /// Gets/sets the maximum allowed value
        /// </summary>
        public ulong? MaxVal { get; set; } = null;




        /// <summary>
        /// Gets the value as an unsigned integer
        /// </summary>
        public ulong Value
        {
            get
            {
                // Revalidates the current Text on every read, so the value tracks edits and limit
                // changes. The result does not say whether the entry was valid; check
                // HasValidValue first.
                ValidationResult<ulong> validationResult = FixedLengthHexInputValidator.ValidateHexInput(
                    Text, NumBytes.Value, MinVal, MaxVal);

                return validationResult.OutputValue;
            }
        }

        /// <summary>
        /// Gets whether the textbox content is valid and can produce an output value
        /// </summary>
        public bool HasValidValue
        {
            get
            {
                ValidationResult<ulong> validationResult = FixedLengthHexInputValidator.ValidateHexInput(
                    Text, NumBytes.Value, MinVal, MaxVal);

                return validationResult.IsValid;
            }
        }

        /// <inheritdoc/>
        protected override string doValidate(string input, int? numBytes)
        {
            // Validates against the instance's NumBytes, not the numBytes parameter, so the byte
            // length set on this control always governs the coerced text.
            ValidationResult<ulong> validationResult = FixedLengthHexInputValidator.ValidateHexInput(
                input, NumBytes.Value, MinVal, MaxVal);

            // Returns the validator's corrected form of the input instead of a pass/fail flag.
            return validationResult.CoercedString;
        }
    }
}

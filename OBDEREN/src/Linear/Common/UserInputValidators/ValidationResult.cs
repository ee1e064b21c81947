/*
 * Holds one validation outcome built by the hex validators: the typed parsed value, the normalized
 * hex string to show, and a flag for whether the input was accepted as given.
 */
using System;

namespace Linear.Common.UserInputValidators
{
    #region Class ValidationResult<T>
    public class ValidationResult<T>
    {
        // Fields:

        private string _rawInput;
        private string _coercedString;
        private readonly T m_value;
        private readonly bool m_isValid;

        public ValidationResult(String rawInput, string coercedString, T value, bool isValid)
        {
            _rawInput = rawInput;
            _coercedString = coercedString;
            m_value = value;
            m_isValid = isValid;
        }

        // Properties:  (None Are Settable...)

        public T OutputValue { get { return m_value; } }
        /// <summary>
        /// False when a validator rejected, clamped or truncated the input.
        /// </summary>
        public bool IsValid { get { return m_isValid; } }
        public string CoercedString { get { return _coercedString; } }
    }
    #endregion
}

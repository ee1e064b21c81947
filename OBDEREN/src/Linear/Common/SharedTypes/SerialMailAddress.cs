/*
 * Holds one mail address and an optional display name in public fields. The fields are either set
 * directly or parsed from a single text string.
 */
using System;

namespace Linear.Common.SharedTypes
{
    [Serializable]
    public class SerialMailAddress
    {
        public string Address;
        public string DisplayName;

        public SerialMailAddress()
        {
        }

        /// <summary>
        /// Parses the string in two parts. The display name is the trimmed text after the start
        /// marker, up to the next end marker. The address is the trimmed text before the start
        /// marker, or the whole string when there is no start marker. A null input or any other
        /// failure is rethrown as a plain Exception, and the original error is dropped.
        /// </summary>
        public SerialMailAddress(string UnparsedAddressString)
        {
            try
            {
                int start = UnparsedAddressString.IndexOf("");
                int end = UnparsedAddressString.IndexOf("");
                if (start < end & start != -1 & end != -1)
                {
                    DisplayName = UnparsedAddressString.Substring(start + 1);
                    DisplayName = DisplayName.Substring(0, DisplayName.IndexOf("")).Trim();
                }
                if (start == -1)
                {
                    start = UnparsedAddressString.Length;
                }
                Address = UnparsedAddressString.Substring(0, start).Trim();
            }
            catch (Exception)
            {
                throw new Exception("");
            }
        }

        public SerialMailAddress(string Address, string DisplayName)
        {
            this.Address = Address;
            this.DisplayName = DisplayName;
        }
    }
}

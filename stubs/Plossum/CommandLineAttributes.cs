// Stand-in for the Plossum command-line library's attributes: [CommandLineManager] names the program for the
// usage header, [CommandLineOption] marks the public fields and properties the parser fills.
using System;

namespace Plossum.CommandLine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CommandLineManagerAttribute : Attribute
    {
        public string ApplicationName { get; set; }

        public string Copyright { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class CommandLineOptionAttribute : Attribute
    {
        /// <summary>
        /// Other names for the option besides the member's own, separated by commas or spaces.
        /// </summary>
        public string Aliases { get; set; }

        public string Description { get; set; }
    }

    /// <summary>
    /// Thrown by an option's setter to reject its value; the parser reports the message as an error.
    /// </summary>
    public class InvalidOptionValueException : Exception
    {
        public InvalidOptionValueException(string message, bool includeOptionName)
            : base(message)
        {
            IncludeOptionName = includeOptionName;
        }

        public InvalidOptionValueException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// When set, the parser puts the option's name in front of the message.
        /// </summary>
        public bool IncludeOptionName { get; private set; }
    }
}

/*
 * Describes a command with a 16-bit command code. When no name was given, Name falls back to the
 * code in hex, and CreateHidden builds an instance marked as not user-accessible.
 */
using System;

using Linear.common.mh.LabInterfaces;

namespace Linear.Common.ObderenPackingLibrary
{
    public class ExtendedCommandInfo : CommandInfoBase
    {
        private ushort _commandCode;

        public ExtendedCommandInfo(ushort commandCode, PMBusDataType dataType, bool paged)
            : base(dataType, paged)
        {
            _commandCode = commandCode;
        }

        public ExtendedCommandInfo(ushort commandCode, PMBusDataType dataType, string name, bool paged)
            : base(dataType, name, paged)
        {
            _commandCode = commandCode;
        }

        public ushort CommandCode
        {
            get { return _commandCode; }
            set { _commandCode = value; }
        }

        public override string Name
        {
            // A null or empty name gives the code as at least two uppercase hex digits: 0x05 gives
            // "05" and 0x1A5 gives "1A5".
            get { return String.IsNullOrEmpty(base.Name) ? _commandCode.ToString("X2") : base.Name; }
        }

        /// <summary>
        /// Hidden only by setting the flag to false after construction; a constructed instance is
        /// visible, since the flag defaults to true.
        /// </summary>
        public static ExtendedCommandInfo CreateHidden(ushort commandCode, PMBusDataType dataType, string name, bool paged)
        {
            return new ExtendedCommandInfo(commandCode, dataType, name, paged) {_isUserAccessible = false};
        }
    }
}

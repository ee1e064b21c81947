/*
 * Describes one command by its code, built on the base type's data type, name and paging flag,
 * with Name falling back to the code.
 */
using System;
using System.Xml.Serialization;

namespace Linear.Common.ObderenPackingLibrary
{
    /// <summary>
    /// This class extends CommandInfoBase and adds:
    /// * the CommandCode
    /// * the Name
    /// </summary>
    public class CommandInfo : CommandInfoBase
    {
        private Byte _commandCode;
        public Byte CommandCode
        {
            get { return _commandCode; }
            set { _commandCode = value; }
        }

        /// <summary>
        /// With no name given, Name shows the code instead.
        /// </summary>
        public CommandInfo(byte commandCode, common.mh.LabInterfaces.PMBusDataType dataType, bool paged)
            : base(dataType, paged)
        {
            _commandCode = commandCode;
        }

        public CommandInfo(byte commandCode, common.mh.LabInterfaces.PMBusDataType dataType, String name, bool paged) 
            : base(dataType, name, paged)
        {
            _commandCode = commandCode;
        }

        /// <summary>
        /// Builds a command marked as not user accessible by setting the base _isUserAccessible
        /// field after construction.
        /// </summary>
        public static CommandInfo CreateHidden(byte commandCode, common.mh.LabInterfaces.PMBusDataType dataType, String name, bool paged)
        {
            return new CommandInfo
                (
                commandCode,
                dataType,
                name,
                paged
                )
            {
                _isUserAccessible = false
            };
        }

        /// <summary>
        /// Falls back to the code as two uppercase hex digits when the base name is null or empty,
        /// so code 0x1A shows as "1A".
        /// </summary>
        public override String Name
        {
            get
            {
                if (string.IsNullOrEmpty(base.Name))
                {
                    return _commandCode.ToString("X2");
                }
                return base.Name;
            }
        }
    }
}

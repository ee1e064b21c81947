using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Command Field is the first field in a write stream.
    /// </summary>
    [DisplayFieldNum(0)]
    public class CommandField : ProtocolDecodeFieldBase
    {
        /// <summary>
        /// build constructor.
        /// </summary>
        /// <param name="decodeBits"></param>
        public CommandField(List<FrameBit> decodeBits) : base("Command", 2, decodeBits) { }
        /// <summary>
        /// enum to string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override string FriendlyValue(ushort value)
        {
            // Two bits can only give 0 to 3, and each has a name.
            eType type = (eType)value;
            return Enum.GetName(typeof(eType), (object)type);
        }

        /// <summary>
        /// the various parsed values
        /// </summary>
        public enum eType
        {
            Read = 0,
            Write = 1,
            Force_VIN_EN = 2,
            Release_VIN_EN = 3
        }

        /// <summary>
        /// self explanatory
        /// </summary>
        public eType Type
        {
            get { return (eType)mValue; }
        }
    }
}

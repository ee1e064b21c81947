/*
 * Represents an SMBus command code of up to 16 bits together with a display name, exposing its
 * high and low bytes and saving both values through custom binary serialization. A code whose high
 * byte is nonzero counts as extended. ToString returns the name, which is the empty string unless
 * one was given.
 */
using System;
using System.Runtime.Serialization;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{	
	[SerializableAttribute]
    public class SmBusCommand : ISerializable
    {
        #region Fields and Properties

        // Enables a demo board's selector mux (after PAGE 0xFE); the first commit gives no code for it, 0xFA stands in.
        public static readonly SmBusCommand SelectorMuxEnable = new SmBusCommand(0xFA, "SelectorMuxEnable");

        private ushort mCommand;
        /// <summary>
        /// For example, 0x01FE is extended, with CommandHigh 0x01 and CommandLow 0xFE, while 0x00FE
        /// is not extended.
        /// </summary>
        public bool IsExtended
        {
            get
            {
                return (mCommand & 0xff00) != 0;
            }
        }

        public ushort Command
        {
            get{return mCommand;}
        }

        /// <summary>
        /// Returns only the low byte, so the high byte of an extended code is not included here.
        /// </summary>
        public byte CommandByte
        {
            get
            {
                return CommandLow;
            }
        }

        public byte CommandHigh
        {
            get
            {
                return (byte)((mCommand & 0xff00)>> 8) ;
            }
        }

        public byte CommandLow
        {
            get
            {
                return (byte)(mCommand & 0xff);
            }
        }

        private string mName;

        #endregion

        /// <summary>
        /// With no name given, ToString returns the empty string.
        /// </summary>
        public SmBusCommand(ushort command)
        {
            mName = Utils.stringIntern("");

            mCommand = command;
        }

        public SmBusCommand(ushort command, string name)
        {
            mName = Utils.stringIntern("");
            mCommand = command;
            mName = Utils.stringIntern(name);
        }

        #region ISerializable Members
        /// <summary>
        /// The name and the command code are restored; data saved without a code gives zero.
        /// </summary>
        protected SmBusCommand(SerializationInfo info, StreamingContext context)
        {
            mName = Utils.stringIntern("");
            mName = Utils.stringIntern(info.GetString("Name"));
            // The entries are scanned first because GetUInt16 throws when the name is absent; the
            // name, by contrast, is read without such a check.
            foreach (SerializationEntry entry in info)
            {
                if (entry.Name == "Command")
                {
                    mCommand = info.GetUInt16("Command");
                }
            }
        }

        /// <summary>
        /// Writes the same two entry names that the serialization constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Name", mName);
            info.AddValue("Command", mCommand);
        }
        #endregion


        public override string ToString()
        {
            return mName;
        }

    }
}

/*
 * Describes one PMBus command: its code, data byte count, name, units, limits, data encoding,
 * global flag, and optionally direct coefficients or a fixed Linear11 exponent. Static factories
 * build a descriptor for each encoding, and the private fluent setters turn on wire-format flags,
 * which CreateEEBackedCommand copies when it clones a RAM command under an EE code. Both
 * GetCommand overloads use one static Commands table, built on the first lookup. The conversion
 * methods turn a PmBusDataValue or raw bytes into display text with units. Equality compares
 * command code and name, while the hash uses the code alone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Linq;
using Linear.Common.PmbusNumLib;
using Linear.Common.Protocols.Pmbus;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusCommand : SmBusCommand, IEquatable<CltPmbusCommand>, ISerializable
    {
        /// <summary>
        /// Coefficients for the PmBusDirect data type; the CreatePmBusDirect factories set them
        /// through an object initializer.
        /// </summary>
        private PmBusDirectCoefficients _pmBusDirectCoefficients;
        /// <summary>
        /// Coefficients for the Direct and DirectByte types; CreateEEBackedCommand passes them on
        /// to its clone.
        /// </summary>
        private DirectCoefficients _directCoefs;
        /// <summary>
        /// Limits spanning the whole float range, shared as one instance by all the direct-type
        /// factories.
        /// </summary>
        private static readonly CltPmbusParameterLimits dummyLimits = new CltPmbusParameterLimits(float.MinValue, float.MaxValue);

        #region Deserialization Constructor

        /// <summary>
        /// Only the base class reads from info; of this class's own fields only _unitType is set,
        /// and the rest keep their default values.
        /// </summary>
        protected CltPmbusCommand(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            _unitType = eUnitType.None;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Direct values are two data bytes, and the enum name of units becomes the Units string.
        /// </summary>
        private static CltPmbusCommand CreateDirect(ushort cmdCode, string name, eUnitType units, DirectCoefficients coefs, bool global)
        {
            return new CltPmbusCommand(cmdCode, 2, name, units.ToString(), CltPmbusCommand.dummyLimits, PmBusDataValue.eDataType.Direct, global, false) { DirectCoefs = coefs};
        }

        /// <summary>
        /// DirectByte uses a single data byte, with the same coefficient handling as CreateDirect.
        /// </summary>
        private static CltPmbusCommand CreateDirectByte(ushort cmdCode, string name, eUnitType units, DirectCoefficients coefs, bool global)
        {
            return new CltPmbusCommand(cmdCode, 1, name, units.ToString(), dummyLimits, PmBusDataValue.eDataType.DirectByte, global, false) { DirectCoefs = coefs};
        }
        public static CltPmbusCommand CreatePmBusDirect(ushort cmdCode, string name, eUnitType units, PmBusDirectCoefficients pmbusDirectCoefficients, bool global)
        {
            return new CltPmbusCommand(cmdCode, 2, name, units.ToString(), CltPmbusCommand.dummyLimits, PmBusDataValue.eDataType.PmBusDirect, global, false) { PmBusDirectCoefficients = pmbusDirectCoefficients};
        }
        /// <summary>
        /// Name rules: an empty name becomes the enum member name; a name of two or more characters
        /// starting with '+' appends its remainder, so "+_P1" on member X gives "X_P1"; a lone "+"
        /// or any other text is used as given.
        /// </summary>
        public static CltPmbusCommand CreatePmBusDirect(Enum cmdCode, bool global,string name="")
        {
            if (name.Length == 0)//default is no name, must be OK by those callers that have directly reference names
            {
                name = cmdCode.ToString();
            }
            else if (name.Length > 1 && name[0] == '+')//passed a prefix
            {
                    name = cmdCode.ToString() + name.Substring(1);//APPENDS the suffix
            }
            //else name as given

            ushort cmdCd = Convert.ToUInt16 (cmdCode);
            // Coefficients (1, 0, 0) are the default when none are given.
            return new CltPmbusCommand(cmdCd, 2, name, "", CltPmbusCommand.dummyLimits, PmBusDataValue.eDataType.PmBusDirect, global, false) { PmBusDirectCoefficients = new PmBusDirectCoefficients(1, 0, 0) };
        }

        /// <summary>
        /// Clones ramCmd under the code and name of enumValue, copying byte count, units, limits,
        /// data type, global and percent-of-Vout flags, the three wire flags and DirectCoefs.
        /// PmBusDirectCoefficients, fixed exponent, UnitType and command type are not carried over.
        /// </summary>
        private static CltPmbusCommand CreateEEBackedCommand<TEnum>(TEnum enumValue, CltPmbusCommand ramCmd)
           where TEnum : struct, IConvertible
        {
            // The struct, IConvertible constraint also admits types such as int, so the enum check
            // has to happen at run time.
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException ("CreateEEBackedCommand<TEnum> called with non-enum");
            }

            // Enum.Parse turns the name back into the enum value, and Convert.ToByte throws
            // OverflowException if it is outside 0 to 255, so EE-backed codes are limited to one
            // byte.
            var RAMdont1 = new CltPmbusCommand(
                (ushort) Convert.ToByte(Enum.Parse(typeof(TEnum),enumValue.ToString())),
                ramCmd.NumDataBytes,
                enumValue.ToString() ,
                ramCmd.Units.ToString(),
                ramCmd.Limits,
                ramCmd.DataType,
                ramCmd.Global,
                ramCmd.ShowValueAsPercentOfVout
                );
            // Each wire-format flag is set only when the source command has it, using the private
            // fluent setters.
            if (ramCmd.ForceBytewiseWrite)
            {
                RAMdont1.SetForceBytewiseWrite();
            }

            if (ramCmd.WireBigEndian)
            {
                RAMdont1.SetWireBigEndian();
            }

            if (ramCmd.TwoAddressRead)
            {
                RAMdont1.SetTwoAddressRead();
            }
            // The clone gets the same DirectCoefs value as the source.
            RAMdont1.DirectCoefs = ramCmd.DirectCoefs;
            return RAMdont1;
        }


        public PmBusDirectCoefficients PmBusDirectCoefficients
        {
            get{return _pmBusDirectCoefficients;}
            set{_pmBusDirectCoefficients = value;}
        }
        public DirectCoefficients DirectCoefs
        {
            get { return _directCoefs; }
            set { _directCoefs = value; }
        }

        /// <summary>
        /// No fixed byte count (0) and no limits, since the block length is not part of this
        /// descriptor.
        /// </summary>
        public static CltPmbusCommand CreateBlockWriteBlockReadProcessCall(Enum cmd, bool global)
        {
            return new CltPmbusCommand(Convert.ToUInt16(cmd), 0, cmd.ToString(), "", (CltPmbusParameterLimits)null, PmBusDataValue.eDataType.BlockWriteBlockReadProcessCall, global, false);
        }

        public static CltPmbusCommand CreateByteBlock(Enum cmd, bool global)
        {
            return new CltPmbusCommand(Convert.ToUInt16(cmd), 0, cmd.ToString(), "", (CltPmbusParameterLimits)null, PmBusDataValue.eDataType.ByteBlockRead, global, false);
        }
        
        
        /// <summary>
        /// length becomes NumDataBytes; the constructor asserts 0 to 256 in debug builds only.
        /// </summary>
        public static CltPmbusCommand CreateByteBlock(Enum cmd, bool global, int length)
        {
            var ret= new CltPmbusCommand(Convert.ToUInt16(cmd), length, cmd.ToString(), "", (CltPmbusParameterLimits)null, PmBusDataValue.eDataType.ByteBlockRead, global, false);
            return ret;
        }
        /// <summary>
        /// Same fields as CreateByteBlock with a length, but typed FixedByteBlock instead of
        /// ByteBlockRead.
        /// </summary>
        public static CltPmbusCommand CreateFixedByteBlock(Enum cmd, bool global, int length)
        {
            return new CltPmbusCommand(Convert.ToUInt16(cmd), length, cmd.ToString(), "", (CltPmbusParameterLimits)null, PmBusDataValue.eDataType.FixedByteBlock, global, false);
        }

        /// <summary>
        /// Uses the same empty, '+' suffix or literal name rules as CreatePmBusDirect; one data
        /// byte, no units or limits.
        /// </summary>
        public static CltPmbusCommand CreateByte(Enum cmd, bool global, string name="")
        {
            if (name.Length == 0)//default is no name, must be OK by those callers that have directly reference names
            {
                name = cmd.ToString();
            }
            else if(name.Length > 1 && name[0] == '+')//passed a prefix
            {
                name = cmd.ToString() + name.Substring(1);//APPENDS the suffix
            }
            //else name as given
            return new CltPmbusCommand(Convert.ToUInt16(cmd), 1, name, "", (CltPmbusParameterLimits)null, PmBusDataValue.eDataType.Byte, global, false);
        }

        /// <summary>
        /// Same name rules as CreateByte, but with two data bytes and the Word type.
        /// </summary>
        public static CltPmbusCommand CreateWord(Enum cmd, bool global, string name="")
        {
            if (name.Length == 0)//default is no name, must be OK by those callers that have directly reference names
            {
                name = cmd.ToString();
            }
            else if (name.Length > 1 && name[0] == '+') //passed a prefix
            {
                name = cmd.ToString() + name.Substring(1);//APPENDS the suffix
            }
            //else name as given
            return new CltPmbusCommand(Convert.ToUInt16(cmd), 2, name, "", (CltPmbusParameterLimits)null, PmBusDataValue.eDataType.Word, global, false);
        }
        
        
        /// <summary>
        /// The default name is the enum member name; unlike CreateByte, neither overload gives '+'
        /// any meaning.
        /// </summary>
        public static CltPmbusCommand CreateLin5s11s(Enum cmd, bool global)
        {
            return CreateLin5s11s(cmd, global, cmd.ToString());
        }

        public static CltPmbusCommand CreateLin5s11s(Enum cmd, bool global, string name)
        {
            return new CltPmbusCommand(Convert.ToUInt16(cmd), 2, name, "", (CltPmbusParameterLimits)null, PmBusDataValue.eDataType.LinearFloat5_11, global, false);
        }

        /// <summary>
        /// Two data bytes, decoded as LinearFloat16s.
        /// </summary>
        public static CltPmbusCommand CreateLin16s(Enum cmd, bool global)
        {
            return new CltPmbusCommand(Convert.ToUInt16(cmd), 2, cmd.ToString(), "", (CltPmbusParameterLimits)null, PmBusDataValue.eDataType.LinearFloat16s, global, false);
        }

        public static CltPmbusCommand CreateSendByte(Enum cmd, bool global)
        {
            // The code goes through Convert.ToByte, so values above 255 throw OverflowException
            // where the other factories accept up to 65535; there are no data bytes.
            return new CltPmbusCommand((ushort)Convert.ToByte(cmd), 0, cmd.ToString(), "", (CltPmbusParameterLimits)null, PmBusDataValue.eDataType.SendByte, global, false);
        }

        /// <summary>
        /// Two commands are equal when both the code and the name match, using case-sensitive
        /// ordinal comparison of the names.
        /// </summary>
        public bool Equals(CltPmbusCommand cltPmbusCommand)
        {
            if (cltPmbusCommand == null) return false;
            if (ReferenceEquals(this, cltPmbusCommand)) return true;

            return mCommandCode == cltPmbusCommand.mCommandCode && string.Equals(cltPmbusCommand.Name, Name);
        }

        /// <summary>
        /// Created to fix warning 'does not override Object.Equals(object)'.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            // The as cast yields null for any other type, which the typed overload turns into
            // false.
            return Equals(obj as CltPmbusCommand);
        }

        /// <summary>
        /// Created to fix warning 'does not override Object.GetHashCode()'. It is safe to use cmd code as it is unique for a command.
        /// </summary>
        public override int GetHashCode()
        {
            // Commands with the same code but different names are unequal yet share a hash, which
            // hashing allows.
            return mCommandCode;
        }

        #endregion

        #region Static Functions

        /// <summary>
        /// The table is created on the first lookup through either overload and then kept for all
        /// later calls.
        /// </summary>
        public static CltPmbusCommand GetCommand(ePmbusCommand commandId)
        {
            if (mCommands == null)
                mCommands = new Commands();

            return mCommands[commandId];
        }

        public static CltPmbusCommand GetCommand(string commandName)
        {
            if (mCommands == null)
                mCommands = new Commands();

            return mCommands[commandName];
        }

        #endregion



        #region ***** Methods *****
        /// <summary>
        /// Passes this command to the transport along with the address, so the transport can read
        /// its code, size and type.
        /// </summary>
        public PmBusDataValue ReadCommandValue(IPmbusTransport transport, PmBusAddress address)
        {
            return transport.ReadCommandValue(address, this);
        }

        #endregion

        #region ***** Properties *****

        public PmBusDataValue.eDataType DataType
        {
            set { mDataType = value; }
            get { return mDataType; }
        }

        public CltPmbusParameterLimits Limits
        {
            set { mLimits = value; }
            get { return mLimits; }
        }

        /// <summary>
        /// Interned, so equal unit strings share a single instance.
        /// </summary>
        public string Units
        {
            set{mUnits = Utils.stringIntern(value);}
            get{return mUnits;}
        }

        public sbyte? FixedExponent
        {
            get { return _fixedExponent; }
        }

        public string Name
        {
            get { return mName; }
        }

        /// <summary>
        /// Derived from Name on each get through Utils.RenameRegisterDisplayName.
        /// </summary>
        public string DisplayName
        {
            get { return Utils.RenameRegisterDisplayName(Name); }
        }

        public float DataValue
        {
            set { mDataValue = value; }
            get { return mDataValue; }
        }

        /// <summary>
        /// Retrieves a data value string with units. This returns a concatonation of the data value and units.
        /// </summary>
        public string DataValueWithUnits
        {
            get
            {
                // No separator is inserted, so 1.2 with "V" gives "1.2V"; the float is formatted
                // with the current culture.
                return string.Format("{0}{1}", mDataValue, mUnits);
            }
        }

        /// <summary>
        /// Retrieves the number of data bytes.
        /// </summary>
        public int NumDataBytes
        {
            set { mNumDataBytes = value; }
            get { return mNumDataBytes; }
        }

        /// <summary>
        /// Runs its body once per instance, with _gotInfo guarding every later call.
        /// </summary>
        private void getInfo()
        {
            if (_gotInfo)
                return;

            mGlobal = isGlobal();
            _gotInfo = true;
        }

        private bool isGlobal()
        {
            return mGlobal;
        }

        /// <summary>
        /// Returns the global flag given to the constructor.
        /// </summary>
        public bool Global
        {
            get
            {
                getInfo();
                return mGlobal;
            }
        }

        public CltPmbusCommand(ushort commandCode, int numDataBytes, string name)
           : this(commandCode, numDataBytes, name, false)
        {
        }

        /// <summary>
        /// Defaults to the Byte data type with null units, null limits and no percent-of-Vout
        /// display.
        /// </summary>
        public CltPmbusCommand(ushort commandCode, int numDataBytes, string name, bool global)
            : this(commandCode, numDataBytes, name, null, null, PmBusDataValue.eDataType.Byte, global, false)
        {
        }

        public static CltPmbusCommand mCreateString(ushort commandCode, string name)
        {
            return mCreateString(commandCode, name, false);
        }

        public static CltPmbusCommand mCreateString(ushort commandCode, string name, bool global)
        {
            return mCreateString(commandCode, name, global, 0);
        }

        /// <summary>
        /// String type; the shorter overloads pass 0 bytes and non-global.
        /// </summary>
        public static CltPmbusCommand mCreateString(ushort commandCode, string name, bool global, int numBytes)
        {
            return new CltPmbusCommand(commandCode, numBytes, name, null, PmBusDataValue.eDataType.String, global);
        }

        public CltPmbusCommand(ushort commandCode, int numDataBytes, string name, string units, PmBusDataValue.eDataType dataType)
            : this(commandCode, numDataBytes, name, units, dataType, false)
        {
        }

        public CltPmbusCommand(ushort commandCode, int numDataBytes, string name, string units, PmBusDataValue.eDataType dataType,bool global, bool showValueAsPercentOfVout)
            : this(commandCode, numDataBytes, name, units, null, dataType,global, showValueAsPercentOfVout)
        {
        }

       public CltPmbusCommand(ushort commandCode, int numDataBytes, string name, string units, PmBusDataValue.eDataType dataType, bool global)
            :this(commandCode,numDataBytes,name,units,null,dataType,global,false)
       {} 

        /// <summary>
        /// Kept apart from the Units string and starts as None in both constructors; it picks the
        /// suffix in ConvertDataValueWithUnits(PmBusDataValue).
        /// </summary>
        private eUnitType _unitType;
        /// <summary>
        /// Used for specifying Kelvin in addition to NA, unknown, volts, PercentOfVout etc.
        /// </summary>
        public eUnitType UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        /// <summary>
        /// CommandCode: Command code as an unsigned short.
        /// NumDataBytes: Number of data bytes.
        /// Name: The name of the command.
        /// Units: The units of the command.
        /// Limits: A CltPmbusParameterLimits object.
        /// DataType: The data type of the command.
        /// </summary>
        public CltPmbusCommand(ushort commandCode, int numDataBytes, string name, string units, CltPmbusParameterLimits limits,
            PmBusDataValue.eDataType dataType, bool global, bool showValueAsPercentOfVout)
            : base(commandCode)
        {
            _unitType = eUnitType.None;
            mNumDataBytes = numDataBytes;
            // Debug.Assert is compiled only into debug builds, so release builds accept any count.
            Debug.Assert(0 <= mNumDataBytes && mNumDataBytes <= 256);
            mCommandCode = commandCode;
            // Name and units are interned, so repeated names across the many descriptors share
            // storage.
            mName = Utils.stringIntern(name);
            mUnits = Utils.stringIntern(units);
            mLimits = limits;
            mDataType = dataType;
            mGlobal = global;
            _showValueAsPercentOfVout = showValueAsPercentOfVout;
            // Only CreateFixedExponentLinear11 replaces this, through its object initializer after
            // the constructor has run.
            _fixedExponent = null;
        }

        private static CltPmbusCommand CreateReadByte(ushort cmd, string name)
        {
            return CreateReadByte(cmd, name, false);
        }

        private bool _wireBigEndian;
        /// <summary>
        /// Each flag setter returns this so calls can chain; they are private, and
        /// CreateEEBackedCommand uses them to copy flags.
        /// </summary>
        private CltPmbusCommand SetWireBigEndian()
        {
            _wireBigEndian = true;
            return this;
        }

        private bool _forceBytewiseWrite;
        private CltPmbusCommand SetForceBytewiseWrite()
        {
            _forceBytewiseWrite = true;
            return this;
        }

        private bool _twoAddressRead;
        private CltPmbusCommand SetTwoAddressRead()
        {
            _twoAddressRead = true;
            return this;
        }

        /// <summary>
        /// A one-byte, Byte-typed read descriptor that is marked as an SMBAlert mask through
        /// _commandType.
        /// </summary>
        private static CltPmbusCommand CreateSMBAlertMaskByte(ushort cmd, string name, bool global)
        {
            var ret = CreateReadByte(cmd, name, global);
            ret._commandType = eCommandType.SMBAlertMAsk;
            return ret;
        }

        /// <summary>
        /// Same as the byte version, but with two data bytes and the Word type.
        /// </summary>
        private static CltPmbusCommand CreateSMBAlertMaskWord(ushort cmd, string name, bool global)
        {
            var ret = CreateReadWord(cmd, name, global);
            ret._commandType = eCommandType.SMBAlertMAsk;
            return ret;
        }

        private static CltPmbusCommand CreateReadByte(ushort cmd, string name, bool global)
        {
            return new CltPmbusCommand(cmd, 1, name, global);
        }

        private static CltPmbusCommand CreateReadWord(ushort cmd, string name, bool global)
        {
            return new CltPmbusCommand(cmd, 2, name, string.Empty, PmBusDataValue.eDataType.Word, global);
        }

        /// <summary>
        /// Static, so one lookup table is shared by every instance and both GetCommand overloads.
        /// </summary>
        private static Commands mCommands;
        private ushort mCommandCode;
        private int mNumDataBytes;
        private float mDataValue;
        private string mName;
        private string mUnits;
        private CltPmbusParameterLimits mLimits;
        private PmBusDataValue.eDataType mDataType;
        private sbyte? _fixedExponent;
        private bool mGlobal;
        private bool _gotInfo;
        private bool _showValueAsPercentOfVout;
        private eCommandType _commandType;
        #endregion
        #region *** Fixed Exponent Linear 11 ***

        /// <summary>
        /// Linear11 keeps its exponent in a 5-bit two's-complement field, so only -16 to 15 fit;
        /// for example, -13 is accepted and -17 throws.
        /// </summary>
        public static CltPmbusCommand CreateFixedExponentLinear11(ushort cmd, string name, string units, bool global, sbyte fixedExponent)
        {
            if (fixedExponent < -16 || fixedExponent > 15) // The exponent is only 5 bits in a linear 11 value
            {
                throw new ArgumentOutOfRangeException("exponent","CreateFixedExponentLinear11 is limited to a range of -16 to 15 "+
				"because ABBA only supports 5 bits of exponent in Linear 11. TI might support more, but its not supported now.");
            }

            // The initializer runs after the constructor has set _fixedExponent to null, so the
            // given exponent is the one kept.
            return new CltPmbusCommand(cmd, 2, name, units, PmBusDataValue.eDataType.FixedExponentLinear11, global)
			{
				_fixedExponent = fixedExponent
			};
        }

        #endregion

        #region *** Data Conversion ***

        public string ConvertDataValueWithUnits(PmBusDataValue dv, FieldValuePair.IWorkingModes exp)
        { 
            // Only the raw 16-bit value of dv is used; the working modes come from exp rather than
            // from dv.
            return convertWordToStringWithUnits(dv.RawUShortVal, exp);            
        }

        public string ConvertDataValueWithUnits(PmBusDataValue dv)
        {
            // Converts through dv with this command and dv's own working modes; PercentOfVout
            // appends "%", and every other unit type appends unitTypeString.
            var fv = dv.ConvertToUIType(this, dv.WorkingModes, true);            
            if  (this.UnitType == eUnitType.PercentOfVout) 
            {
                return string.Format("{0}%", fv);            
            }
            else //otherwise use UnitType 
            {
                return string.Format("{0}{1}", fv , unitTypeString);
            }
        }

        // This is used when converting from byte array to unit displayed to user
        // editing the unconverted bytes directy won't update this formatted value
        public string ConvertDataValueWithUnits(List<byte> bytes, FieldValuePair.IWorkingModes exp)
        {
            // Currently only supports 1 or 2 bytes
            Int32 byteValue = 0;
            // An empty list gives an empty string, not an error.
            if (bytes.Count == 0) return "";
            if (bytes.Count == 1)
            {
                byteValue = (int)bytes[0];
            }
            else if (bytes.Count == 2)
            {
                // Little-endian: bytes[0] is the low byte, so [0x34, 0x12] becomes 0x1234, which
                // is 4660.
                byteValue = (int)bytes[0] + (bytes[1]<<8);
            }
            else
            {
                // More than two bytes returns a message string instead of throwing, so callers
                // always get text back.
                return string.Format ("Can only decode 1 or 2 bytes, this has {0} bytes", bytes.Count);
            }
            return convertWordToStringWithUnits(byteValue, exp);
        }
        #endregion
		
	}
}

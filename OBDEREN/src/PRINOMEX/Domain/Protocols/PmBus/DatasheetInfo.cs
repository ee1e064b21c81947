/*
 * Holds a PMBus command's datasheet name and a default value for each of two pages, built from a
 * float, a ushort or a byte block. Every public constructor first runs the protected one, which
 * sets the command, the command set and the name and makes two empty slots; then it calls SetStuff
 * to fill page 0 and page 1. SetStuff encodes each value through one of the SetPmbusValue
 * overloads, which create a fresh value from the command and store it in that page's slot.
 * DefaultPmbusValue reads the slots back.
 */
using System;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class DatasheetInfo
    {
        CltPmbusCommand _command;
        string _datasheetName;
        PmBusDataValue[] _defaultPmbusValues;
        XmlDrivenCommandsBase _commands;

        /// <summary>
        /// Uses the one float for both pages. The chained constructor runs first, so _commands is
        /// already set when SetStuff reads its exponent and half-float setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DatasheetInfo( CltPmbusCommand command, string datasheetName,
            double defaultFloatValue, XmlDrivenCommandsBase commands) 
            : this(command, commands, datasheetName, 2)
        {
            SetStuff(datasheetName, defaultFloatValue, defaultFloatValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DatasheetInfo(CltPmbusCommand command, string datasheetName,
            double defaultFloatValue, double defaultFloatValuePage1, XmlDrivenCommandsBase commands)
            : this(command, commands, datasheetName, 2)
        {
            SetStuff(datasheetName, defaultFloatValue, defaultFloatValuePage1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DatasheetInfo(CltPmbusCommand command, string datasheetName,
            ushort defaultUShortValue, XmlDrivenCommandsBase commands)
            : this(command,commands, datasheetName, 2)
        {

            SetStuff(datasheetName, defaultUShortValue,defaultUShortValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DatasheetInfo(CltPmbusCommand command, string datasheetName,
            ushort defaultUShortValue,ushort defaultUShortValuePage1, 
            XmlDrivenCommandsBase commands)
            : this(command,commands, datasheetName, 2)
        {
            SetStuff(datasheetName, defaultUShortValue,defaultUShortValuePage1);
        }

        /// <summary>
        /// The same byte array is stored as the default for both page 0 and page 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DatasheetInfo(CltPmbusCommand command, string datasheetName,
            Byte[] defaultBytes, XmlDrivenCommandsBase commands)
            : this( command,commands, datasheetName, 2)
        {
            SetStuff(datasheetName, defaultBytes,defaultBytes);

        }

        /// <summary>
        /// Subclasses can choose the page count; every public constructor passes 2. Slots stay null
        /// until a SetPmbusValue call fills them, so reading a page before that gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DatasheetInfo(CltPmbusCommand command, 
            XmlDrivenCommandsBase commands, 
            string datasheetName, int numPages)
        {
            _defaultPmbusValues = new PmBusDataValue[numPages];
            for (int i = 0; i < numPages;i++)
            {
                _defaultPmbusValues[i] = null;
            }
            _command = command;
            _commands = commands;
            _datasheetName = datasheetName;
        }

        public CltPmbusCommand Command
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                return _command;
            }
        }

        public string DatasheetName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _datasheetName;
            }
        }

        protected PmBusDataValue[] DefaultPmbusValues
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _defaultPmbusValues;
            }
        }

        /// <summary>
        /// Page 0 maps to slot 0 and every other number, including negative ones such as -1 or
        /// larger ones such as 3, maps to slot 1. So page 3 returns page 1's default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual PmBusDataValue DefaultPmbusValue(int page)
        {
            if (page == 0)
            {
                return _defaultPmbusValues[0];
            }
            else
            {
                return _defaultPmbusValues[1];
            }
        }


        /// <summary>
        /// Uses the single value for both pages, so both slots get the same raw word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStuff(string name, ushort defaultUshortValue)
        {
            SetStuff(name, defaultUshortValue, defaultUshortValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStuff(string name, ushort defaultUshortValue,
            ushort defaultUshortValuePage1)
        {
            // This replaces the name given to the constructor; the public constructors pass the
            // same name to both.
            _datasheetName = name;
            SetPmbusValue(0, defaultUshortValue);
            SetPmbusValue(1, defaultUshortValuePage1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStuff(string name, Byte[] defaultBytes, Byte[] defaultBytesPage1)
        {
            _datasheetName = name;
            SetPmbusValue(0, defaultBytes);
            SetPmbusValue(1, defaultBytesPage1);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStuff(string name, 
            double defaultFloatValue, double defaultFloatValuePage1)
        {
            // Both pages share this one modes object, built from the command set's current
            // exponent and half-float setting. Later changes to _commands don't reach values that
            // have already been built.
            FieldValuePair.IWorkingModes workingModes = new HardCodedModes(
                _commands.VoutModeExponent, _commands.UseIEEHalfFloatFormat);
            ((HardCodedModes)workingModes).VoutExponentValue = _commands.VoutModeExponent;

            _datasheetName = name;
            SetPmbusValue(0, (float)defaultFloatValue,workingModes);
            SetPmbusValue(1, (float)defaultFloatValuePage1,workingModes);
        }

        /// <summary>
        /// Page must be below the slot count, 2 for the public constructors, or the array write
        /// throws. The value is built with no working modes and keeps the raw word exactly as
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetPmbusValue(int page, UInt16 value)
        {
            _defaultPmbusValues[page] = _command.CreateValue(null);
            
            _defaultPmbusValues[page].RawUShortVal = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPmbusValue(int page, byte[] value)
        {
            _defaultPmbusValues[page] = _command.CreateValue(null);

            _defaultPmbusValues[page].ByteBlockValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetPmbusValue(int page, float value, 
            FieldValuePair.IWorkingModes workingModes)
        {
            // The slot is replaced before the switch below runs. If an unsupported type throws,
            // the slot is left holding this new value with nothing written to it.
            _defaultPmbusValues[page] = _command.CreateValue(workingModes);

            PmBusDataValue.eDataType dataType = _command.DataType;

            // When the command set uses half-float format, any of these four linear types is
            // encoded as IEEE half float. For example, a LinearFloat16 command then sets
            // HalfFloatValue, not the linear value.
            if ((_command.DataType == PmBusDataValue.eDataType.LinearFloat16 ||
                _command.DataType == PmBusDataValue.eDataType.LinearFloat16s ||
                _command.DataType == PmBusDataValue.eDataType.LinearFloat5_11 ||
                _command.DataType == PmBusDataValue.eDataType.FixedExponentLinear11)
                && _commands.UseIEEHalfFloatFormat == true)
            {
                dataType = PmBusDataValue.eDataType.IEEEHalfFloat;
            }
            switch (dataType)
            {
                case PmBusDataValue.eDataType.PseudoFloat:
                    _defaultPmbusValues[page].PseudoFloatValue = value;
                    break;
                case PmBusDataValue.eDataType.LinearFloat16:
                    // The linear-16 encoding takes the command set's exponent, with 1f and 0f
                    // passed as the two last arguments; LinearFloat16s below is encoded the same
                    // way.
                    _defaultPmbusValues[page].SetLinearFloatValue16(
                        _commands.VoutModeExponent, value, 1f, 0f);
                    break;
                case PmBusDataValue.eDataType.LinearFloat16s:
                    _defaultPmbusValues[page].SetLinearFloatValue16s(
                        _commands.VoutModeExponent, value, 1f, 0f);
                    break;
                case PmBusDataValue.eDataType.LinearFloat5_11:
                    _defaultPmbusValues[page].LinearFloatValue5_11 = value;
                    break;
                case PmBusDataValue.eDataType.IEEEHalfFloat:
                    _defaultPmbusValues[page].HalfFloatValue = value;
                    break;
                case PmBusDataValue.eDataType.FixedExponentLinear11:
                    _defaultPmbusValues[page].FixedExponentLinear11 = value;
                    break;
                // Only the frequency-switch command can take a float for a Word type; the float is
                // turned into a linear 5/11 word and stored raw. Any other Word command throws.
                case PmBusDataValue.eDataType.Word:
                    if (_command.Command == CltPmbusCommand.FREQUENCY_SWITCH.Command)
                    {
                        _defaultPmbusValues[page].RawUShortVal =
                            Linear.Common.PmbusNumLib.CltNumberTransforms.FloatingPointToLinearWord5_11(value);
                    }
                    else
                    {
                        throw new NotImplementedException();
                    }
                    break;
                // Every data type not listed above throws, so a float default works only for the
                // types handled here.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}

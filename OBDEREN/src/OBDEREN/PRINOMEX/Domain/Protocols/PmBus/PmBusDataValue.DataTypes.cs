using System;
using System.Drawing.Design;
using VisualHint.SmartPropertyGrid;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class PmBusDataValue : IRawUshortAccess
    {
        /// <summary>
        /// Selects how the raw register bits are interpreted; the float conversions in FloatValue
        /// exist only for the floating formats.
        /// </summary>
        public enum eDataType
        {
            /// <summary>
            /// Internal indicator that a command has no Get/Set command code.
            /// </summary>
            NotSupported,
            /// <summary>
            /// Byte
            /// </summary>
            [PropertyValueDisplayedAs("Byte")]
            Byte,
            /// <summary>
            /// Word
            /// </summary>
            [PropertyValueDisplayedAs("Word")]
            Word,
            /// <summary>
            /// Direct Format
            /// </summary>
            [PropertyValueDisplayedAs("Direct")]
            Direct,
            /// <summary>
            /// Direct Format, byte range only.
            /// </summary>
            [PropertyValueDisplayedAs("Direct Byte")]
            DirectByte,
            /// <summary>
            /// Linear 5-11: a 5-bit two's complement exponent and an 11-bit two's complement
            /// mantissa packed into one word.
            /// </summary>
            [PropertyValueDisplayedAs("Linear 5-11")]
            LinearFloat5_11,
            /// <summary>
            /// Unsigned 16-bit mantissa; its exponent comes from the working modes passed to the
            /// getter and setter, not from the word itself.
            /// </summary>
            [PropertyValueDisplayedAs("Unsigned Linear 16")]
            LinearFloat16,
            /// <summary>
            /// Each byte is a char value in the string decimal value = 48 + DataValue.WordValue.AsBytes[idx];
            /// </summary>
            [PropertyValueDisplayedAs("ASCII String")]
            String,
            /// <summary>
            /// Commands that are just a command byte with no data at all. 
            /// </summary>
            [PropertyValueDisplayedAs("Send Command Byte (no data)")]
            SendByte,
            /// <summary>
            /// Commands that are a command byte with one byte of data. 
            /// </summary>
            [PropertyValueDisplayedAs("Send Data Byte")]
            SendByteData,
            /// <summary>
            /// The display text here and on ByteBlockRead differ only by a trailing space, which
            /// keeps the two labels distinct.
            /// </summary>
            [PropertyValueDisplayedAs("Block Write/Read")]
            FixedByteBlock,
            [PropertyValueDisplayedAs("Block Write/Read ")]
            ByteBlockRead,
            /// <summary>
            /// Vout linear mode only as implemented on the OBDEREN3883
            /// </summary>
            [PropertyValueDisplayedAs("Signed Linear 16")]
            LinearFloat16s,
            /// <summary>
            /// Used for MFR_INDUCED_V_DROP_CONFIG.
            /// </summary>
            [PropertyValueDisplayedAs("Block Write/Block Read")]
            BlockWriteBlockReadProcessCall,
            /// <summary>
            /// Floating point format defined by OBDEREN for LTM2987, not IEEE Half which is 5-10.
            /// </summary>
            PseudoFloat,
            /// <summary>
            /// Floating point format defined by IEEE 754-2008 for half precision. Sometimes called fp16.
            /// </summary>
            [PropertyValueDisplayedAs("IEEE Half Precision Float")]
            IEEEHalfFloat,
            /// <summary>
            /// Floating point format defined by PMBus 1.3 Part II section 8.4
            /// </summary>
            [PropertyValueDisplayedAs("Linear 5-11 with a Fixed Exponent")]
            FixedExponentLinear11,
            /// <summary>
            /// Only the floating formats have a FloatValue conversion; reading or writing
            /// FloatValue with this or any other non-floating type throws NotImplementedException.
            /// </summary>
            [PropertyValueDisplayedAs("Standard PmBus defined Direct")]
            PmBusDirect
        }

        /// <summary>
        /// Numeric value of the register in engineering units, decoded according to DataType.
        /// </summary>
        public double FloatValue
        {
            get
            {
                // Every branch either assigns val or throws, so this initial zero is never
                // returned.
                double val = 0;
                
                if (DataType == eDataType.PseudoFloat)
                {
                   val = PseudoFloatValue;
                }
                else if (DataType == eDataType.LinearFloat16)
                {
                    // The 16-bit linear formats take WorkingModes because their exponent lives
                    // outside this word; set it with SetWorkingModes before reading.
                    val = GetLinearFloatValue16(WorkingModes);
                }
                else if
                    (DataType == eDataType.LinearFloat5_11)
                {
                    val = LinearFloatValue5_11;
                }
                else if(DataType == eDataType.FixedExponentLinear11)
                {
                    val = FixedExponentLinear11;
                }
                else if (DataType == eDataType.LinearFloat16s)
                {
                    val = GetLinearFloatValue16s(WorkingModes);
                }    
                else if (DataType == eDataType.IEEEHalfFloat)
                {
                    val = HalfFloatValue;
                }
                else
                {
                    // Non-floating types such as Byte, Word or String throw here rather than
                    // returning a number.
                    throw new NotImplementedException();
                }

                return val;
            }

            // Each case narrows the double to float first, so precision beyond float is lost
            // before encoding.
            set
            {
                switch (DataType)
                {
                    case eDataType.PseudoFloat:
                        PseudoFloatValue = (float)value;
                        break;
                    case eDataType.LinearFloat5_11:
                        LinearFloatValue5_11 = (float)value;
                        break;
                    case eDataType.FixedExponentLinear11:
                        FixedExponentLinear11 = (float)value;
                        break;
                    case eDataType.LinearFloat16:
                        // Uses the workingModes field, the same source the getter reads through
                        // WorkingModes, so a value written here decodes with the same exponent.
                        SetLinearFloatValue16(workingModes, (float)value);
                        break;
                    case eDataType.LinearFloat16s:
                        SetLinearFloatValue16s(workingModes, (float)value);
                        break;
                    case eDataType.IEEEHalfFloat:
                        HalfFloatValue = (float)value;
                        break;
                    default:
                        // Mirrors the getter: any non-floating type throws
                        // NotImplementedException.
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Builds an error message naming both enum members, for example "Expected datatype of Word
        /// but actual datatype is Byte".
        /// </summary>
        static string InvalidDataTypeMessage(eDataType expectedDataType, eDataType actualDataType)
        {
            return (string.Format("Expected datatype of {0} but actual datatype is {1}",
                System.Enum.GetName(typeof(eDataType), expectedDataType),
                System.Enum.GetName(typeof(eDataType), actualDataType)));
        }

        /// <summary>
        /// Factory for an empty block read value whose raw data starts at zero.
        /// </summary>
        static PmBusDataValue mCreateByteBlockRead()
        {
            return new PmBusDataValue(0, eDataType.ByteBlockRead);
        }

        /// <summary>
        /// Factory for an empty fixed-length block value whose raw data starts at zero.
        /// </summary>
        static PmBusDataValue mCreateFixedByteBlock()
        {
            return new PmBusDataValue(0, eDataType.FixedByteBlock);
        }

        ~PmBusDataValue()
        {
        }
    }
}

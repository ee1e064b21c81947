/*
 * Decodes the low five bits of a one-byte bus status register into an ePmbStatus code and shows
 * that code by its display label. The constructor hands the one-field list from calcFields to the
 * base class. PMB_STATUS reads and writes that field in the base's dataValue through
 * fieldPmbStatus. ToString turns the current value into its label through EnumHelper, so the grid
 * row shows a status sentence. Bits 7..5 belong to no field in this model.
 */
using System;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Models a one-byte bus error status register whose low five bits hold the last recorded
    /// problem code.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrPmbStatusRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// With a null fvp the base gets a null name instead of a dereference; a non-null fvp must
        /// have a non-null PmbusCommand, or this line throws.
        /// </summary>
        public Obderen4286MfrPmbStatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Bus error codes 0x00 to 0x1F. All 32 values of the five-bit field have a member,
        /// including the reserved ones, so any value read back maps to a member. Do not remove the
        /// reserved members.
        /// </summary>
        public enum ePmbStatus
        {
            /// <summary>
            /// Each label repeats its hex code in brackets, so the numeric code stays visible next
            /// to the text; the member names after Ok only carry that hex digit.
            /// </summary>
            [PropertyValueDisplayedAs("(0x00) No Recorded Problem")]
            Ok = 0x00,
            [PropertyValueDisplayedAs("(0x01) Chip busy due to previous command")]
            PmbStatus1 = 0x01,
            [PropertyValueDisplayedAs("(0x02) Chip busy for this command due to EEPROM ")]
            PmbStatus2 = 0x02,
            [PropertyValueDisplayedAs("(0x03) Incoming PEC bad")]
            PmbStatus3 = 0x03,
            [PropertyValueDisplayedAs("(0x04) Repeated start or stop bit received not on byte boundary")]
            PmbStatus4 = 0x04,
            /// <summary>
            /// Codes 0x05, 0x06, 0x17 and 0x1A are labelled as causing no bus error, so a nonzero
            /// value here is not always a failure.
            /// </summary>
            [PropertyValueDisplayedAs("(0x05) Stop bit received before end, no PMBus error")]
            PmbStatus5 = 0x05,
            [PropertyValueDisplayedAs("(0x06) Read was NACK'ed before final byte, no PMBus error")]
            PmbStatus6 = 0x06,
            [PropertyValueDisplayedAs("(0x07) Host read too many bytes")]
            PmbStatus7 = 0x07,
            [PropertyValueDisplayedAs("(0x08) Host wrote too many bytes")]
            PmbStatus8 = 0x08,
            [PropertyValueDisplayedAs("(0x09) Slave address with R/W# high rejected")]
            PmbStatus9 = 0x09,
            [PropertyValueDisplayedAs("(0x0A) Bad command code received")]
            PmbStatusA = 0x0A,
            [PropertyValueDisplayedAs("(0x0B) Attempt to write invalid data value")]
            PmbStatusB = 0x0B,
            [PropertyValueDisplayedAs("(0x0C) Attempt to write a read-only command")]
            PmbStatusC = 0x0C,
            [PropertyValueDisplayedAs("(0x0D) Attempt to access EEPROM related command, no EE present")]
            PmbStatusD = 0x0D,
            [PropertyValueDisplayedAs("(0x0E) Attempted write with STORE_USER_ALL to write-protected EEPROM block")]
            PmbStatusE = 0x0E,
            [PropertyValueDisplayedAs("(0x0F) Write rejected due to WRITE_PROTECT register setting")]
            PmbStatusF = 0x0F,
            [PropertyValueDisplayedAs("(0x10) MFR_DATA_LOG interrupted by log write")]
            PmbStatus10 = 0x10,
            [PropertyValueDisplayedAs("(0x11) Command not accessible while logging enabled")]
            PmbStatus11 = 0x11,
            [PropertyValueDisplayedAs("(0x12) PEC byte missing during MFR_EE_UNLOCK, MFR_EE_ERASE or MFR_EE_DATA access that requires it")]
            PmbStatus12 = 0x12,
            [PropertyValueDisplayedAs("(0x13) Byte count for block write incorrect")]
            PmbStatus13 = 0x13,
            [PropertyValueDisplayedAs("(0x14) Reserved")]
            PmbStatus14 = 0x14,
            [PropertyValueDisplayedAs("(0x15) Read data not available in time")]
            PmbStatus15 = 0x15,
            [PropertyValueDisplayedAs("(0x16) SDAO data conflict (another chip pulled down SDA when data was coming from this chip)")]
            PmbStatus16 = 0x16,
            [PropertyValueDisplayedAs("(0x17) SDAO conflict specifically on ARA, no PMBus error")]
            PmbStatus17 = 0x17,
            [PropertyValueDisplayedAs("(0x18) Reserved")]
            PmbStatus18 = 0x18,
            [PropertyValueDisplayedAs("(0x19) Attempted read of write-only (TX-byte) command")]
            PmbStatus19 = 0x19,
            [PropertyValueDisplayedAs("(0x1A) If CRC error during mfr_data_log read, no PMBus error")]
            PmbStatus1A = 0x1A,
            [PropertyValueDisplayedAs("(0x1B) Log request but no data available")]
            PmbStatus1B = 0x1B,
            [PropertyValueDisplayedAs("(0x1C) Normal EEPROM function attempted while MFR_EE_UNLOCK is not in “locked” state")]
            PmbStatus1C = 0x1C,
            [PropertyValueDisplayedAs("(0x1D) MFR_EE_ERASE or MFR_EE_DATA access attempted while MFR_EE_UNLOCK is not in “unlocked” state")]
            PmbStatus1D = 0x1D,
            [PropertyValueDisplayedAs("(0x1E) Attempt to change MFR_EE_ERASE or MFR_EE_DATA operation while EEPROM is unlocked")]
            PmbStatus1E = 0x1E,
            [PropertyValueDisplayedAs("(0x1F) Reserved")]
            PmbStatus1F = 0x1F,
        }
        /// <summary>
        /// Rebuilt by calcFields each time an instance is constructed, and it holds the same single
        /// field every time.
        /// </summary>
        static FieldDefLong[] _FieldDefLongs = null;
        /// <summary>
        /// Bits 4..0, a width of 5, giving codes 0 to 31.
        /// </summary>
        static FieldDefLong fieldPmbStatus = new FieldDefLong(4, 5);

        /// <summary>
        /// As the class's only property, this is the single row shown under the register.
        /// </summary>
        [SortedProperty(0)]
        public ePmbStatus PMB_STATUS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For example, a raw byte of 0xE3 has 0x03 in bits 4..0, so this returns
                // PmbStatus3 and ToString shows "(0x03) Incoming PEC bad"; the set bits above bit
                // 4 do not change the result.
                return fieldPmbStatus.GetValueAsEnum<ePmbStatus>(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Every named member fits in five bits, so writing a named code stays within the
                // field's width.
                fieldPmbStatus.SetValueAsEnum<ePmbStatus>(dataValue, value);
            }
        }
        /// <summary>
        /// Returns the display label of the current code rather than the type name, so the grid's
        /// collapsed row shows a readable status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Reads PMB_STATUS on each call, so the text follows dataValue as it is at that
            // moment.
            return EnumHelper.GetDisplayValue(PMB_STATUS);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDefLong[] calcFields()
        {
            // Holds a single field, so only PMB_STATUS is decoded from this register.
            _FieldDefLongs = new FieldDefLong[] { fieldPmbStatus };
            // Returned to the base constructor as the list of fields this model decodes.
            return _FieldDefLongs;
        }
    }
}

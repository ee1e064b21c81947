/*
 * Decodes the 16-bit word of the MFR_INFO_ALL_DRAVELIO PMBus command into named status fields for
 * a property grid. The static constructor defines the bit fields once, and all instances share
 * them. Each property reads or writes its field through the getField and setField helpers of
 * WordDataValueBase, so every property works on the same word held by the base. The attributes on
 * each property choose a checkbox or radio-button editor, the display order and the text shown for
 * each value. Instances come either from the constructor, with a device page and an existing
 * PmBusDataValue, or from Create for a bare word.
 */
using System;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;

    public class CltMfrInfoAllDravelio
    {
        [Serializable]
        public class DataValue : WordDataValueBase
        {
            private CltPmbusCommand mCommand;

            private readonly static FieldDef mReserved1;
            private readonly static FieldDef mEccUser;
            private readonly static FieldDef mCrcUser;
            private readonly static FieldDef mReserved2;
            private readonly static FieldDef mDefaultPwd;
            private readonly static FieldDef mLockout;
            private readonly static FieldDef mAdvFuncDisabled;

            /// <summary>
            /// If FieldDef takes a top bit and a width, these seven pairs tile the word from bit 15
            /// down to bit 0 with no gaps or overlap. For example, (15, 8) covers bits 15 to 8 and
            /// (2, 2) covers bits 2 to 1, so changing one pair means checking its neighbours.
            /// </summary>
            static DataValue()
            {
                mReserved1 = new FieldDef(15, 8);
                mEccUser = new FieldDef(7, 1);
                mCrcUser = new FieldDef(6, 1);
                mReserved2 = new FieldDef(5, 2);
                mDefaultPwd = new FieldDef(3, 1);
                mLockout = new FieldDef(2, 2);
                mAdvFuncDisabled = new FieldDef(0, 1);
            }

            public DataValue(IDevicePage devicePage, PmBusDataValue dv)
                : base(devicePage, dv)
            {
                mCommand = CltPmbusCommand.MFR_INFO_ALL_DRAVELIO;
            }

            /// <summary>
            /// Builds a detached value with no device page. The object initializer reaches into the
            /// DV made by CreateWord(0) and overwrites its whole word with w, so every property
            /// then decodes w directly.
            /// </summary>
            public static DataValue Create(UInt16 w)
            {
                return new DataValue(null, PmBusDataValue.CreateWord(0)) { DV = { WordValue = { EntireWord = w } } };
            }

            [PropertyFeel(("checkbox"))]
            [SortedProperty(2)]
            [PropertyValueDisplayedAs(true, new object[] { false, "0x00: A correction has been made in the EEPROM configuration memory", true, "0x01: No correction has been made in the EEPROM configuration memory" })]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            public Boolean ECC_USER
            {
                get { return base.getField(mEccUser) != 0; }
                set { base.setField(mEccUser, (Byte)(value ? 1 : 0)); }
            }

            [PropertyFeel(("checkbox"))]
            [PropertyValueDisplayedAs(true, new object[] { false, "0x00: CRC error detected in the EEPROM configuration memory", true, "0x01: No CRC error detected in the EEPROM configuration memory" })]
            [SortedProperty(3)]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            public Boolean CRC_USER
            {
                get { return base.getField(mCrcUser) != 0; }
                set { base.setField(mCrcUser, (Byte)(value ? 1 : 0)); }
            }

            [SortedProperty(4)]
            [PropertyFeel(("checkbox"))]
            [PropertyValueDisplayedAs(true, new object[] { false, "0x00: MFR_Password is NOT set to the factory default value", true, "0x01: MFR_Password IS set to the factory default value" })]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            public Boolean DEFAULT_PASSWORD
            {
                get { return base.getField(mDefaultPwd) != 0; }
                set { base.setField(mDefaultPwd, (Byte)(value ? 1 : 0)); }
            }

            public enum eLockout
            {
                MayBeWritten = 0,
                TooManyIncorrect = 1,
                TempLockout = 2,
                PermLockout = 3
            }

            [PropertyFeel(("radiobutton"))]
            [PropertyValueDisplayedAs(true, new object[] { eLockout.MayBeWritten, "00b: Mfr_Password may be written (to enable advanced functions)", eLockout.TooManyIncorrect, "01b: Too many incorrect password attempts (Cycle power to reset)", eLockout.TempLockout, "10b: Temporary lockout fuse blown (cannot write Mfr_Password)", eLockout.PermLockout, "11b: Permanent lockout fuse blown (cannot write Mfr_Password)" })]
            [SortedProperty(5)]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            public eLockout PASSWORD_LOCKOUT
            {
                get { return (eLockout)base.getField(mLockout); }
                set { base.setField(mLockout, (Byte)value); }
            }

            [PropertyFeel(("checkbox"))]
            [PropertyValueDisplayedAs(true, new object[] { false, "0x00: Advanced functions are ENABLED", true, "0x01: Advanced functions are DISABLED (use Mfr_Password to enable)" })]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [SortedProperty(6)]
            public Boolean ADV_FUNC_DISABLED
            {
                get { return base.getField(mAdvFuncDisabled) != 0; }
                set { base.setField(mAdvFuncDisabled, (Byte)(value ? 1 : 0)); }
            }
        }
    }
}

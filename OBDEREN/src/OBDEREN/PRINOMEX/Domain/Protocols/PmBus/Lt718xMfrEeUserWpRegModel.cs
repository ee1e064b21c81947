/*
 * Models the LT718x MFR_EE_USER_WP register as a byte holding one write-protect setting, shown as
 * radio buttons in a property grid. The static constructor creates the field definition before any
 * instance exists. The property then reads and writes that field in dataValue as
 * eEeWriteProtectState, and ValueString reports the setting by its enum name.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Lt718xMfrEeUserWpRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// A null fvp yields a null name rather than a dereference, and no field array is passed to
        /// the base here.
        /// </summary>
        public Lt718xMfrEeUserWpRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        private static FieldDef _mfrEeUserWriteProtect;
        private static FieldDef[] _fieldDefinitions;

        [SortedProperty(1), PropertyLook(typeof(PropertyRadioButtonLook)), PropertyFeel("radiobutton")]
        public eEeWriteProtectState MFR_EE_USER_WP_LT7182S
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _mfrEeUserWriteProtect.GetValueAsEnum<eEeWriteProtectState>(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _mfrEeUserWriteProtect.SetValueAsEnum<eEeWriteProtectState>(dataValue, value);
        }

        public override string ValueString
        {
            // Enum.ToString gives the member name for 0x00 or 0xFF. For any other value it gives
            // the decimal number, e.g. 0x0F prints 15.
            [MethodImpl(MethodImplOptions.NoInlining)]get => 
                MFR_EE_USER_WP_LT7182S.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Lt718xMfrEeUserWpRegModel()
        {
            // Arguments 7 and 8 define an eight-bit field, wide enough to hold the 0xFF member.
            _mfrEeUserWriteProtect = new FieldDef(7, 8);
            _fieldDefinitions = new[] { _mfrEeUserWriteProtect };
        }

        public enum eEeWriteProtectState
        {
            EEDisableWriteProtect = 0,
            /// <summary>
            /// Only the all-clear and all-set bytes have names.
            /// </summary>
            EEEnableWriteProtect = 0xff
        }
    }
}

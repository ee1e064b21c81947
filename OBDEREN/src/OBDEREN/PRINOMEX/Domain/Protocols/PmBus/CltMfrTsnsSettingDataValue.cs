using Linear.Common;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.Serialization;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrTsnsSettingDataValue : ByteDataValueBase, ISerializable
    {
        // Indicates whether an external reverse temperature sensor is connected
        private static readonly FieldDef _reverseTemperatureEnableField = new FieldDef(7, 1);
        // Specifies the ADC Resolution for Temp Sensing
        private static readonly FieldDef _resolutionField = new FieldDef(6, 2);
        // Bit4 is reserved
        private static readonly FieldDef _reserved4Field = new FieldDef(4, 1);
        /// <summary>
        /// Disables the level shifter used for broad current range external temperature sense.
        /// 0 = Level shifter enabled.
        /// 1 = Level shifter disabled
        /// </summary>
        private static readonly FieldDef _tempSenseLevelShiftDisableField = new FieldDef(3, 1);
        /// <summary>
        /// StartBit 2 with 3 bits covers bits 2..0, so reading this field also reads bits 1 and 0
        /// beside the bit-2 select.
        /// </summary>
        private static readonly FieldDef _tempSenseCurrentSelectField = new FieldDef(2, 3);

        public enum eResolution : int
        {
            /// <summary>
            /// Raw field codes: a larger value means fewer bits, so 0 is 14-bit and 3 is 11-bit.
            /// </summary>
            R14 = 0,
            R13 = 1,
            R12 = 2,
            R11 = 3
        }

        public enum eTempSenseCurrentSelect : int
        {
            /// <summary>
            /// These hold the whole three-bit field: 4 is 100b and 5 is 101b, so selecting either
            /// also writes bits 1..0 as 00b or 01b.
            /// </summary>
            TSCS_10uA = 4,
            TSCS_20uA = 5
        }

        public CltMfrTsnsSettingDataValue(IDevicePage devicePage, PmBusDataValue dv) :
            base(devicePage, dv)
        {

        }


        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x01 (External reverse temperature sensor ENABLED)",
            "0x00 (External reverse temperature sensor DISABLED)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        ///<summary>
        ///Indicates whether an external reverse temperature sensor is connected
        ///0 = External Temperature sensor disabled.
        ///1 = External Temperature sensor enabled at the TSNS pin.
        ///</summary>
        public bool REVERSE_DIODE_ENABLE
        {
            get { return mGetField(_reverseTemperatureEnableField) != 0; }
            set { mSetField(_reverseTemperatureEnableField, (byte)(value ? 1 : 0)); }
        }

        [SortedProperty(2)]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(typeof(eResolution), 
            eResolution.R11, "11 bit",
            eResolution.R12, "12 bit",
            eResolution.R13, "13 bit",
            eResolution.R14, "14 bit")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        ///<summary>
        ///Specifies the ADC Resolution for Temp Sensing
        ///</summary>
        public eResolution RESOLUTION
        {
            // The two-bit field spans bits 6 and 5 since StartBit is the top bit.
            get { return ((eResolution)(mGetField(_resolutionField))); }
            set { mSetField(_resolutionField, (byte)value); }
        }

        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable()]
        /// <summary>
        /// Bit4 is reserved
        /// </summary>
        public bool RESERVED4
        {
            get { return mGetField(_reserved4Field) != 0; }
            set { mSetField(_reserved4Field, (byte)(value ? 1 : 0)); }
        }

        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x01 (Internal diode level shifter during external Tj sense DISABLED)", 
            "0x00 (Internal diode level shifter during external Tj sense ENABLED)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        /// <summary>
        /// Disables the level shifter used for broad current range external temperature sense.
        /// 0 = Level shifter enabled.
        /// 1 = Level shifter disabled
        /// </summary>
        public bool TEMP_SENSE_LEVEL_SHIFT_DISABLE
        {
            get { return mGetField(_tempSenseLevelShiftDisableField) != 0; }
            set { mSetField(_tempSenseLevelShiftDisableField, (byte)(value ? 1 : 0)); }
        }

        [SortedProperty(5)]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(typeof(eTempSenseCurrentSelect),
        eTempSenseCurrentSelect.TSCS_10uA, "10uA",
        eTempSenseCurrentSelect.TSCS_20uA, "20uA")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eTempSenseCurrentSelect TEMP_SENSE_CURRENT_SELECT
        {
            // Any other three-bit value is cast through unchanged and matches no named option.
            get { return ((eTempSenseCurrentSelect)(mGetField(_tempSenseCurrentSelectField))); }
            set { mSetField(_tempSenseCurrentSelectField, (byte)value); }
        } 


    }
}

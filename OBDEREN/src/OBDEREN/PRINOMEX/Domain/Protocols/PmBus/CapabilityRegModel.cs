/*
 * Models a read-only one-byte PMBus capability register for display in a property grid. The static
 * constructor sets up five FieldDef slices over the shared dataValue byte. These slices back
 * properties for PEC support, maximum bus speed, SMBALERT# support, numeric format and AVSBus
 * support. Every property is marked read-only and disabled, and EnableProperty refuses all names,
 * so the grid shows the values without letting them be edited. ValueString turns the decoded
 * fields into one comma-separated line and uses maximum_bus_speed for the speed text.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class CapabilityRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// The base receives no field-definition array here; the properties below still decode
        /// through the static FieldDefs set up in the static constructor.
        /// </summary>
        public CapabilityRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        private static FieldDef _pecSupported;
        private static FieldDef _maxBusSpeed;
        private static FieldDef _smbAlertSupported;
        private static FieldDef _numericFormat;
        private static FieldDef _avsbusSupported;
        private static FieldDef[] _fieldDefinitions;

        /// <summary>
        /// Returns false for every property name, so nothing in this register is enabled for
        /// editing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EnableProperty(string propertyName)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] buildFieldDefinitions()
        {
            _fieldDefinitions = new FieldDef[] { _pecSupported, _maxBusSpeed, _smbAlertSupported, _numericFormat, _avsbusSupported };
            return _fieldDefinitions;
        }

        /// <summary>
        /// Maps the decoded 2-bit speed code to text: 0 gives "100 kHz", 1 gives "400 kHz" and 2
        /// gives "1 MHz". Any other value falls through to the empty string, such as code 3, which
        /// has no enum member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string maximum_bus_speed()
        {
            string empty = string.Empty;
            switch (max_bus_speed)
            {
                case eMaximumBusSpeed.max100:
                    return "100 kHz";

                case eMaximumBusSpeed.max400:
                    return "400 kHz";

                case eMaximumBusSpeed.max1000:
                    return "1 MHz";
            }
            return empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CapabilityRegModel()
        {
            // Each FieldDef is given as (top bit, width). PEC sits at bit 7, bus speed at bits
            // 6..5, SMBALERT# at bit 4, numeric format at bit 3 and AVSBus at bit 2. Bits 1..0
            // have no field.
            _pecSupported = new FieldDef(7, 1);
            _maxBusSpeed = new FieldDef(6, 2);
            _smbAlertSupported = new FieldDef(4, 1);
            _numericFormat = new FieldDef(3, 1);
            _avsbusSupported = new FieldDef(2, 1);
        }

        [SortedProperty(1), PropertyValueDisplayedAs(new string[] { "1b: Packet Error Checking is supported", "0b: Packet Error Checking is not supported" }), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), PropertyDisable, PmBusReadOnly]
        public bool pec_supported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _pecSupported.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _pecSupported.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(2), PropertyDisable, PropertyLook(typeof(PropertyRadioButtonLook)), PmBusReadOnly, PropertyFeel("radiobutton")]
        public eMaximumBusSpeed max_bus_speed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Bits 6..5 are read as eMaximumBusSpeed; for example, binary 01 gives max400.
                return _maxBusSpeed.GetValueAsEnum<eMaximumBusSpeed>(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _maxBusSpeed.SetValueAsEnum<eMaximumBusSpeed>(dataValue, value);
            }
        }

        [SortedProperty(3), PropertyValueDisplayedAs(new string[] { "1b: The device does have a SMBALERT# pin and does support the SMBus Alert Response protocol", "0b: The device does not have a SMBALERT# pin and does not support the SMBus Alert Response protocol" }), PmBusReadOnly, PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox"), PropertyDisable]
        public bool smbalert_supported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _smbAlertSupported.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _smbAlertSupported.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(4), PmBusReadOnly, PropertyDisable, PropertyLook(typeof(PropertyRadioButtonLook)), PropertyFeel("radiobutton")]
        public eNumericFormat numeric_format
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Bit 3 alone decides the format: 0 is linearOrDirect and 1 is ieeeHalfFloat.
                return _numericFormat.GetValueAsEnum<eNumericFormat>(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _numericFormat.SetValueAsEnum<eNumericFormat>(dataValue, value);
            }
        }
        [SortedProperty(5), PropertyValueDisplayedAs(new string[] { "1b: AVSBus Supported", "0b: AVSBus Not Supported" }), PmBusReadOnly, PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox"), PropertyDisable]
        public bool avsbus_supported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _avsbusSupported.GetValueAsBool(dataValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _avsbusSupported.SetValueAsBool(dataValue, value);
            }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Builds the five parts in register-bit order and joins them with ", ". A typical
                // result is "Pec Supported:Supported, Max Bus Speed:400 kHz, SMBAlert
                // Supported:Not Supported, Numeric Format:Linear or Direct, AVSBus
                // Supported:Supported".
                List<string> list = new List<string>();
                list.Add(string.Format("Pec Supported:{0}", pec_supported ? "Supported" : "Not Supported"));
                list.Add(string.Format("Max Bus Speed:{0}", maximum_bus_speed()));
                list.Add(string.Format("SMBAlert Supported:{0}", smbalert_supported ? "Supported" : "Not Supported"));
                // Compares the raw enum value with 0, so any nonzero value is shown as the
                // half-precision floating point format.
                object[] objArray = new object[] { ((int)numeric_format) == 0 ? "Linear or Direct" : "IEEE Floating Point Half Format" };
                list.Add(string.Format("Numeric Format:{0}", objArray));
                list.Add(string.Format("AVSBus Supported:{0}", avsbus_supported ? "Supported" : "Not Supported"));
                return string.Join(", ", list);
            }
        }

        /// <summary>
        /// The implicit values 0, 1 and 2 line up with the 00b, 01b and 10b codes in the labels;
        /// 11b has no member and maximum_bus_speed shows it as empty text.
        /// </summary>
        public enum eMaximumBusSpeed
        {
            [PropertyValueDisplayedAs("00b: 100 kHz max supported bus speed")]
            max100,
            [PropertyValueDisplayedAs("01b: 400 kHz max supported bus speed")]
            max400,
            [PropertyValueDisplayedAs("10b: 1 MHz max supported bus speed")]
            max1000
        }

        public enum eNumericFormat
        {
            [PropertyValueDisplayedAs("0b: Numeric data is in LINEAR or DIRECT format")]
            linearOrDirect,
            [PropertyValueDisplayedAs("1b: Numeric data is in IEEE Half Precision Floating Point format")]
            ieeeHalfFloat
        }
    }
}

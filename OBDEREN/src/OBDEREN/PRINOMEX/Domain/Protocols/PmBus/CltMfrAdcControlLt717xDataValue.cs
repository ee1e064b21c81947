/*
 * Wraps a single-byte PMBus value as four editable bit fields for a property grid: scope mode,
 * oversample ratio, low-frequency telemetry and debug telemetry. The class keeps its own reference
 * to the underlying PmBusDataValue and does its own bit work. Each getter extracts a field from
 * ByteValue with GetBitField, and each setter writes it back through a read-modify-write of that
 * byte. The static FieldDef layouts, set once in the static constructor, decide which bits each
 * property touches.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.PmbusNumLib;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrAdcControlLt717xDataValue : PmbusDataValueWrapperBase, ISerializable
    {
        private static readonly FieldDef _enableScopeMode;
        private static readonly FieldDef _oversampleRatio;
        private static readonly FieldDef _enableLowFrequencyTelemetry;
        private static readonly FieldDef _debugTelemetryMeasurements;
        /// <summary>
        /// Every getter and setter goes straight to this value's ByteValue, and mGetPmbusDataValue
        /// hands the same reference to the base class.
        /// </summary>
        private PmBusDataValue _dataValue;
        private IPmbusDevicePage _devicePage;

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get
            {
                return _dataValue;
            }
        }

        [SortedProperty(1)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "0x1 (Scope mode for IOUT measurement is enabled)", "0x0 (Scope mode for IOUT measurement is disabled)" })]
        public bool ENABLE_SCOPE_MODE
        {
            get
            {
                // Any non-zero result counts as true; in a one-bit field that means a bit value of
                // 1.
                return getField(_enableScopeMode) != 0;
            }
            set
            {
                setField(_enableScopeMode, (byte)(value ? 1 : 0));
            }
        }

        [SortedProperty(2)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true, new object[]
        {
      CltMfrAdcControlLt717xDataValue.eOversampleRatio.OSR32,
      "0x0 (32)",
      CltMfrAdcControlLt717xDataValue.eOversampleRatio.OSR64,
      "0x1 (64)",
      CltMfrAdcControlLt717xDataValue.eOversampleRatio.OSR128,
      "0x2 (128)",
      CltMfrAdcControlLt717xDataValue.eOversampleRatio.OSR256,
      "0x3 (256)"
        })]
        public CltMfrAdcControlLt717xDataValue.eOversampleRatio OVERSAMPLE_RATIO
        {
            get
            {
                // The enum members take the implicit values 0 to 3, exactly the range of the
                // two-bit field, so OSR128 is stored as binary 10 and a stored 3 reads back as
                // OSR256.
                return (CltMfrAdcControlLt717xDataValue.eOversampleRatio)getField(_oversampleRatio);
            }
            set
            {
                setField(_oversampleRatio, (byte)(int)value);
            }
        }

        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "0x1 (Low frequency telemetry is enabled)", "0x0 (Low frequency telemetry is disabled)" })]
        public bool ENABLE_LOW_FREQUENCY_TELEMETRY
        {
            get
            {
                return getField(_enableLowFrequencyTelemetry) != 0;
            }
            set
            {
                setField(_enableLowFrequencyTelemetry, (byte)(value ? 1 : 0));
            }
        }

        [SortedProperty(4)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "0x1 (Debug telemetry measurements is enabled)", "0x0 (Debug telemetry measurements is disabled)" })]
        public bool DEBUG_TELEMETRY_MEASUREMENTS
        {
            get
            {
                return getField(_debugTelemetryMeasurements) != 0;
            }
            set
            {
                setField(_debugTelemetryMeasurements, (byte)(value ? 1 : 0));
            }
        }

        public CltMfrAdcControlLt717xDataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            _devicePage = devicePage;
            _dataValue = dv;
            // Working modes are copied onto the value only when a page is supplied; with a null
            // page this constructor does not call SetWorkingModes at all.
            if (devicePage != null)
            {
                _dataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        /// <summary>
        /// Field values play no part here: the list only ever holds one fixed entry, so the join
        /// returns "INIT:FLT" with no separator.
        /// </summary>
        public override string ToString()
        {
            List<string> list = new List<string>();
            new StringBuilder();
            list.Add("INIT:FLT");
            return string.Join(", ", list.ToArray());
        }

        /// <summary>
        /// Adds nothing to info, so serialization through ISerializable stores none of this
        /// wrapper's fields.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return _dataValue;
        }

        /// <summary>
        /// ByteValue is a property and cannot be passed by ref, so the byte is copied to a local,
        /// changed by SetBitField and then assigned back. Without the final assignment the edit
        /// would be lost.
        /// </summary>
        private void setField(FieldDef def, byte value)
        {
            byte ByteValue = _dataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref ByteValue, def.StartBit, def.NumBits, value);
            _dataValue.ByteValue = ByteValue;
        }

        private ushort getField(FieldDef def)
        {
            // The byte is widened to ushort because that is the type GetBitField takes here.
            return CltNumberTransforms.GetBitField((ushort)_dataValue.ByteValue, def.StartBit, def.NumBits);
        }
        static CltMfrAdcControlLt717xDataValue()
        {
            // Counted downward from each start bit, the fields sit at bit 4, bits 3 to 2, bit 1
            // and bit 0, filling the low five bits without overlap.
            CltMfrAdcControlLt717xDataValue._enableScopeMode = new FieldDef(4, 1);
            CltMfrAdcControlLt717xDataValue._oversampleRatio = new FieldDef(3, 2);
            CltMfrAdcControlLt717xDataValue._enableLowFrequencyTelemetry = new FieldDef(1, 1);
            CltMfrAdcControlLt717xDataValue._debugTelemetryMeasurements = new FieldDef(0, 1);
        }

        public enum eOversampleRatio
        {
            OSR32,
            OSR64,
            OSR128,
            OSR256
        }
    }
}

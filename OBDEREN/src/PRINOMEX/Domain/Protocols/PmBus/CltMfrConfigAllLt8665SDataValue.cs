/*
 * Presents one byte of global configuration as a spread-spectrum flag and two two-bit telemetry
 * fields for a property grid. Static FieldDefs, built once, are shared by all instances, and each
 * property reads or writes through the base class helpers.
 */
using System.Runtime.Serialization;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrConfigAllLt8665SDataValue : ByteDataValueBase, ISerializable
    {
        static readonly FieldDef _ssfm;
        static readonly FieldDef _telemetryUpdateRate;
        static readonly FieldDef _telemetryEnable;

        static CltMfrConfigAllLt8665SDataValue()
        {
            _ssfm = new FieldDef(4, 1);
            // By the same (top bit, width) reading, the update rate sits in bits 3 and 2 and the
            // enable sits in bits 1 and 0. This view names no field above bit 4.
            _telemetryUpdateRate = new FieldDef(3, 2);
            _telemetryEnable = new FieldDef(1, 2);
        }

        public CltMfrConfigAllLt8665SDataValue(IDevicePage devicePage, PmBusDataValue dv) : base(devicePage, dv) { }

        [PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "0x1 (Spread spectrum frequency modulation enabled)", "0x0 (Spread spectrum frequency modulation disabled)" }), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(1)]
        public bool SSFM { get { return getBooleanField(_ssfm); } set { setBooleanField(_ssfm, value); } }

        /// <summary>
        /// Values 0 to 3 come from declaration order. Each step is four times the previous period,
        /// from 10 to 640 ms.
        /// </summary>
        public enum eTelemetryUpdateRate { ms10, ms40, ms160, ms640 }
        [PropertyFeel("radiobutton"), PropertyValueDisplayedAs(true, eTelemetryUpdateRate.ms10, "0x00 (10ms)", eTelemetryUpdateRate.ms40, "0x01 (40ms)",
            eTelemetryUpdateRate.ms160, "0x02 (160ms)", eTelemetryUpdateRate.ms640, "0x03 (640ms)"), PropertyLook(typeof(PropertyRadioButtonLook)), SortedProperty(2)]
        public eTelemetryUpdateRate TELEMETRY_UPDATE_RATE { get { return (eTelemetryUpdateRate)mGetField(_telemetryUpdateRate); } set { mSetField(_telemetryUpdateRate, (byte)value); } }

        /// <summary>
        /// Raw value 2 has no named member. It reads back as a bare number and is not offered in
        /// the grid.
        /// </summary>
        public enum eTelemetryEnable { TelemetryOff = 0, PeriodicTelemetry = 1, TelemetryOn = 3 }
        [PropertyFeel("radiobutton"), PropertyValueDisplayedAs(true, eTelemetryEnable.TelemetryOff, "0x00 (Telemetry Off)", eTelemetryEnable.PeriodicTelemetry, "0x01 (Periodic Telemetry)",
            eTelemetryEnable.TelemetryOn, "0x03 (Telemetry On)"), PropertyLook(typeof(PropertyRadioButtonLook)), SortedProperty(3)]
        public eTelemetryEnable TELEMETRY_ENABLE { get { return (eTelemetryEnable)mGetField(_telemetryEnable); } set { mSetField(_telemetryEnable, (byte)value); } }
    }
}

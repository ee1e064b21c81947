/*
 * Presents a status value as three typed properties for a property grid: two boolean flags and a
 * four-state operating mode. Each property reads and writes through the base class helpers, using
 * a static FieldDef that selects its part of the value. The VisualHint attributes set how each
 * property is displayed, its sort order, and whether it can be edited.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class StatusMfrSpecificLt8665SDataValue : ByteDataValueBase
    {
        /// <summary>
        /// These descriptors are static and readonly, so all instances share them. Each property's
        /// getter and setter use the same descriptor, so a read and a write address the same part
        /// of the value.
        /// </summary>
        private static readonly FieldDef _telemetryStatus = new FieldDef(3, 1);
        private static readonly FieldDef _opModeStatus = new FieldDef(2, 2);
        private static readonly FieldDef _readVoutStatus = new FieldDef(0, 1);

        /// <summary>
        /// Passes both arguments to the base class unchanged and adds no state of its own.
        /// </summary>
        public StatusMfrSpecificLt8665SDataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv)
        {
        }

        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [PmBusReadOnly]
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (Telemetry is active)", "0x0 (Telemetry is inactive)")]
        public bool TELEMETRY_STATUS
        {
            get
            {
                return getBooleanField(_telemetryStatus);
            }
            set
            {
                setBooleanField(_telemetryStatus, value);
            }
        }

        /// <summary>
        /// Off is set to 0 explicitly, and the rest follow as 1, 2 and 3, matching the 0x01 to 0x03
        /// display labels below.
        /// </summary>
        public enum eOpModeStatus { Off = 0, Burst, DCM, CCM};

        [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
        [PmBusReadOnly]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, eOpModeStatus.Off, "0x00 (Off)",
                                            eOpModeStatus.Burst, "0x01 (Burst)",
                                            eOpModeStatus.DCM, "0x02 (DCM)",
                                            eOpModeStatus.CCM, "0x03 (CCM)")]
        [VisualHint.SmartPropertyGrid.PropertyDisable]
        public eOpModeStatus OPMODE_STATUS
        {
            get
            {
                // The cast does no validation. A raw value outside 0 to 3 comes through as an
                // unnamed enum value that has no display label.
                return (eOpModeStatus)mGetField(_opModeStatus);
            }
            set
            {
                // The enum is narrowed to byte before it is handed to mSetField.
                mSetField(_opModeStatus, (byte)value);
            }
        }

        /// <summary>
        /// Unlike the other two properties, this one carries no PmBusReadOnly or PropertyDisable
        /// attribute.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("0x1 (VOUT reading is valid and hasn't been read)", "0x0 (VOUT reading is stale and has not been updated since READ_VOUT was last read.)")]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        public bool READ_VOUT_STATUS
        {
            get
            {
                return getBooleanField(_readVoutStatus);
            }
            set
            {
                setBooleanField(_readVoutStatus, value);
            }
        }
    }
}

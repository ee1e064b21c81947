/*
 * Presents one byte of channel configuration as named, typed properties for a property grid. A
 * static constructor builds one FieldDef per field, shared by all instances. Each property reads
 * or writes its field of the underlying byte through the base class helpers
 * getBooleanField/setBooleanField and mGetField/mSetField. The attributes set the editor kind, the
 * shown text per value, and the order in the grid.
 */
using System.Runtime.Serialization;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrChanConfigLt8665SDataValue : ByteDataValueBase, ISerializable
    {
        private static readonly FieldDef _disableErrorAmp;
        private static readonly FieldDef _multiphaseConfig;
        private static readonly FieldDef _disableServoLoop;
        private static readonly FieldDef _enableOutputDischarge;
        private static readonly FieldDef _disableSoftStartFromPrecharge;
        private static readonly FieldDef _syncEdge;
        private static readonly FieldDef _operationalMode;

        /// <summary>
        /// Runs once, before first use. Read as (top bit, width), the seven definitions cover bits
        /// 7 down to 0 with no overlap, and the two-bit mode sits in bits 1 and 0.
        /// </summary>
        static CltMfrChanConfigLt8665SDataValue()
        {
            _disableErrorAmp = new FieldDef(7, 1);
            _multiphaseConfig = new FieldDef(6, 1);
            _disableServoLoop = new FieldDef(5, 1);
            _enableOutputDischarge = new FieldDef(4, 1);
            _disableSoftStartFromPrecharge = new FieldDef(3, 1);
            _syncEdge = new FieldDef(2, 1);
            _operationalMode = new FieldDef(1, 2);
        }

        /// <summary>
        /// Holds no state of its own. Every property reads and writes the byte kept by the base
        /// class.
        /// </summary>
        public CltMfrChanConfigLt8665SDataValue(IDevicePage devicePage, PmBusDataValue dv) : base(devicePage, dv) { }

        /// <summary>
        /// A checkbox for a one-bit flag. The first shown string is the set-bit text and the second
        /// is the cleared-bit text, as in the other flag properties.
        /// </summary>
        [PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "0x1 (Error amp is disabled)", "0x0 (Error amp is enabled)" }), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(1)]
        public bool DISABLE_ERROR_AMP { get { return getBooleanField(_disableErrorAmp); } set { setBooleanField(_disableErrorAmp, value); } }

        /// <summary>
        /// Declaration order gives Leader 0 and Follower 1, which are the raw bit values written.
        /// Reordering the members would change what is stored.
        /// </summary>
        public enum eMultiphaseConfig { Leader, Follower }
        [PropertyFeel("radiobutton"), PropertyValueDisplayedAs(true, eMultiphaseConfig.Leader, "0x00 (Leader)", eMultiphaseConfig.Follower, "0x01 (Follower)"), PropertyLook(typeof(PropertyRadioButtonLook)), SortedProperty(2)]
        public eMultiphaseConfig MULTIPHASE_CONFIG { get { return (eMultiphaseConfig)mGetField(_multiphaseConfig); } set { mSetField(_multiphaseConfig, (byte)value); } }

        [PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "0x1 (Servo loop is disabled)", "0x0 (Servo loop is enabled)" }), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(3)]
        public bool DISABLE_SERVO_LOOP { get { return getBooleanField(_disableServoLoop); } set { setBooleanField(_disableServoLoop, value); } }

        [PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "0x1 (Active output discharge is enabled)", "0x0 (Active output discharge is disabled)" }), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(4)]
        public bool ENABLE_OUTPUT_DISCHARGE { get { return getBooleanField(_enableOutputDischarge); } set { setBooleanField(_enableOutputDischarge, value); } }

        [PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "0x1 (Soft-start from precharge disabled)", "0x0 (Soft-start from precharge enabled)" }), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(5)]
        public bool DISABLE_SS_FROM_PRECHARGE { get { return getBooleanField(_disableSoftStartFromPrecharge); } set { setBooleanField(_disableSoftStartFromPrecharge, value); } }

        /// <summary>
        /// Rising is 0 and Falling is 1 by declaration order, matching the 0x00/0x01 labels.
        /// </summary>
        public enum eSyncEdge { Rising, Falling }
        [PropertyFeel("radiobutton"), PropertyValueDisplayedAs(true, eSyncEdge.Rising, "0x00 (Rising)", eSyncEdge.Falling, "0x01 (Falling)"), PropertyLook(typeof(PropertyRadioButtonLook)), SortedProperty(6)]
        public eSyncEdge SYNC_EDGE { get { return (eSyncEdge)mGetField(_syncEdge); } set { mSetField(_syncEdge, (byte)value); } }

        /// <summary>
        /// The getter casts the raw two-bit value. A raw value of 3 has no named member and reads
        /// back as a bare number.
        /// </summary>
        public enum eOpMode { Burst = 0, PulseSkip = 1, FCM = 2 };
        /// <summary>
        /// Only the three named modes are offered as radio buttons, so raw value 3 cannot be picked
        /// here, even though a device byte may hold it.
        /// </summary>
        [PropertyFeel("radiobutton"), PropertyValueDisplayedAs(true, eOpMode.Burst, "0x00 (Burst)", eOpMode.PulseSkip, "0x01 (Pulse-Skip)", eOpMode.FCM, "0x02 (FCM)"), PropertyLook(typeof(PropertyRadioButtonLook)), SortedProperty(7)]
        public eOpMode OPERATIONAL_MODE { get { return (eOpMode)mGetField(_operationalMode); } set { mSetField(_operationalMode, (byte)value); } }

    }
}

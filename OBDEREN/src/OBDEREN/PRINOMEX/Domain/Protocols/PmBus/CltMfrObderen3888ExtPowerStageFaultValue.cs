/*
 * Shows the one-byte external power stage fault register as a single eExtPowerStageFault choice
 * plus a fixed warning note, both backed by the wrapped PmBusDataValue's ByteValue.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrObderen3888ExtPowerStageFaultValue : PmbusDataValueWrapperBase, ISerializable
    {
        #region -- private variables --
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;
        #endregion


        #region -- Construction/Destruction --
        /// <summary>
        /// Constructs a PowerStage type
        /// </summary>
        /// <param name="devicePage"></param>
        /// <param name="dv"></param>
        public CltMfrObderen3888ExtPowerStageFaultValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;
            // The page's working modes are applied to dv only when a page is given.
            if (devicePage != null) mDataValue.SetWorkingModes(devicePage.WorkingModes);
        }

        #endregion


        #region -- Public Properties --
        [Browsable(false)]
        public PmBusDataValue PmBusDataValue
        {
            get { return mDataValue; }
        }

        [SortedProperty(0)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eExtPowerStageFault EXT_POWER_STAGE_FAULT
        {
            // The raw byte is cast to the enum without a check, so a byte with no named member is
            // still returned.
            get { return (eExtPowerStageFault)mDataValue.ByteValue; }
            // Writing replaces all eight bits of the byte with the enum value.
            set { mDataValue.ByteValue = (byte)value; }
        }

        [PropertyHeightMultiplier(2)]
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyMultilineEditLook))]
        [PropertyFeel("multilineedit")]
        [PropertyDisable]
        [DisplayName("Note")]
        public string EXT_POWER_STAGE_FAULT_NOTE
        {
            // Fixed text; it never reads the register.
            get { return "Warning!! This byte-wide register is auto-cleared when read by the upstream controller."; }
        }
        #endregion


        #region -- Public Methods --
        public override string ToString()
        {
            // The text is whatever the enum's own ToString gives for the current byte.
            return EXT_POWER_STAGE_FAULT.ToString();
        }
        #endregion


        #region -- Protected Methods --
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        /// <summary>
        /// Gives the base class the value that this wrapper edits.
        /// </summary>
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
        #endregion

    }
}

using System.Runtime.Serialization;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region CLT specific code
    /// <summary>
    /// Presents one byte of alert-mask bits as six checkboxes. Only bits 0 to 5 have fields here,
    /// so bits 6 and 7 are never read or written through these properties.
    /// </summary>
    public class CltMfrAlertMaskingLt8665sDataValue : ByteDataValueBase, ISerializable
    {
        public CltMfrAlertMaskingLt8665sDataValue(IDevicePage devicePage, PmBusDataValue dv) : base(devicePage, dv)
        {
        }
        #region Field Definitions

        /// <summary>
        /// FieldDef takes the bit position first and the width second. All six masks are single
        /// bits, from bit 5 down to bit 0.
        /// </summary>
        private static readonly FieldDef _maskBusy = new FieldDef(5, 1);
        private static readonly FieldDef _maskCml = new FieldDef(4, 1);
        private static readonly FieldDef _maskIoutOc = new FieldDef(3, 1);
        private static readonly FieldDef _maskVoutOv = new FieldDef(2, 1);
        private static readonly FieldDef _maskVoutUv = new FieldDef(1, 1);
        private static readonly FieldDef _maskVoutMaxMin = new FieldDef(0, 1);

        #endregion


        /// # 0x1 (Mask BUSY fault from setting SMB_ALERTb pin.  STATUS_CML[0] is not mask-able)
        /// # 0x0 (Unmask BUSY fault from setting SMB_ALERTb pin)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Mask BUSY fault from setting SMB_ALERTb pin.  STATUS_CML[0] is not mask-able)",
            "0x0 (Unmask BUSY fault from setting SMB_ALERTb pin)")]
        [SortedProperty(1)]
        public bool MASK_BUSY
        {
            // A set bit means the BUSY fault is masked from the alert pin, so true here reads as
            // masked, not as fault present.
            get { return getBooleanField(_maskBusy); }
            set { setBooleanField(_maskBusy, value); }
        }

        /// # 0x1 (Mask all faults in STATUS_CML[7:1] from setting SMB_ALERTb pin.  STATUS_CML[0] is not mask-able)
        /// # 0x0 (Unmask all faults in STATUS_CML[7:1] from setting SMB_ALERTb pin)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Mask all faults in STATUS_CML[7:1] from setting SMB_ALERTb pin.  STATUS_CML[0] is not mask-able)",
            "0x0 (Unmask all faults in STATUS_CML[7:1] from setting SMB_ALERTb pin)")]
        [SortedProperty(2)]
        public bool MASK_CML
        {
            // Bit 4 masks STATUS_CML bits 7 to 1 together. The shown text says STATUS_CML bit 0
            // cannot be masked by either setting.
            get { return getBooleanField(_maskCml); }
            set { setBooleanField(_maskCml, value); }
        }

        /// # 0x1 (Mask IOUT_OC_FAULT from setting SMB_ALERTb pin)
        /// # 0x0 (Unmask IOUT_OC_FAULT from setting SMB_ALERTb pin)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Mask IOUT_OC_FAULT from setting SMB_ALERTb pin)",
            "0x0 (Unmask IOUT_OC_FAULT from setting SMB_ALERTb pin)")]
        [SortedProperty(3)]
        public bool MASK_IOUT_OC
        {
            get { return getBooleanField(_maskIoutOc); }
            set { setBooleanField(_maskIoutOc, value); }
        }

        /// # 0x1 (Mask VOUT_OV_FAULT from setting SMB_ALERTb pin)
        /// # 0x0 (Unmask VOUT_OV_FAULT from setting SMB_ALERTb pin)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Mask VOUT_OV_FAULT from setting SMB_ALERTb pin)",
            "0x0 (Unmask VOUT_OV_FAULT from setting SMB_ALERTb pin)")]
        [SortedProperty(4)]
        public bool MASK_VOUT_OV
        {
            get { return getBooleanField(_maskVoutOv); }
            set { setBooleanField(_maskVoutOv, value); }
        }

        /// # 0x1 (Mask VOUT_UV_FAULT from setting SMB_ALERTb pin)
        /// # 0x0 (Unmask VOUT_UV_FAULT from setting SMB_ALERTb pin)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Mask VOUT_UV_FAULT from setting SMB_ALERTb pin)",
            "0x0 (Unmask VOUT_UV_FAULT from setting SMB_ALERTb pin)")]
        [SortedProperty(5)]
        public bool MASK_VOUT_UV
        {
            get { return getBooleanField(_maskVoutUv); }
            set { setBooleanField(_maskVoutUv, value); }
        }

        /// # 0x1 (Mask VOUT_MAX_MIN_WARN from setting SMB_ALERTb pin)
        /// # 0x0 (Unmask VOUT_MAX_MIN_WARN from setting SMB_ALERTb pin)
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(
            "0x1 (Mask VOUT_MAX_MIN_WARN from setting SMB_ALERTb pin)",
            "0x0 (Unmask VOUT_MAX_MIN_WARN from setting SMB_ALERTb pin)")]
        [SortedProperty(6)]
        public bool MASK_VOUT_MAX_MIN
        {
            // Bit 0 covers the VOUT max/min warning, which is the only warning among these mask
            // bits; the others are faults.
            get { return getBooleanField(_maskVoutMaxMin); }
            set { setBooleanField(_maskVoutMaxMin, value); }
        }

    }
    #endregion
}

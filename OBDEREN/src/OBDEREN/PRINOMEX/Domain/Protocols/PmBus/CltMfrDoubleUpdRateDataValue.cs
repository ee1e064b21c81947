/*
 * Exposes one PMBus register byte as six named bit fields, so that a property grid can show and
 * edit it as checkboxes and radio buttons. Each property reads or writes its bits through the base
 * class's mGetField and mSetField, using a static FieldDef that the static constructor builds once
 * per type. Instance state is only the device page and data value passed to the base constructor.
 * AdditionalAttributes lets the shell add grid attributes that depend on the part type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The CLT_MFR_DOUBLE_UPD_RATE value definition.
    /// </summary>
    public class CltMfrDoubleUpdRateDataValue : ByteDataValueBase, ISerializable
    {
        /// <summary>
        /// The balance averaging time.
        /// </summary>
        public enum eBalanceAveragingTime
        {
            /// <summary>
            /// Values 0 to 3 cover every pattern of a two-bit field, so any byte read back casts to
            /// a named member.
            /// </summary>
            Nominal = 0,
            TwoX_Faster = 1,
            FourX_Faster = 2,
            EightX_Faster = 3,
        }

        /// <summary>
        /// The balance average limit.
        /// </summary>
        public enum eVsBalanceLimit
        {
            /// <summary>
            /// Like eBalanceAveragingTime, these four values fill the two-bit field completely.
            /// </summary>
            VS_160 = 0,
            VS_80 = 1,
            VS_40 = 2,
            VS_20 = 3
        }

        #region definitions

        private static readonly FieldDef _dutyBalanceField;
        private static readonly FieldDef _ocpDutyEqualizationField;
        private static readonly FieldDef _balanceAveragingTimeField;
        private static readonly FieldDef _reserved3Field;
        private static readonly FieldDef _vsBalanceLimitField;
        private static readonly FieldDef _doubleUpdateRateField;

        #endregion

        #region constructor

        static CltMfrDoubleUpdRateDataValue()
        {
            // If the first argument is read as the field's top bit and the second as its width,
            // the six definitions cover bits 7, 6, 5–4, 3, 2–1 and 0 with no overlap or gap.
            _dutyBalanceField = new FieldDef(7, 1);
            _ocpDutyEqualizationField = new FieldDef(6, 1);
            _balanceAveragingTimeField = new FieldDef(5, 2);
            _reserved3Field = new FieldDef(3, 1);
            _vsBalanceLimitField = new FieldDef(2, 2);
            _doubleUpdateRateField = new FieldDef(0, 1);
        }

        public CltMfrDoubleUpdRateDataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv)
        {
        }

        #endregion

        #region Properties

        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x01 (Duty Balance ENABLED)", "0x00 (Duty Balance DISABLED)")]
        public bool DUTY_BALANCE
        {
            // Any nonzero field value reads as true; the setter always writes exactly 1 or 0.
            get { return mGetField(_dutyBalanceField) != 0; }
            set { mSetField(_dutyBalanceField, (byte) (value ? 1 : 0)); }
        }

        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x01 (OCP Duty Equalization ENABLED)", "0x00 (OCP Duty Equalization DISABLED)")]
        public bool OCP_DUTY_EQUALIZATION
        {
            get { return mGetField(_ocpDutyEqualizationField) != 0; }
            set { mSetField(_ocpDutyEqualizationField, (byte) (value ? 1 : 0)); }
        }

        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, new object[] {
            eBalanceAveragingTime.Nominal, "Nominal value (cycle-by-cycle integral is divided by eight and applied to OUTx)",
            eBalanceAveragingTime.TwoX_Faster, "2x faster (cycle-by-cycle integral is divided by four and applied to OUTx)",
            eBalanceAveragingTime.FourX_Faster, "4x faster (cycle-by-cycle integral is divided by two and applied to OUTx)",
            eBalanceAveragingTime.EightX_Faster, "8x faster (No averaging -- cycle-by-cycle integral is applied on the next cycle to OUTx)" })
        ]
        public eBalanceAveragingTime BALANCE_AVERAGING_TIME
        {
            // The getter casts the raw field value with no range check. A field value of 2 reads
            // back as FourX_Faster.
            get { return (eBalanceAveragingTime) mGetField(_balanceAveragingTimeField); }
            // Casting the enum to byte writes its underlying number. Setting EightX_Faster writes
            // 3 into the field.
            set { mSetField(_balanceAveragingTimeField, (byte) value); }
        }

        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
        [PropertyDisable]
        public bool RESERVED3
        {
            // PropertyDisable keeps this bit read-only in the grid. The setter is still callable
            // from code and writes 1 or 0 like the other flags.
            get { return mGetField(_reserved3Field) != 0; }
            set { mSetField(_reserved3Field, (byte) (value ? 1 : 0)); }
        }

        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, new object[] {
            eVsBalanceLimit.VS_160, "160ns",
            eVsBalanceLimit.VS_80, "80ns",
            eVsBalanceLimit.VS_40, "40ns",
            eVsBalanceLimit.VS_20, "20ns" })
        ]
        public eVsBalanceLimit VS_BALANCE_LIMIT
        {
            // A field value of 1 maps to VS_80, which the grid shows as "80ns".
            get { return (eVsBalanceLimit) mGetField(_vsBalanceLimitField); }
            // Writing VS_20 stores 3 in the field.
            set { mSetField(_vsBalanceLimitField, (byte) value); }
        }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x01 (Double update rate ENABLED)", "0x00 (Double update rate DISABLED)")]
        public bool DOUBLE_UPDATE_RATE
        {
            get { return mGetField(_doubleUpdateRateField) != 0; }
            set { mSetField(_doubleUpdateRateField, (byte) (value ? 1 : 0)); }
        }

        #endregion

        #region Properties specific to LTpowerpoint found in the shell.

        /// <summary>
        /// This method returns additional attributes to help shape the property grid.
        /// </summary>
        /// <param name="mfrType"></param>
        /// <returns></returns>
        public static List<System.Attribute> AdditionalAttributes(Linear.Common.Interfaces.eMfrType mfrType)
        {
            // Any part type other than the two checked below gets an empty list back, so no extra
            // attributes are applied.
            List<System.Attribute> aa = new List<Attribute>();

            // For Ltp8800_3 and Ltp8800_4A only, two PropertyDisableAttribute instances with the
            // same "CASCADED MODE ONLY" text are added.
            if (mfrType == Linear.Common.Interfaces.eMfrType.Ltp8800_3 || mfrType == Linear.Common.Interfaces.eMfrType.Ltp8800_4A)
            {
                aa.Add(new PropertyDisableAttribute("CASCADED MODE ONLY"));
                aa.Add(new PropertyDisableAttribute("CASCADED MODE ONLY"));
            }

            // The caller receives a new list on each call, so changing it does not affect later
            // calls.
            return aa;
        }

        #endregion
    }
}

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;


    using VisualHint.SmartPropertyGrid;
    using Linear.Common.Utilities;

    using OBDEREN.PRINOMEX.PropertyStuff;
    using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Const;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4283AdcStatusRegModel : RegisterModelBase
    {
        public Obderen4283AdcStatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;

        protected static FieldDef fieldAUX_ADC_CH = new FieldDef(7, 4);
        protected static FieldDef fieldADC_IDLE = new FieldDef(3, 1);
        protected static FieldDef fieldMODE2 = new FieldDef(2, 1);
        protected static FieldDef fieldMODE3 = new FieldDef(1, 1);
        protected static FieldDef fieldMODE4 = new FieldDef(0, 1);

        #region Generated Code

        #region Propeties
        #region Set the below to have all the bits verified when reading register
        /// <!-- SmartDoc -->
        /// <summary>
        /// Set this to have all the bits checked when register is read back.
        /// This field returns a bit mask in which each bit is
        /// 1 means to verify. 0 means don't verify.
        /// </summary>
        public override ulong VerificationMask
        {
            get { return (ulong)(0xFFFF << 0x0); }
        }
        #endregion

        #region for production config generation - optional - override this function if you need to add extra register fields for production config
        /// <!-- SmartDops -->
        /// <summary>
        /// Override default ExtraLtProdFields implementation here to return a list of viariable names (class properties) that
        /// belond to this model. This function will be called only when a production config is about to be generated for the
        /// part.
        /// </summary>
        public override List<string> ExtraLtProdFields
        {
            get { return new List<string>(new[] { KeyIgnoreCode }); }
        }
        #endregion

        #region SMART Properties (appearing on SmartPropertyGrid)

        public enum eAdcCh
        {
            ADIN1 = 0,
            ADIN2 = 1,
            ADIN3 = 2,
            ADIN4 = 3,
            ADIIO1 = 4,
            ADIO2 = 5,
            ADIO3 = 6,
            ADIO4 = 7,
            DRNS = 8,
            [PropertyValueDisplayedAs("Reserved")]
            SENSE1_DIFF = 9,
            [PropertyValueDisplayedAs("Reserved1")]
            SENSE2_DIFF = 10,
            ADIN12_DIFF = 11,
            ADIN34_DIFF = 12,
            ADIO12_DIFF = 13,
            ADIO34_DIFF = 14
        }

        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [PropertyDisable]
        public eAdcCh AUX_ADC_CH
        {
            get
            {
                return fieldAUX_ADC_CH.GetValueAsEnum<eAdcCh>(dataValue);
            }

            set
            {
                fieldAUX_ADC_CH.SetValueAsEnum<eAdcCh>(dataValue, value);
            }
        }

        [SortedProperty(6)]
        [PropertyValueDisplayedAs(new[] { "(1'b 1) ADC is Idle in Snapshot Mode", "(1'b 0) ADC is Continuous Mode or Busy in Snapshot Mode" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [PropertyFeel("checkbox")]
        public bool ADC_IDLE
        {
            get
            {
                return fieldADC_IDLE.GetValueAsBool(dataValue);
            }

            set
            {
                fieldADC_IDLE.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(7)]
        [PropertyValueDisplayedAs(new[] { "(1'b 1) Reserved", "(1'b 0) Reserved" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [PropertyFeel("checkbox")]
        public bool RESERVED_BIT2
        {
            get
            {
                return fieldMODE2.GetValueAsBool(dataValue);
            }

            set
            {
                fieldMODE2.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(8)]
        [PropertyValueDisplayedAs(new[] { "(1'b 1) Reserved", "(1'b 0) Reserved" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [PropertyFeel("checkbox")]
        public bool RESERVED_BIT1
        {
            get
            {
                return fieldMODE3.GetValueAsBool(dataValue);
            }

            set
            {
                fieldMODE3.SetValueAsBool(dataValue, value);
            }
        }

        [SortedProperty(9)]
        [PropertyValueDisplayedAs(new[] { "(1'b 1) Reserved", "(1'b 0) Reserved" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [PropertyFeel("checkbox")]
        public bool RESERVED_BIT0
        {
            get
            {
                return fieldMODE4.GetValueAsBool(dataValue);
            }

            set
            {
                fieldMODE4.SetValueAsBool(dataValue, value);
            }
        }

        #region Fields as Value String Required Override
        public override string ValueString
        {
            get
            {
                return string.Format(String.Empty);
            }
        }
        #endregion //Value string
        #endregion //Smart Properties
        #endregion //Properties

        #region special static registration template for generating a custom register
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldAUX_ADC_CH, fieldADC_IDLE, fieldMODE2, fieldMODE3, fieldMODE4 };

            return _fieldDefs;
        }
        #endregion //special registration

        #endregion //of Generated Code
    }
}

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
    public class Obderen4284AdcSnapshotRegModel : RegisterModelBase
    {
        public Obderen4284AdcSnapshotRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;

        protected static FieldDef fieldSnapshotSel = new FieldDef(7, 4);
        protected static FieldDef fieldAdcHalt = new FieldDef(3, 1);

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
            DRAIN = 9,
            [PropertyValueDisplayedAs("SENSE1 Diff (SENSE1+ - SENSE1-)")]
            SENSE1_DIFF = 10,
            [PropertyValueDisplayedAs("SENSE2 Diff (SENSE2+ - SENSE2-)")]
            SENSE2_DIFF = 0xb,
            [PropertyValueDisplayedAs("ADIN2-ADIN1")]
            ADIN12_DIFF = 0xc,
            [PropertyValueDisplayedAs("ADIN4-ADIN3")]
            ADIN34_DIFF = 0xd,
            [PropertyValueDisplayedAs("ADIO2-ADIO1")]
            ADIO12_DIFF = 14,
            [PropertyValueDisplayedAs("ADIO4-ADIO3")]
            ADIO34_DIFF = 15,
        }

        #region SMART Properties (appearing on SmartPropertyGrid)
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eAdcCh SNAPSHOT_SEL
        {
            get
            {
                return fieldSnapshotSel.GetValueAsEnum<eAdcCh>(dataValue);
            }

            set
            {
                fieldSnapshotSel.SetValueAsEnum<eAdcCh>(dataValue, value);
            }
        }

        [SortedProperty(6)]
        [PropertyValueDisplayedAs(new[] { "(1'b 1) Halt ADC (Snapshot Mode)", "(1'b 0) ADC is Continuous Converstion Mode" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool ADC_HALT
        {
            get
            {
                return fieldAdcHalt.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdcHalt.SetValueAsBool(dataValue, value);
            }
        }

        #region Fields as Value String Required Override
        public override string ValueString
        {
            get
            {
                return string.Format("");
            }
        }
        #endregion //Value string
        #endregion //Smart Properties
        #endregion //Properties

        #region special static registration template for generating a custom register
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldSnapshotSel, fieldAdcHalt };

            return _fieldDefs;
        }
        #endregion //special registration

        #endregion //of Generated Code
    }
}

/*
 * Models a register whose whole value is one of two fault-limit codes, chosen in the property grid
 * as radio buttons. FAULT_LIMIT reads and writes it through the static _faultLimit definition, and
 * ValueString reduces the selected member's name to a bare voltage.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;

    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max20860VinUvFaultLimitRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null name; a non-null one needs a PmbusCommand.
        /// </summary>
        public Max20860VinUvFaultLimitRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region Constants and Fields

        /// <summary>
        /// The fault limit.
        /// </summary>
        private static readonly FieldDef _faultLimit = new FieldDef(15, 16);

        /// <summary>
        /// The field definitions.
        /// </summary>
        private static FieldDef[] _fieldDefinitions;

        #endregion



        #region Public Properties

        /// <summary>
        /// Gets or sets FAULT_LIMIT.
        /// </summary>
        [SortedProperty(1), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
        public eFaultLimit FAULT_LIMIT
        {
            get
            {
                return _faultLimit.GetValueAsEnum<eFaultLimit>(this.dataValue);
            }

            set
            {
                _faultLimit.SetValueAsEnum(this.dataValue, value);
            }
        }

        /// <summary>
        /// Gets ValueString.
        /// </summary>
        public override string ValueString
        {
            // FaultLimit_4P65 becomes "4.65" with no unit; a value matching neither member would
            // print as its decimal number instead.
            get
            {
                return this.FAULT_LIMIT.ToString().Replace("FaultLimit_", string.Empty).Replace("P", ".");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The build field definitions.
        /// </summary>
        /// <returns>
        /// The <see cref="FieldDef[]"/>.
        /// </returns>
        private static FieldDef[] buildFieldDefinitions()
        {
            _fieldDefinitions = new FieldDef[]
                                    {
                                        _faultLimit 
                                    };
            return _fieldDefinitions;
        }
        #endregion
        /// <summary>
        /// Members are whole 16-bit codes rather than small indexes, so the labels carry the
        /// voltage; which one applies depends on whether an external power stage is present, per
        /// the labels.
        /// </summary>
        public enum eFaultLimit
        {
            [PropertyValueDisplayedAs("(0xD853) 2.60 V (No External Power Stage)")]
            FaultLimit_2P60 = 0xD853,
            [PropertyValueDisplayedAs("(0xD895) 4.65 V (With External Power Stage)")]
            FaultLimit_4P65 = 0xD895,
        }
    }
}

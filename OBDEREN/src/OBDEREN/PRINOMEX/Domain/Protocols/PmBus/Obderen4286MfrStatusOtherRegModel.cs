/*
 * Exposes one status flag, FIRST_ALERT, which is read from and written to the inherited dataValue
 * through fieldFirstAlert, and renders it for display as a plain sentence.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Design;
using LorveRia.Plugin;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrStatusOtherRegModel : RegisterModelLongFieldsBase
    {
        public Obderen4286MfrStatusOtherRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _FieldDefLongs = null;

        private static FieldDefLong fieldFirstAlert = new FieldDefLong(0, 1);

        [PropertyFeel("checkbox")]
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) This chip was first to pull ALERT# low", "(1'b 0) This chip was NOT first to pull ALERT# low")]
        public bool FIRST_ALERT
        {
            get { return fieldFirstAlert.GetValueAsBool(this.dataValue); }
            // Writes go straight into dataValue without checking any other register.
            set { fieldFirstAlert.SetValueAsBool(this.dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                // Drops the "(1'b x)" prefixes used in the grid labels, so a set bit reads "This
                // chip was first to pull ALERT# low".
                return string.Format("{0}", FIRST_ALERT ? "This chip was first to pull ALERT# low" : "This chip was NOT first to pull ALERT# low");
            }
        }

        /// <summary>
        /// Called from the constructor's base arguments; each call replaces the static
        /// _FieldDefLongs with a new one-element array.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[]
            {fieldFirstAlert
        };
            return _FieldDefLongs;
        }
    }
}

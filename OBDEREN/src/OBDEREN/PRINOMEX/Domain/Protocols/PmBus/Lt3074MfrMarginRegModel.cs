/*
 * Exposes a margin register byte as two enum fields, MARGIN_HIGH and MARGIN_LOW, each picked in
 * the property grid with radio buttons labelled as a percent above or below. Both properties read
 * and write their own field of the shared dataValue through static FieldDef objects made once in
 * the static constructor. ValueString sums up both settings for display.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof (HexFieldsByteRegConverter))]
    public class Lt3074MfrMarginRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// No field definitions are passed to the base, so the two fields are reached only through
        /// the properties below.
        /// </summary>
        public Lt3074MfrMarginRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        private static readonly FieldDef _marginHigh;
        private static readonly FieldDef _marginLow;
        private static readonly FieldDef[] _fieldDefinitions;
        private string _valueString;

        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, new object[]
        {
            eMarginCodes.MarginPercent_0, "0% above",
            eMarginCodes.MarginPercent_1, "1% above",
            eMarginCodes.MarginPercent_3, "3% above",
            eMarginCodes.MarginPercent_5, "5% above",
            eMarginCodes.MarginPercent_10, "10% above",
            eMarginCodes.MarginPercent_15, "15% above",
            eMarginCodes.MarginPercent_20, "20% above",
            eMarginCodes.MarginPercent_25, "25% above",
            eMarginCodes.MarginPercent_30, "30% above"
        })]
        [PropertyLook(typeof (PropertyRadioButtonLook))]
        [SortedProperty(1)]
        public eMarginCodes MARGIN_HIGH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _marginHigh.GetValueAsEnum<eMarginCodes>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _marginHigh.SetValueAsEnum(dataValue, value); }
        }

        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true, new object[]
        {
            eMarginCodes.MarginPercent_0, "0% below",
            eMarginCodes.MarginPercent_1, "1% below",
            eMarginCodes.MarginPercent_3, "3% below",
            eMarginCodes.MarginPercent_5, "5% below",
            eMarginCodes.MarginPercent_10, "10% below",
            eMarginCodes.MarginPercent_15, "15% below",
            eMarginCodes.MarginPercent_20, "20% below",
            eMarginCodes.MarginPercent_25, "25% below",
            eMarginCodes.MarginPercent_30, "30% below"
        })]
        [PropertyLook(typeof (PropertyRadioButtonLook))]
        [SortedProperty(2)]
        public eMarginCodes MARGIN_LOW
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _marginLow.GetValueAsEnum<eMarginCodes>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _marginLow.SetValueAsEnum(dataValue, value); }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Strips the enum prefix, so MarginPercent_10 and MarginPercent_0 give
                // "MarginHigh=10, MarginLow=0"; the text shows the percent, not the stored code.
                string marginHighText = MARGIN_HIGH.ToString().Replace("MarginPercent_", "");
                string marginLowText = MARGIN_LOW.ToString().Replace("MarginPercent_", "");
                return string.Format("MarginHigh={0}, MarginLow={1}", marginHighText, marginLowText);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Lt3074MfrMarginRegModel()
        {
            _marginHigh = new FieldDef(7, 4);
            _marginLow = new FieldDef(3, 4);
            _fieldDefinitions = new FieldDef[] { _marginHigh, _marginLow };
        }

        /// <summary>
        /// Codes run from 0 to 8 in declaration order. The names carry the percent each code is
        /// labelled with, and the steps between percentages are uneven.
        /// </summary>
        public enum eMarginCodes
        {
            MarginPercent_0,
            MarginPercent_1,
            MarginPercent_3,
            MarginPercent_5,
            MarginPercent_10,
            MarginPercent_15,
            MarginPercent_20,
            MarginPercent_25,
            MarginPercent_30
        }
    }
}

/*
 * Models a one-byte power-monitor control register whose only exposed field is CONVERT in bit 0.
 * DataValueChanged is an event handler: when this model's pair is the live-status command and its
 * raw value changes, it copies that value into the PMON_CONTROL pair of the same WorkingModes.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Adm127XPmonControlRegModel : RegisterModelByteBase
    {
        public Adm127XPmonControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _FieldDefs;
        private static FieldDef fldReserved;
        private static FieldDef fldConvert;
        /// <summary>
        /// Per-instance and starting at 0, this holds the last live value copied, so a first live
        /// value of 0 triggers no copy.
        /// </summary>
        private ulong prevValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            _FieldDefs = new FieldDef[] { fldReserved, fldConvert };
            return _FieldDefs;
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) Power monitor IS sampling.", "(1'b 0) Power monitor is NOT running" })]
        [PropertyFeel("checkbox")]
        public bool CONVERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fldConvert.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fldConvert.SetValueAsBool(dataValue, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DataValueChanged(object sender, EventArgs e)
        {
            FieldValuePair curFvp = _fvp as FieldValuePair;
            UInt64 nextDataValue = curFvp.CurrentValue.RawULongVal;

            // Example: prevValue 0 and live value 1 trigger a copy and set prevValue to 1. A
            // second event still carrying 1 is ignored, and so are events from pairs with another
            // display name.
            if (prevValue!=nextDataValue && _fvp.DisplayName == CltPmbusCommand.PMON_CONTROL_LIVE_STATUS.Name)
            {
                prevValue = nextDataValue;
                // got a 'change' event on the live status. Set the PMON_CONTROL appropriately.
                FieldValuePair newFVP = curFvp.WorkingModes.GetFieldValuePair(CltPmbusCommand.PMON_CONTROL.Name);

                // The copy is skipped when the target pair or its value is missing or already
                // equal. ResetChanged is called only after a real write.
                if (newFVP != null && newFVP.CurrentValue != null && newFVP.CurrentValue.RawULongVal!= nextDataValue)
                {
                    newFVP.CurrentValue.RawULongVal = nextDataValue;
                    newFVP.ResetChanged();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Adm127XPmonControlRegModel()
        {
            // Taken as (highest bit, width), bits 7 to 1 are reserved and CONVERT is bit 0.
            fldReserved = new FieldDef(7, 7);
            fldConvert = new FieldDef(0, 1);
        }
    }
}

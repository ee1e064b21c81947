/*
 * Describes one 16-bit register as eight bit fields and exposes seven of them as checkbox
 * properties; the nine reserved bits are laid out but have no property. Each constructor call runs
 * calcFields, which builds the static FieldDef layout through createFields on first use and then
 * returns it to the base class. Every bool property reads or writes its own field against the
 * instance's dataValue. All instances share the same static FieldDef objects; only dataValue
 * differs between them.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// ADC monitor-enable register for the 2970: bits 6 down to 0 each switch ADC monitoring of one
    /// input, and bits 15 to 7 are reserved.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2970AdcMonRegModel : RegisterModelBase
    {
        /// <summary>
        /// calcFields is evaluated as a base-constructor argument, so the static layout exists
        /// before any property of this instance can be read. A null fvp passes a null name instead
        /// of dereferencing fvp.PmbusCommand.
        /// </summary>
        public Obderen2970AdcMonRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Assigned only inside createFields, so each of these stays null until the first instance
        /// is constructed.
        /// </summary>
        private static FieldDef fieldReserved15_7;
        private static FieldDef fieldTemp;
        private static FieldDef fieldCh1B;
        private static FieldDef fieldCh1A;
        private static FieldDef fieldCh0B;
        private static FieldDef fieldCh0A;
        private static FieldDef fieldV12;
        private static FieldDef fieldVdd;
        /// <summary>
        /// Static field layout shared by every instance, built once by createFields.
        /// </summary>
        private static bool _createdFields;
        /// <summary>
        /// Reassigned to a new array on every construction, but it always holds the same FieldDef
        /// objects once createFields has run.
        /// </summary>
        private static FieldDef[] _fieldDefs;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // Must come before the array is built, or the first call would put eight null entries
            // in it.
            createFields();
            // Order is most significant bit first, matching the order the fields were appended in
            // createFields.
            _fieldDefs = new FieldDef[] { fieldReserved15_7, fieldTemp, fieldCh1B, fieldCh1A, fieldCh0B, fieldCh0A, fieldV12, fieldVdd };
            return _fieldDefs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void createFields()
        {
            // Later calls skip the rebuild, so instances built afterwards keep using the FieldDef
            // objects created on the first call.
            if (!_createdFields)
            {
                // Append starts at bit 15 and moves startBit down by each width: reserved takes 15
                // to 7 (9 bits), then temp is bit 6, ch1_b 5, ch1_a 4, ch0_b 3, ch0_a 2, v12 1 and
                // vdd 0.
                int startBit = 15;
                // The widths must total 16 (9 plus seven single bits) to fill the 16-bit register
                // exactly.
                fieldReserved15_7 = FieldDef.Append(ref startBit, 9);
                // After the 9-bit reserved field, startBit is 15 − 9 = 6, so temp takes bit 6 and
                // leaves startBit at 5 for ch1_b.
                fieldTemp = FieldDef.Append(ref startBit, 1);
                fieldCh1B = FieldDef.Append(ref startBit, 1);
                fieldCh1A = FieldDef.Append(ref startBit, 1);
                fieldCh0B = FieldDef.Append(ref startBit, 1);
                fieldCh0A = FieldDef.Append(ref startBit, 1);
                fieldV12 = FieldDef.Append(ref startBit, 1);
                fieldVdd = FieldDef.Append(ref startBit, 1);
                // Set only after all eight fields are assigned.
                _createdFields = true;
            }
        }

        /// <summary>
        /// SortedProperty starts at 2 and counts up in bit order from high to low, so the
        /// checkboxes appear in the same order as the bits.
        /// </summary>
        [SortedProperty(2), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "(0x1) monitor temp with ADC", "(0x0) do not monitor temp with ADC" })]
        public bool temp
        {
            // Reads through the shared FieldDef from this instance's dataValue. For example,
            // dataValue 0x0041 has bits 6 and 0 set, so temp and vdd read true and the other five
            // checkboxes read false.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldTemp.GetValueAsBool(this.dataValue);
            // Hands this instance's dataValue and the new flag to the shared FieldDef, which holds
            // bit 6's position.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fieldTemp.SetValueAsBool(this.dataValue, value);
        }

        /// <summary>
        /// Follows temp at sort position 3 and maps to bit 5.
        /// </summary>
        [PropertyValueDisplayedAs(new string[] { "(0x1) monitor ch1_b with ADC", "(0x0) do not monitor ch1_b with ADC" }), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(3)]
        public bool ch1_b
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldCh1B.GetValueAsBool(this.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fieldCh1B.SetValueAsBool(this.dataValue, value);
        }

        /// <summary>
        /// Sort position 4 and bit 4. Each checkbox in this class gets a two-entry display list,
        /// with the (0x1) monitor label first and the (0x0) label second.
        /// </summary>
        [PropertyValueDisplayedAs(new string[] { "(0x1) monitor ch1_a with ADC", "(0x0) do not monitor ch1_a with ADC" }), SortedProperty(4), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox")]
        public bool ch1_a
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldCh1A.GetValueAsBool(this.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fieldCh1A.SetValueAsBool(this.dataValue, value);
        }

        /// <summary>
        /// Sort position 5 and bit 3.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(5), PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "(0x1) monitor ch0_b with ADC", "(0x0) do not monitor ch0_b with ADC" })]
        public bool ch0_b
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldCh0B.GetValueAsBool(this.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fieldCh0B.SetValueAsBool(this.dataValue, value);
        }

        /// <summary>
        /// Sort position 6 and bit 2.
        /// </summary>
        [PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(6), PropertyValueDisplayedAs(new string[] { "(0x1) monitor ch0_a with ADC", "(0x0) do not monitor ch0_a with ADC" })]
        public bool ch0_a
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldCh0A.GetValueAsBool(this.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fieldCh0A.SetValueAsBool(this.dataValue, value);
        }

        /// <summary>
        /// Sort position 7 and bit 1.
        /// </summary>
        [PropertyValueDisplayedAs(new string[] { "(0x1) monitor v12 with ADC", "(0x0) do not monitor v12 with ADC" }), SortedProperty(7), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox")]
        public bool v12
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldV12.GetValueAsBool(this.dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fieldV12.SetValueAsBool(this.dataValue, value);
        }

        /// <summary>
        /// Last checkbox, at sort position 8, for bit 0, the lowest bit of the register.
        /// </summary>
        [PropertyFeel("checkbox"), PropertyValueDisplayedAs(new string[] { "(0x1) monitor vdd with ADC", "(0x0) do not monitor vdd with ADC" }), SortedProperty(8), PropertyLook(typeof(PropertyCheckboxLook))]
        public bool vdd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                fieldVdd.GetValueAsBool(this.dataValue);
            // As with the other setters, the write goes through the shared FieldDef into this
            // instance's dataValue.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                fieldVdd.SetValueAsBool(this.dataValue, value);
        }
    }
}

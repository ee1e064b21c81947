/*
 * Presents the same system status byte as its base model but relabels three bits. The properties
 * named GATE2_HIGH, GATE1_HIGH and MODE1 are redeclared read-only, always false and hidden from
 * the grid. The bits behind them stay reachable under new names. Each visible property reads and
 * writes the inherited dataValue through an inherited field definition, so this class keeps no
 * state of its own.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Shown through HexFieldsByteRegConverter. The constructor only hands fvp to the base, which
    /// supplies dataValue and the field definitions used below.
    /// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]

    public class Obderen4283SystemStatusRegModel : Obderen4284SystemStatusRegModel
    {
        // Construction 

        [MethodImpl(MethodImplOptions.NoInlining)]
            public Obderen4283SystemStatusRegModel(FieldValuePair fvp)
            : base(fvp)
        {

        }

        // Local overrides

        [SortedProperty(4)]
        [Browsable(false)]
        public bool GATE2_HIGH
        {
            // Returns false whatever dataValue holds; the live bit is read through GATE_HIGH.
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return false; }
        }

        /// <summary>
        /// Takes sort slot 4, the slot also given to the hidden GATE2_HIGH, and maps to the bit
        /// that fieldGate2High defines.
        /// </summary>
        [PropertyFeel("checkbox")]
        [SortedProperty(4)]
        [PropertyValueDisplayedAs("(1'b 1) GATE_HIGH Pin is High", "(1'b 0) GATE_HIGH Pin is Low")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]

        public bool GATE_HIGH
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return fieldGate2High.GetValueAsBool(dataValue);
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Writes straight into the shared dataValue, so the change shows in every property
                // that reads this bit.
                fieldGate2High.SetValueAsBool(dataValue, value);
            }
        }

        [Browsable(false)]

        [SortedProperty(5)]
        public bool GATE1_HIGH
        {
            // Always false and hidden; its bit is shown as RESERVED_BIT4.
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return false; }
        }

        /// <summary>
        /// Both states carry the same Reserved label, but the getter and setter still move the bit
        /// defined by fieldGate1High.
        /// </summary>
        [SortedProperty(5)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Reserved", "(1'b 0) Reserved")]
        [PropertyLook(typeof(PropertyCheckboxLook))]

        [PropertyDisable]
        public bool RESERVED_BIT4
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return fieldGate1High.GetValueAsBool(dataValue);
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                fieldGate1High.SetValueAsBool(dataValue, value);
            }
        }

        // Override MODE1, hide with new RESERVED bit

        [SortedProperty(9)]
        [Browsable(false)]
        public bool MODE1
        {
            // Always false and hidden; the bit behind fieldMode1 is shown as RESERVED_BIT0 in the
            // same slot 9.
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return false; }
        }

        [PropertyValueDisplayedAs("(1'b 1) Reserved", "(1'b 0) Reserved")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(9)]
        [PropertyDisable]
        public bool RESERVED_BIT0
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return fieldMode1.GetValueAsBool(dataValue);
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                fieldMode1.SetValueAsBool(dataValue, value);
            }
        }

    }
}

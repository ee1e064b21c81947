/*
 * Exposes one status register as six boolean properties for the property grid. Each property is
 * tied to a FieldDef over the dataValue held by RegisterModelBase. The constructor passes the base
 * the command name, the FieldValuePair and the array from calcFields. After that, every getter and
 * setter reads or writes through its own FieldDef against that same stored value. All six
 * properties carry PropertyDisable, and ValueString returns fixed text whatever the bits hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;
using LorveRia.Plugin;
using Newtonsoft.Json;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Const;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4306Reg1StatusRegModel : RegisterModelBase
    {
        /// <summary>
        /// When fvp is null, the base receives a null name as well as a null pair; otherwise the
        /// name comes from fvp.PmbusCommand.Name. calcFields runs while the arguments are
        /// evaluated, before the base constructor body.
        /// </summary>
        public Obderen4306Reg1StatusRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Static Declarations

        /// <summary>
        /// Overwritten with a fresh array by calcFields on every construction; nothing else in this
        /// class reads it.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// The first constructor argument runs 7, 6, 5, 4, 1, 0 across these definitions, with
        /// nothing at 3 or 2. The second argument is always 1, matching the 1'b width in the
        /// display text.
        /// </summary>
        private static FieldDef fieldUpstreamAcceleratorsEnabled = new FieldDef(7, 1);
        private static FieldDef fieldDownstreamAcceleratorsEnabled = new FieldDef(6, 1);
        private static FieldDef fieldGpio1OutputDriverState = new FieldDef(5, 1);
        private static FieldDef fieldGpio2OutputDriverState = new FieldDef(4, 1);
        private static FieldDef fieldGpio1LogicState = new FieldDef(1, 1);
        private static FieldDef fieldGpio2LogicState = new FieldDef(0, 1);

        #endregion

        #region IExtraLtProdFields Members

        /// <summary>
        /// Builds a new list on each read, holding the single string "PmbusUiProto" produced by
        /// nameof.
        /// </summary>
        public override List<string> ExtraLtProdFields => new List<string>() {nameof(PmbusUiProto)};

        #endregion

        /// <summary>
        /// The first display string pairs with true (1'b 1) and the second with false (1'b 0).
        /// PropertyDisable is applied even though the setter still writes the bit through
        /// SetValueAsBool.
        /// </summary>
        [PropertyFeel("checkbox"), SortedProperty(1), PropertyLook(typeof(PropertyCheckboxLook)), PropertyDisable, PropertyValueDisplayedAs(new[] { "(1'b 1) Upstream accelerators active", "(1'b 0) Upstream accelerators NOT active" })]
        public bool upstream_accelerators_enable { get => fieldUpstreamAcceleratorsEnabled.GetValueAsBool(dataValue); set => fieldUpstreamAcceleratorsEnabled.SetValueAsBool(dataValue, value); }

        /// <summary>
        /// Same pattern for the definition at 6; SortedProperty values 1 through 6 set the order of
        /// the six entries.
        /// </summary>
        [PropertyFeel("checkbox"), SortedProperty(2), PropertyLook(typeof(PropertyCheckboxLook)), PropertyDisable, PropertyValueDisplayedAs(new[] { "(1'b 1) Downstream accelerators active", "(1'b 0) Downstream accelerators NOT active" }) ]
        public bool downstream_accelertors_enable { get => fieldDownstreamAcceleratorsEnabled.GetValueAsBool(dataValue); set => fieldDownstreamAcceleratorsEnabled.SetValueAsBool(dataValue, value); }

        [PropertyFeel("checkbox"), SortedProperty(3), PropertyLook(typeof(PropertyCheckboxLook)), PropertyDisable, PropertyValueDisplayedAs(new[] { "(1'b 1) GPIO1 output driver is logic high", "(1'b 0) GPIO1 output driver is logic low" })]
        public bool gpio1_output_driver_state { get => fieldGpio1OutputDriverState.GetValueAsBool(dataValue); set => fieldGpio1OutputDriverState.SetValueAsBool(dataValue, value); }

        [PropertyFeel("checkbox"), SortedProperty(4), PropertyLook(typeof(PropertyCheckboxLook)), PropertyDisable, PropertyValueDisplayedAs(new[] { "(1'b 1) GPIO2 output driver is logic high", "(1'b 0) GPIO2 output driver is logic low" })]
        public bool gpio2_output_driver_state { get => fieldGpio2OutputDriverState.GetValueAsBool(dataValue); set => fieldGpio2OutputDriverState.SetValueAsBool(dataValue, value); }

        [PropertyFeel("checkbox"), SortedProperty(5), PropertyLook(typeof(PropertyCheckboxLook)), PropertyDisable, PropertyValueDisplayedAs(new[] { "(1'b 1) GPIO1 is logic high", "(1'b 0) GPIO1 is logic low" })]
        public bool gpio1_logic_state { get => fieldGpio1LogicState.GetValueAsBool(dataValue); set => fieldGpio1LogicState.SetValueAsBool(dataValue, value); }

        [PropertyFeel("checkbox"), SortedProperty(6), PropertyLook(typeof(PropertyCheckboxLook)), PropertyDisable, PropertyValueDisplayedAs(new[] { "(1'b 1) GPIO2 is logic high", "(1'b 0) GPIO2 is logic low" }) ]
        public bool gpio2_logic_state { get => fieldGpio2LogicState.GetValueAsBool(dataValue); set => fieldGpio2LogicState.SetValueAsBool(dataValue, value); }
        #region RegisterModelBase implementation

        /// <summary>Returns value as appropriate string... different derived classes may set different formats.
        /// </summary>
        /// <value></value>
        public override string ValueString => string.Format("Writing FLAT_SCRATCH-only", Array.Empty<object>());

        #endregion

        /// <summary>
        /// Packs the definitions in declaration order. The static field initializers have already
        /// run here, because C# initializes a type's static fields before they are first used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private static FieldDef[] calcFields() {
            _fieldDefs = new FieldDef[] {
                fieldUpstreamAcceleratorsEnabled,
                fieldDownstreamAcceleratorsEnabled,
                fieldGpio1OutputDriverState,
                fieldGpio2OutputDriverState,
                fieldGpio1LogicState,
                fieldGpio2LogicState
            };
            return _fieldDefs;
        }
    }
}

/*
 * Models a configuration register as six boolean flags and one two-valued-bit enum, each bound to
 * a FieldDef over the base class's dataValue. The constructor gives RegisterModelBase the command
 * name, the FieldValuePair and the array from calcFields. From then on, each getter or setter
 * touches only its own field inside the shared value. None of these properties carries
 * PropertyDisable. The PropertyValueDisplayedAs texts on eTimeoutMode supply the entries shown for
 * timeout_mode.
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

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4306Reg2RegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp yields a null command name. The field array is built by calcFields before the
        /// base constructor body runs.
        /// </summary>
        public Obderen4306Reg2RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Static Declarations

        /// <summary>
        /// Values 0 through 3 are exactly the four codes a two-bit field can hold, so every raw
        /// value maps to a named member. For example, a stored 2 reads back as TimeoutAfter15Ms.
        /// </summary>
        public enum eTimeoutMode {
            [PropertyValueDisplayedAs("(2'b 00) Timeout Disabled (default)")] TimeoutDisabled = 0,
            [PropertyValueDisplayedAs("(2'b 01) Timeout After 30ms")] TimeoutAfter30Ms = 1,
            [PropertyValueDisplayedAs("(2'b 10) Timeout After 15ms")] TimeoutAfter15Ms = 2,
            [PropertyValueDisplayedAs("(2'b 11) Timeout After 7.5ms")] TimeoutAfter7p5Ms = 3,
        }

        /// <summary>
        /// Reassigned by each calcFields call and only returned from there.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        /// <summary>
        /// The first argument descends from 7 to 1 with no repeats. The second is 1 for every flag
        /// and 2 for the timeout field, matching the 1'b and 2'b widths in the display text.
        /// </summary>
        private static FieldDef fieldGpio1ModeConfigure = new FieldDef(7, 1);
        private static FieldDef fieldGpio2ModeConfigure = new FieldDef(6, 1);
        private static FieldDef fieldConnectionRequirement = new FieldDef(5, 1);
        private static FieldDef fieldGpio1OutputModeConfigure = new FieldDef(4, 1);
        private static FieldDef fieldGpio2OutputModeConfigure = new FieldDef(3, 1);
        private static FieldDef fieldMassWriteEnable = new FieldDef(2, 1);
        /// <summary>
        /// This is the only definition with a second argument of 2, and no other definition in this
        /// class is placed at 1 or 0.
        /// </summary>
        private static FieldDef fieldTimeoutMode = new FieldDef(1, 2);
        
        #endregion

        #region IExtraLtProdFields Members

        /// <summary>
        /// Returns a new one-element list with the string "PmbusUiProto" on every read.
        /// </summary>
        public override List<string> ExtraLtProdFields => new List<string>() { nameof(PmbusUiProto) };

        #endregion




        /// <summary>
        /// The first display string describes true and the second false; per its text, false is the
        /// default output mode.
        /// </summary>
        [PropertyFeel("checkbox"), SortedProperty(1), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new[] { "(1'b 1) input mode", "(1'b 0) output mode (default)" }) ]
        public bool gpio1_mode_configure { get => fieldGpio1ModeConfigure.GetValueAsBool(dataValue); set => fieldGpio1ModeConfigure.SetValueAsBool(dataValue, value); }

        [PropertyFeel("checkbox"), SortedProperty(2), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new[] { "(1'b 1) input mode", "(1'b 0) output mode (default)" })]
        public bool gpio2_mode_configure { get => fieldGpio2ModeConfigure.GetValueAsBool(dataValue); set => fieldGpio2ModeConfigure.SetValueAsBool(dataValue, value); }

        [PropertyFeel("checkbox"), SortedProperty(3), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new[] { "(1'b 1) connect regardless of downstream bus state", "(1'b 0) Downstream buses must be high to connect" }) ]
        public bool connection_requirement { get => fieldConnectionRequirement.GetValueAsBool(dataValue); set => fieldConnectionRequirement.SetValueAsBool(dataValue, value); }

        [PropertyFeel("checkbox"), SortedProperty(4), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new[] { "(1'b 1) push-pull", "(1'b 0) open-drain pull-down (default)" }) ]
        public bool gpio1_output_mode_config { get => fieldGpio1OutputModeConfigure.GetValueAsBool(dataValue); set => fieldGpio1OutputModeConfigure.SetValueAsBool(dataValue, value); }

        [PropertyFeel("checkbox"), SortedProperty(5), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new[] { "(1'b 1) push-pull", "(1'b 0) open-drain pull-down (default)" })]
        public bool gpio2_output_mode_config { get => fieldGpio2OutputModeConfigure.GetValueAsBool(dataValue); set => fieldGpio2OutputModeConfigure.SetValueAsBool(dataValue, value); }

        /// <summary>
        /// Unlike the other flags, this text names the 1 state as the default.
        /// </summary>
        [PropertyFeel("checkbox"), SortedProperty(6), PropertyLook(typeof(PropertyCheckboxLook)), PropertyValueDisplayedAs(new[] { "(1'b 1) enable mass write (default)", "(1'b 0) disable mass write" }) ]
        public bool mass_write_enable { get => fieldMassWriteEnable.GetValueAsBool(dataValue); set => fieldMassWriteEnable.SetValueAsBool(dataValue, value); }

        /// <summary>
        /// Uses a list editor rather than a checkbox because the field has four states.
        /// GetValueAsEnum and SetValueAsEnum convert between the stored field and eTimeoutMode.
        /// </summary>
        [PropertyFeel("list"), SortedProperty(7)]
        public eTimeoutMode timeout_mode { get => fieldTimeoutMode.GetValueAsEnum<eTimeoutMode>(dataValue); set => fieldTimeoutMode.SetValueAsEnum<eTimeoutMode>(dataValue, value);}

        #region RegisterModelBase implementation

        /// <summary>Returns value as appropriate string... different derived classes may set different formats.
        /// </summary>
        /// <value></value>
        public override string ValueString => string.Format("Writing FLAT_SCRATCH-only", Array.Empty<object>());
        #endregion

        /// <summary>
        /// Lists the seven definitions in declaration order. Because the constructor calls this
        /// each time, every instance hands the base a new array holding the same shared FieldDef
        /// objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private static FieldDef[] calcFields() {
            _fieldDefs = new FieldDef[] {
                fieldGpio1ModeConfigure,
                fieldGpio2ModeConfigure,
                fieldConnectionRequirement,
                fieldGpio1OutputModeConfigure,
                fieldGpio2OutputModeConfigure,
                fieldMassWriteEnable,
                fieldTimeoutMode
            };
            return _fieldDefs;
        }
    }
}

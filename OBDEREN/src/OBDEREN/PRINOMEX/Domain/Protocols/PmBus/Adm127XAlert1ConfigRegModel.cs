/*
 * Presents a PMBus alert configuration register as sixteen bool properties, one per single-bit
 * field, for editing in a property grid. The constructor gives the base class the command name (or
 * null), the field/value pair, and the field table that calcFields builds. Every property getter
 * and setter forwards to one static FieldDef, which reads or writes its bit in the inherited
 * dataValue. The static FieldDefs are shared by all instances, so only dataValue differs from one
 * register object to another. Attributes fix the grid order, checkbox look and on/off captions.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The component model uses HexFieldsRegConverter for this type, for example when the grid
    /// expands the object into its properties.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Adm127XAlert1ConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null pair yields a null name rather than a NullReferenceException from
        /// fvp.PmbusCommand. The null pair itself is still handed to the base. calcFields runs on
        /// every construction, so the static table is rebuilt each time from the same sixteen
        /// instances.
        /// </summary>
        public Adm127XAlert1ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Reassigned by each calcFields call and never read in this class. It holds the array most
        /// recently returned by calcFields.
        /// </summary>
        static FieldDef[] _FieldDefs;
        /// <summary>
        /// Static initializers run in textual order during type initialization, which finishes
        /// before any instance constructor. That ordering guarantees these fields are non-null when
        /// calcFields reads them. The first arguments run 15 down to 0 with no gaps or repeats, so
        /// each field has its own position.
        /// </summary>
        static FieldDef fldFetHealthFault = new FieldDef(15, 1);
        static FieldDef fldIoutOcFault = new FieldDef(14, 1);
        static FieldDef fldVinOvFault = new FieldDef(13, 1);
        static FieldDef fldVinUvFault = new FieldDef(12, 1);
        static FieldDef fldCmlError = new FieldDef(11, 1);
        static FieldDef fldIoutOcWarn = new FieldDef(10, 1);
        static FieldDef fldHysteric = new FieldDef(9, 1);
        static FieldDef fldVinOvWarn = new FieldDef(8, 1);
        static FieldDef fldVinUvWarn = new FieldDef(7, 1);
        static FieldDef fldVoutOvWarn = new FieldDef(6, 1);
        static FieldDef fldVoutUvWarn = new FieldDef(5, 1);
        static FieldDef fldHsInlim = new FieldDef(4, 1);
        static FieldDef fldPinOpWarn = new FieldDef(3, 1);
        static FieldDef fldOtFault = new FieldDef(2, 1);
        static FieldDef fldOtWarn = new FieldDef(1, 1);
        static FieldDef fldINegEn = new FieldDef(0, 1);
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDef[] calcFields()
        {
            // The array order (position 15 first, down to 0) matches the SortedProperty order 1 to
            // 16 of the properties below. When a field is added or removed, keep this list, the
            // FieldDef statics and the properties in step. Read as bit positions, a raw value of
            // 0x8001 would show only FET_HEALTH_FAULT_EN1 and INEG_EN1 ticked.
            _FieldDefs = new FieldDef[] {
            fldFetHealthFault,
            fldIoutOcFault,
            fldVinOvFault,
            fldVinUvFault,
            fldCmlError,
            fldIoutOcWarn,
            fldHysteric,
            fldVinOvWarn,
            fldVinUvWarn,
            fldVoutOvWarn,
            fldVoutUvWarn,
            fldHsInlim,
            fldPinOpWarn,
            fldOtFault,
            fldOtWarn,
            fldINegEn};
            return _FieldDefs;
        }
        
        /// <summary>
        /// The first caption in PropertyValueDisplayedAs is the "(1'b 1)" text and goes with true;
        /// the second goes with false. The same pattern repeats for every flag below.
        /// </summary>
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) FET health fault ENABLED", "(1'b 0) FET health fault DISABLED")]
        [PropertyFeel("checkbox")]
        public bool FET_HEALTH_FAULT_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // True when the field at position 15 in dataValue is set. The getter has no side
                // effect, so the grid can call it freely while repainting.
                return fldFetHealthFault.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The setter stores no result of its own. The change takes effect only through the
                // dataValue object passed in, so it becomes visible to anything else holding that
                // same object.
                fldFetHealthFault.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 14; listed second, directly after the FET health flag.
        /// </summary>
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) IOUT overcurrent fault ENABLED", "(1'b 0) IOUT overcurrent fault DISABLED")]
        [PropertyFeel("checkbox")]
        public bool IOUT_OC_FAULT_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldIoutOcFault.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldIoutOcFault.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 13, the VIN overvoltage fault enable.
        /// </summary>
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) VIN overvoltage fault ENABLED", "(1'b 0) VIN overvoltage fault DISABLED")]
        [PropertyFeel("checkbox")]
        public bool VIN_OV_FAULT_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldVinOvFault.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldVinOvFault.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 12, the VIN undervoltage fault enable; it pairs with the warning enable at
        /// position 7.
        /// </summary>
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) VIN undervoltage fault ENABLED", "(1'b 0) VIN undervoltage fault DISABLED")]
        [PropertyFeel("checkbox")]
        public bool VIN_UV_FAULT_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldVinUvFault.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldVinUvFault.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 11, the communications error enable.
        /// </summary>
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Communications error ENABLED", "(1'b 0) Communications error DISABLED")]
        [PropertyFeel("checkbox")]
        public bool CML_ERROR_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldCmlError.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldCmlError.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 10, the IOUT overcurrent warning enable; the matching fault enable sits at
        /// position 14.
        /// </summary>
        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) IOUT overcurrent warning ENABLED", "(1'b 0) IOUT overcurrent warning DISABLED")]
        [PropertyFeel("checkbox")]
        public bool IOUT_OC_WARN_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldIoutOcWarn.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldIoutOcWarn.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 9. The property name HYSTERETIC_EN1 and the field name fldHysteric differ in
        /// spelling but refer to the same single field.
        /// </summary>
        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Hysteretic output ENABLED", "(1'b 0) Hysteretic output DISABLED")]
        [PropertyFeel("checkbox")]
        public bool HYSTERETIC_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads through fldHysteric, the only place this field is read.
                return fldHysteric.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldHysteric.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 8, the VIN overvoltage warning enable; the matching fault enable is at position
        /// 13.
        /// </summary>
        [SortedProperty(8)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) VIN overvoltage warning ENABLED", "(1'b 0) VIN overvoltage warning DISABLED")]
        [PropertyFeel("checkbox")]
        public bool VIN_OV_WARN_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldVinOvWarn.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldVinOvWarn.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 7, the VIN undervoltage warning enable.
        /// </summary>
        [SortedProperty(9)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) VIN undervoltage warning ENABLED", "(1'b 0) VIN undervoltage warning DISABLED")]
        [PropertyFeel("checkbox")]
        public bool VIN_UV_WARN_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldVinUvWarn.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldVinUvWarn.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 6, the VOUT overvoltage warning enable. Unlike VIN, VOUT has only warning
        /// enables in this register, not fault enables.
        /// </summary>
        [SortedProperty(10)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) VOUT overvoltage warning ENABLED", "(1'b 0) VOUT overvoltage warning DISABLED")]
        [PropertyFeel("checkbox")]
        public bool VOUT_OV_WARN_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldVoutOvWarn.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldVoutOvWarn.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 5, the VOUT undervoltage warning enable.
        /// </summary>
        [SortedProperty(11)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) VOUT undervoltage warning ENABLED", "(1'b 0) VOUT undervoltage warning DISABLED")]
        [PropertyFeel("checkbox")]
        public bool VOUT_UV_WARN_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldVoutUvWarn.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldVoutUvWarn.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 4, the hot swap in-limit enable.
        /// </summary>
        [SortedProperty(12)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Hot swap in-limit ENABLED", "(1'b 0) Hot swap in-limit DISABLED")]
        [PropertyFeel("checkbox")]
        public bool HS_INLIM_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldHsInlim.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldHsInlim.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 3, the PIN overpower warning enable.
        /// </summary>
        [SortedProperty(13)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) PIN overpower warning ENABLED", "(1'b 0) PIN overpower warning DISABLED")]
        [PropertyFeel("checkbox")]
        public bool PIN_OP_WARN_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldPinOpWarn.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldPinOpWarn.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 2, the overtemperature fault enable; the warning enable is the next field down.
        /// </summary>
        [SortedProperty(14)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Overtemperature fault ENABLED", "(1'b 0) Overtemperature fault DISABLED")]
        [PropertyFeel("checkbox")]
        public bool OT_FAULT_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldOtFault.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldOtFault.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 1, the overtemperature warning enable.
        /// </summary>
        [SortedProperty(15)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Overtemperature warning ENABLED", "(1'b 0) Overtemperature warning DISABLED")]
        [PropertyFeel("checkbox")]
        public bool OT_WARN_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fldOtWarn.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fldOtWarn.SetValueAsBool(dataValue, value);
            }
        }
        /// <summary>
        /// Position 0, the last field in both the table and the grid order.
        /// </summary>
        [SortedProperty(16)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Negative current detected alert ENABLED", "(1'b 0) Negative current detected alert DISABLED")]
        [PropertyFeel("checkbox")]
        public bool INEG_EN1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses fldINegEn, the FieldDef built with first argument 0.
                return fldINegEn.GetValueAsBool(dataValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // As with every setter here, writing the same value twice leaves dataValue
                // unchanged after the first write.
                fldINegEn.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Overrides the base summary text for this register.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // String.Format with a format string that has no placeholders returns that string
                // unchanged. So this always yields an empty string, and the register's state is
                // visible only through the sixteen flag properties.
                return String.Format("");
            }
        }
    }
}

/*
 * Exposes a configuration byte register as checkbox properties in a property grid. The constructor
 * hands RegisterModelBase the command name, the field/value pair and five FieldDef entries from
 * calcFields. Four of those entries back boolean properties that read and write the inherited
 * dataValue through FieldDef's bool accessors. The fifth entry, fldReserved, is registered but has
 * no property.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

[TypeConverter(typeof(HexFieldsRegConverter))]
public class Adm127XDeviceConfigByteRegModel : RegisterModelBase
{
    /// <summary>
    /// A null fvp is accepted: the name argument becomes null instead of dereferencing
    /// fvp.PmbusCommand. calcFields is evaluated as a base-constructor argument.
    /// </summary>
    public Adm127XDeviceConfigByteRegModel(FieldValuePair fvp)
        : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
    {
    }

    /// <summary>
    /// calcFields replaces this with a new array on every construction. Nothing else in this class
    /// reads it.
    /// </summary>
    private static FieldDef[] _FieldDefs;

    private static FieldDef fldOcGlitchTime = new FieldDef(7, 1);

    private static FieldDef fldFlbDisable = new FieldDef(6, 1);

    private static FieldDef fldOperationCmd = new FieldDef(5, 1);

    private static FieldDef fldIoutWarn2Select = new FieldDef(4, 1);

    /// <summary>
    /// The reserved entry is in the field list but has no property, so the grid offers no way to
    /// edit it.
    /// </summary>
    private static FieldDef fldReserved = new FieldDef(3, 4);

    /// <summary>
    /// The type's static initializers have run before the first call, so the array never holds null
    /// entries.
    /// </summary>
    private static FieldDef[] calcFields()
    {
        _FieldDefs = new FieldDef[5] { fldOcGlitchTime, fldFlbDisable, fldOperationCmd, fldIoutWarn2Select, fldReserved };
        return _FieldDefs;
    }

    /// <summary>
    /// Every property lists its two display strings in the same order: the set-bit text first, then
    /// the clear-bit text.
    /// </summary>
    [PropertyValueDisplayedAs(new string[] { "(1'b 1) The SHORT duration glitch filter is used when a severe overcurrent fault is detected", "(1'b 0) The LONG duration glitch filter is used when a severe overcurrent fault is detected" })]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [SortedProperty(1)]
    [PropertyFeel("checkbox")]
    public bool OC_GLITCH_TIME
    {
        get
        {
            return fldOcGlitchTime.GetValueAsBool(dataValue);
        }
        set
        {
            fldOcGlitchTime.SetValueAsBool(dataValue, value);
        }
    }

    [SortedProperty(2)]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [PropertyValueDisplayedAs(new string[] { "(1'b 1) Foldback is DISABLED and does not affect the hot swap current sense limit (this setting can be useful if the sole purpose of the FLB pin is to act as a power-good input)", "(1'b 0) Foldback is ENABLED and can affect the hot swap current sense limit" })]
    [PropertyFeel("checkbox")]
    public bool FLB_DISABLE
    {
        get
        {
            return fldFlbDisable.GetValueAsBool(dataValue);
        }
        set
        {
            fldFlbDisable.SetValueAsBool(dataValue, value);
        }
    }

    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    [SortedProperty(3)]
    [PropertyValueDisplayedAs(new string[] { "(1'b 1) The Operation command is ENABLED, and the chip responds to it", "(1'b 0) The Operation command is DISABLED, and the chip issues a no acknowledge if the command is received (this setting provides some protection against a card accidentally turning itself off)" })]
    public bool OPERATION_CMD_EN
    {
        get
        {
            return fldOperationCmd.GetValueAsBool(dataValue);
        }
        set
        {
            fldOperationCmd.SetValueAsBool(dataValue, value);
        }
    }

    [PropertyValueDisplayedAs(new string[] { "(1'b 1) Configures IOUT_WARN2_LIMIT as an OVERCURRENT threshold.", "(1'b 0) Configures IOUT_WARN2_LIMIT as an UNDERCURRENT threshold." })]
    [PropertyFeel("checkbox")]
    [SortedProperty(4)]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    public bool IOUT_WARN2_SELECT
    {
        get
        {
            return fldIoutWarn2Select.GetValueAsBool(dataValue);
        }
        set
        {
            fldIoutWarn2Select.SetValueAsBool(dataValue, value);
        }
    }

    /// <summary>
    /// Returns a constant rather than formatting dataValue.
    /// </summary>
    public override string ValueString => string.Concat("");
}

/*
 * Ltm4708Commands is a singleton that lists the PMBus commands for this device and maps some of
 * them to extra attributes. The static constructor builds the single instance. The private
 * constructor fills the command list in a fixed order and then calls buildCustomCommandAttributes.
 * That method reads the public fields of the nested customAttrs class by reflection and keys each
 * field's attributes by the command whose name matches the field name. The CommandsBase overrides
 * hand out these two collections, build a new mappings object on each read, and supply no default
 * values.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.Collections.Generic;
using System.Reflection;

public class Ltm4708Commands : PRINOMEX.Domain.Protocols.PmBus.CommandsBase
{
    /// <summary>
    /// Assigned once in the static constructor, which runs before Instance can be read.
    /// </summary>
    private static Ltm4708Commands _instance;
    private readonly List<CltPmbusCommand> _commands;
    /// <summary>
    /// Keyed by the command obtained from a customAttrs field name; holds every attribute declared
    /// on that field.
    /// </summary>
    private readonly Dictionary<CltPmbusCommand, System.Attribute[]> _customCommandAttributes;
    private Ltm4708Commands()
    {
        _commands = new List<CltPmbusCommand>();
        _customCommandAttributes = new Dictionary<CltPmbusCommand, System.Attribute[]>();

        // Commands returns this same list instance, so its contents and order are exactly what
        // these calls add.
        _commands.Add(CltPmbusCommand.IO_OBDEREN2970);
        _commands.Add(CltPmbusCommand.IO_READ_OBDEREN2970);
        _commands.Add(CltPmbusCommand.ADC_MON_LTM4708);
        _commands.Add(CltPmbusCommand.FAULT_EN_LTM4708);
        _commands.Add(CltPmbusCommand.FAULT_LTM4708);
        _commands.Add(CltPmbusCommand.FAULT_INDEX_OBDEREN2970);
        _commands.Add(CltPmbusCommand.CH1_IDAC_LTM4708);
        _commands.Add(CltPmbusCommand.CH1_IDAC_READ_LTM4708);
        _commands.Add(CltPmbusCommand.VOUT1_SERVO_LTM4708);
        _commands.Add(CltPmbusCommand.VO1SNS_OV_LTM4708);
        _commands.Add(CltPmbusCommand.VO1SNS_UV_LTM4708);
        _commands.Add(CltPmbusCommand.CH1_OV_LTM4708);
        _commands.Add(CltPmbusCommand.CH1_UV_LTM4708);
        _commands.Add(CltPmbusCommand.VO2SNS_OV_LTM4708);
        _commands.Add(CltPmbusCommand.VO2SNS_UV_LTM4708);
        _commands.Add(CltPmbusCommand.CH2_OV_LTM4708);
        _commands.Add(CltPmbusCommand.CH2_UV_LTM4708);
        _commands.Add(CltPmbusCommand.VDD5_OV_LTM4708);
        _commands.Add(CltPmbusCommand.VDD5_UV_LTM4708);
        _commands.Add(CltPmbusCommand.VO1SNS_ADC_LTM4708);
        _commands.Add(CltPmbusCommand.CH1_ADC_LTM4708);
        _commands.Add(CltPmbusCommand.VO2SNS_ADC_LTM4708);
        _commands.Add(CltPmbusCommand.CH2_ADC_LTM4708);
        _commands.Add(CltPmbusCommand.CH2_IDAC_LTM4708);
        _commands.Add(CltPmbusCommand.CH2_IDAC_READ_LTM4708);
        _commands.Add(CltPmbusCommand.VOUT2_SERVO_LTM4708);
        _commands.Add(CltPmbusCommand.VDD5_ADC_LTM4708);
        _commands.Add(CltPmbusCommand.CH1_IDAC_VALUE_LTM4708);
        _commands.Add(CltPmbusCommand.CH2_IDAC_VALUE_LTM4708);
        _commands.Add(CltPmbusCommand.CH1_IDAC_CONNECTED_LTM4708);
        _commands.Add(CltPmbusCommand.CH2_IDAC_CONNECTED_LTM4708);

        // Must run after _customCommandAttributes is created, because it fills that dictionary.
        buildCustomCommandAttributes();
    }
    public override List<CltPmbusCommand> Commands { get { return _commands; } }
    public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes { get { return _customCommandAttributes; } }

    public static Ltm4708Commands Instance { get { return _instance; } }

    /// <summary>
    /// Each read wraps this instance in a fresh LtProdMappingsFromComandsBase; repeated reads do
    /// not return the same object.
    /// </summary>
    public override OBDEREN.PRINOMEX.Workspace.LtProdMappingsBase LtProdMappings { get { return new OBDEREN.PRINOMEX.Workspace.LtProdMappingsFromComandsBase(this); } }
    private Type customAttrType { get { return typeof(customAttrs); } }
    static Ltm4708Commands()
    {
        _instance = new Ltm4708Commands();
    }
    /// <summary>
    /// Returns null for every bag and command.
    /// </summary>
    protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
    {
        return null;
    }
    /// <summary>
    /// Type.GetFields() with no arguments returns the public fields, so here that is only the
    /// static TON_RISE field of customAttrs.
    /// </summary>
    protected virtual List<FieldInfo> getCustomFields()
    {
        return new List<FieldInfo>(customAttrType.GetFields());
    }
    protected void buildCustomCommandAttributes()
    {
        foreach (FieldInfo fi in getCustomFields())
        {
            // The field name is the lookup key, so the TON_RISE field supplies attributes for
            // CltPmbusCommand.GetCommand("TON_RISE").
            CltPmbusCommand cmd = CltPmbusCommand.GetCommand(fi.Name);
            Attribute[] attrs = System.Attribute.GetCustomAttributes(fi);
            // If two fields resolve to the same command, the later field's attributes replace the
            // earlier ones.
            if (_customCommandAttributes.ContainsKey(cmd))
            {
                _customCommandAttributes[cmd] = attrs;
            }
            else
            {
                _customCommandAttributes.Add(cmd, attrs);
            }
        }
    }
    /// <summary>
    /// The fields here are never read for their values; only their names and attributes are used.
    /// </summary>
    private static class customAttrs
    {
        /// <summary>
        /// Validator bounds 0 to 655.35 match the 0 to 655.35 ms range given in the description.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), 0f, 655.35f)]
        [System.ComponentModel.Description("The amount of time in ms that elapses after the power supply has been enabled until the OBDEREN2974’s voltage buffered current DAC soft connects and servo’s the output voltage to the desired level.  The value is rounded to the nearest 10us.  Valid values range from 0 to 655.35ms")]
        public static object TON_RISE;
    }
}

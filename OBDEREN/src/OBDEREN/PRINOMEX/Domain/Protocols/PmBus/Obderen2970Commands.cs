/*
 * Publishes a fixed list of PMBus commands and a command-keyed attribute dictionary through one
 * shared instance. The protected constructor fills the list, creates the dictionary and then calls
 * buildCustomCommandAttributes. That method takes fields from the overridable getCustomFields,
 * resolves each field name to a command with CltPmbusCommand.GetCommand and stores the field's
 * attributes under that command. A subclass can widen or replace the attribute source by
 * overriding getCustomFields.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms.Design;
using VisualHint.SmartPropertyGrid;
using PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen2970Commands : CommandsBase
    {
        /// <summary>
        /// The static initializer builds this once. Because the constructor is protected,
        /// subclasses can create further instances of their own.
        /// </summary>
        private static Obderen2970Commands _instance = new Obderen2970Commands();
        #region singleton
        protected Obderen2970Commands()
        {
            // Commands returns the entries in this order. TON_RISE, which gets attributes below,
            // is not in this list.
            _commands = new List<CltPmbusCommand>
            {
                CltPmbusCommand.IO_OBDEREN2970,
                CltPmbusCommand.ADC_MON_OBDEREN2970,
                CltPmbusCommand.CH0_A_IDAC_OBDEREN2970,
                CltPmbusCommand.CH0_A_IDAC_READ_OBDEREN2970,
                CltPmbusCommand.IO_READ_OBDEREN2970,
                CltPmbusCommand.CH0_A_SERVO_OBDEREN2970,
                CltPmbusCommand.CH0_A_OV_OBDEREN2970,
                CltPmbusCommand.CH0_A_UV_OBDEREN2970,
                CltPmbusCommand.CH0_B_OV_OBDEREN2970,
                CltPmbusCommand.CH0_B_UV_OBDEREN2970,
                CltPmbusCommand.CH1_A_OV_OBDEREN2970,
                CltPmbusCommand.CH1_A_UV_OBDEREN2970,
                CltPmbusCommand.CH1_B_OV_OBDEREN2970,
                CltPmbusCommand.CH1_B_UV_OBDEREN2970,
                CltPmbusCommand.VDD_OV_OBDEREN2970,
                CltPmbusCommand.VDD_UV_OBDEREN2970,
                CltPmbusCommand.V12_OV_OBDEREN2970,
                CltPmbusCommand.V12_UV_OBDEREN2970,
                CltPmbusCommand.CH0_A_ADC_OBDEREN2970,
                CltPmbusCommand.CH0_B_ADC_OBDEREN2970,
                CltPmbusCommand.CH1_A_ADC_OBDEREN2970,
                CltPmbusCommand.CH1_B_ADC_OBDEREN2970,
                CltPmbusCommand.CH1_A_IDAC_OBDEREN2970,
                CltPmbusCommand.CH1_A_IDAC_READ_OBDEREN2970,
                CltPmbusCommand.CH1_A_SERVO_OBDEREN2970,
                CltPmbusCommand.FAULT_EN_OBDEREN2970,
                CltPmbusCommand.FAULT_OBDEREN2970,
                CltPmbusCommand.FAULT_INDEX_OBDEREN2970,
                CltPmbusCommand.TEMP_ADC_OBDEREN2970,
                CltPmbusCommand.VDD_ADC_OBDEREN2970,
                CltPmbusCommand.V12_ADC_OBDEREN2970,
                CltPmbusCommand.CH0_A_IDAC_VALUE_OBDEREN2970,
                CltPmbusCommand.CH1_A_IDAC_VALUE_OBDEREN2970,
                CltPmbusCommand.CH0_A_IDAC_CONNECTED_OBDEREN2970,
                CltPmbusCommand.CH1_A_IDAC_CONNECTED_OBDEREN2970
            };

            // This dictionary must be created before buildCustomCommandAttributes, which writes
            // into it. Both fields are readonly, so only constructors can assign them.
            _customCommandAttributes = new Dictionary<CltPmbusCommand, System.Attribute[]>();

            // getCustomFields is virtual, so an override runs here before a subclass's constructor
            // body and must not depend on fields that body sets.
            buildCustomCommandAttributes();
        }

        #endregion
        private readonly List<CltPmbusCommand> _commands;
        private readonly Dictionary<CltPmbusCommand, System.Attribute[]> _customCommandAttributes;

        public override List<CltPmbusCommand> Commands
        {
            get { return _commands; }
        }

        public override Dictionary<CltPmbusCommand, System.Attribute[]> CustomCommandAttributes
        {
            get { return _customCommandAttributes; }
        }

        #region public
        public static Obderen2970Commands Instance
        {
            get { return _instance; }
        }

        public override LtProdMappingsBase LtProdMappings
        {
            get { return new LtProdMappingsFromComandsBase(this); }
        }
        #endregion

        #region customAttrs
        
        #endregion

        /// <summary>
        /// Default source of attribute fields, used by getCustomFields.
        /// </summary>
        private System.Type customAttrType
        {
            get { return typeof(customAttrs); }
        }

        /// <summary>
        /// Every command falls through to default and gets null.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(
            PagePropertyBag bag,
            CltPmbusCommand cmd)
        {
            switch (cmd.Name)
            {

                default:
                    break;
            }
            return null;
        }

        #region private

        /// <summary>
        /// Returns all public fields of customAttrs in a new list, so overrides can add or remove
        /// entries without touching the reflection result.
        /// </summary>
        protected virtual List<FieldInfo> getCustomFields()
        {
            return new List<FieldInfo>(customAttrType.GetFields());
        }

        /// <summary>
        /// Maps each field straight to a command and overwrites an existing entry instead of
        /// throwing, so a later field for the same command wins. Fields are stored whether or not
        /// their command is in the Commands list.
        /// </summary>
        protected void buildCustomCommandAttributes()
        {
            foreach (FieldInfo f in getCustomFields())
            {
                CltPmbusCommand cmd = CltPmbusCommand.GetCommand(f.Name);
                System.Attribute[] attrs = System.Attribute.GetCustomAttributes(f);
                if (_customCommandAttributes.ContainsKey(cmd))
                    _customCommandAttributes[cmd] = attrs;
                else
                    _customCommandAttributes.Add(cmd, attrs);
            }
        }

        #endregion

        private static class customAttrs
        {
			/// <summary>
			/// The bounds 0.0f and 655.35f are the same range, in ms, that the description states.
			/// </summary>
			[PropertyValidator(typeof(PropertyValidatorMinMax), 0.0f, 655.35f)]
			[Description("The amount of time in ms that elapses after the power supply has been enabled until the OBDEREN2974’s voltage buffered current DAC soft connects and servo’s the output voltage to the desired level.  The value is rounded to the nearest 10us.  Valid values range from 0 to 655.35ms")]
			public static object TON_RISE;

		}
	}
}

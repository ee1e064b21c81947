/*
 * Holds one device's PMBus command list and per-command attribute metadata in a single shared
 * instance. The constructor fills the list, then copies attributes read by reflection from the
 * nested customAttrs fields into the command-keyed dictionary. That dictionary must exist first,
 * since the copy step adds to it.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using System.Collections.Generic;
using PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen2497Commands : CommandsBase
    {
        /// <summary>
        /// The static initializer builds this on first use of the type, so the private constructor
        /// runs once.
        /// </summary>
        private static Obderen2497Commands _instance = new Obderen2497Commands();
        private System.Collections.Generic.Dictionary<string, System.Attribute[]> _customAttrLookup;
        #region singleton
        private Obderen2497Commands()
        {
            _commands = new List<CltPmbusCommand>();
            _customCommandAttributes = new Dictionary<CltPmbusCommand, System.Attribute[]>();

            _commands = _commands;

            // Commands hands out this same list object, so changes made through it reach every
            // user of the instance.
            _commands.Add(CltPmbusCommand.LT_ADC_FLOAT_VAL);
			addCustomCommandAttributes();

        }

        public override System.Collections.Generic.Dictionary<CltPmbusCommand, System.Attribute[]> CustomCommandAttributes
        {
            get { return _customCommandAttributes; }
        }



        #endregion

        private readonly List<CltPmbusCommand> _commands;
        private Dictionary<CltPmbusCommand, System.Attribute[]> _customCommandAttributes;

        #region public
        public static Obderen2497Commands Instance
        {
            get { return _instance; }
        }


        /// <summary>
        /// On the first call it caches the attributes of every public customAttrs field under the
        /// field's name, then looks up cmd.Name. TON_RISE yields its validator and description, and
        /// a command with no matching field yields null.
        /// </summary>
        public System.Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            if (_customAttrLookup == null)
            {
                _customAttrLookup = new Dictionary<string, System.Attribute[]>();
                foreach (System.Reflection.FieldInfo f in typeof(customAttrs).GetFields())
                {
                    _customAttrLookup.Add(f.Name, System.Attribute.GetCustomAttributes(f));
                }
            }

            if (_customAttrLookup.ContainsKey(cmd.Name))
                return _customAttrLookup[cmd.Name];

            return null;
        }
        #endregion

        #region private

        void addCustomCommandAttributes()
        {
            copyCustomAttrs(CltPmbusCommand.TON_RISE);

        }

        /// <summary>
        /// Commands without a matching field are skipped. Copying the same command twice would
        /// throw from Dictionary.Add.
        /// </summary>
        void copyCustomAttrs(CltPmbusCommand cmd)
        {
            System.Attribute[] attrs = getCustomAttrs(cmd);
            if (attrs != null)
                _customCommandAttributes.Add(cmd, attrs);

        }

        #endregion




        public override List<CltPmbusCommand> Commands
        {
            get { return _commands; }
        }

        #region customAttrs
        static class customAttrs
        {
            /// <summary>
            /// Limits TON_RISE to 0 through 655.35, the range in ms that the description below
            /// states.
            /// </summary>
            [VisualHint.SmartPropertyGrid.PropertyValidator(typeof(VisualHint.SmartPropertyGrid.PropertyValidatorMinMax), (float)0, (float)655.35)]
			[System.ComponentModel.Description("The amount of time in ms that elapses after the power supply has been enabled until the OBDEREN2974’s voltage buffered current DAC soft connects and servo’s the output voltage to the desired level.  The value is rounded to the nearest 10us.  Valid values range from 0 to 655.35ms")]
			public static object TON_RISE;

			#endregion

        }

        /// <summary>
        /// There are no cases, so every command gets null.
        /// </summary>
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            switch (cmd.Name)
            {


                default:
                    break;
            }
            return null;
        }

        public override LtProdMappingsBase LtProdMappings
        {
            // Creates a new mappings object around this instance on every read.
            get { return new LtProdMappingsFromComandsBase(this); }
        }
    }
}

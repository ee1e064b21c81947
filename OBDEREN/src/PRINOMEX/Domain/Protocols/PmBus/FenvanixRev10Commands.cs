/*
 * Describes one device's command set as a singleton. A private constructor fills the list of
 * supported PMBus commands in a fixed order, and the static Instance property hands out the one
 * object built when the class is first used. The Commands and CustomCommandAttributes properties
 * return that object's own collections, so every caller sees and shares the same list and
 * dictionary. LtProdMappings wraps this object in a fresh LtProdMappingsFromComandsBase on each
 * read. No default values are supplied, because the getDefaultValue override returns null for any
 * page bag and command.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Derives from CommandsBase and overrides its command list, attribute map, mapping factory and
    /// default-value lookup.
    /// </summary>
    public class FenvanixRev10Commands : CommandsBase
    {
        /// <summary>
        /// Private, so the static _instance initializer is the only place an object is built; other
        /// code reaches it through Instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private FenvanixRev10Commands()
        {
            // Created empty and never filled here, so CustomCommandAttributes yields an empty
            // dictionary unless a caller adds to it.
            _customCommandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();
            // Filled below with 87 entries; the order of the Add calls is the order callers see
            // when iterating Commands.
            _commands = new List<CltPmbusCommand>();
            _commands.Add(CltPmbusCommand.PAGE);
            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.ON_OFF_CONFIG);
            _commands.Add(CltPmbusCommand.CLEAR_FAULTS);
            _commands.Add(CltPmbusCommand.WRITE_PROTECT);
            _commands.Add(CltPmbusCommand.STORE_USER_ALL);
            _commands.Add(CltPmbusCommand.RESTORE_USER_ALL);
            _commands.Add(CltPmbusCommand.CAPABILITY);
            _commands.Add(CltPmbusCommand.VOUT_MODE);
            _commands.Add(CltPmbusCommand.VOUT_COMMAND);
            _commands.Add(CltPmbusCommand.VOUT_MAX);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_HIGH);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_LOW);
            _commands.Add(CltPmbusCommand.FREQUENCY_SWITCH_FENVANIX);
            _commands.Add(CltPmbusCommand.VIN_ON);
            _commands.Add(CltPmbusCommand.VIN_OFF);
            _commands.Add(CltPmbusCommand.IOUT_CAL_GAIN);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.IOUT_UC_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.UT_FAULT_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.VIN_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.IIN_OC_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.IIN_OC_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IIN_OC_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.POWER_GOOD_ON);
            _commands.Add(CltPmbusCommand.POWER_GOOD_OFF);
            _commands.Add(CltPmbusCommand.TON_DELAY);
            _commands.Add(CltPmbusCommand.TON_RISE);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.TOFF_DELAY);
            _commands.Add(CltPmbusCommand.TOFF_FALL);
            _commands.Add(CltPmbusCommand.TOFF_MAX_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_IOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_PAGED);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.READ_VIN);
            _commands.Add(CltPmbusCommand.READ_IIN);
            _commands.Add(CltPmbusCommand.READ_VOUT);
            _commands.Add(CltPmbusCommand.READ_IOUT);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_PAGED);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_2);
            _commands.Add(CltPmbusCommand.READ_DUTY_CYCLE);
            _commands.Add(CltPmbusCommand.READ_FREQUENCY);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_MODEL);
            _commands.Add(CltPmbusCommand.MFR_REVISION);
            _commands.Add(CltPmbusCommand.MFR_LOCATION);
            _commands.Add(CltPmbusCommand.MFR_DATE);
            _commands.Add(CltPmbusCommand.MFR_SERIAL);
            // The _FENVANIXMPW entries sit between the standard commands above and the two added
            // last; a command appended after READ_VOUT_PERCENT would come last in iteration.
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_PWM_MODE_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_PWM_EFFICIENCY_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_IOUT_TC_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_RETRY_DELAY_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_GPIO_RESPONSE_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_OT_FAULT_LIMIT_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_OT_FAULT_RESPONSE_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_OT_WARN_LIMIT_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_GPIO_FEN_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_RESTART_DELAY_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_PADS_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.MFR_ADDRESS_FENVANIXMPW);
            _commands.Add(CltPmbusCommand.FAULT_WARN_LIST);
            _commands.Add(CltPmbusCommand.READ_VOUT_PERCENT);
        }

        public override LtProdMappingsBase LtProdMappings
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // Builds a new mapping object on every read and passes it this instance; two reads
                // therefore return different objects, and nothing is cached.
                return new LtProdMappingsFromComandsBase(this);
            }
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // Returns the field itself, not a copy, so entries added through this property
                // stay in the singleton.
                return _customCommandAttributes;
            }
        }

        public override List<CltPmbusCommand> Commands
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // Returns the shared list itself; changes made through it affect every later
                // reader of this singleton.
                return _commands;
            }
        }

        public static FenvanixRev10Commands Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // Set once by the static field initializer before the class is first used, so
                // every call yields the same object.
                return _instance;
            }
        }

        /// <summary>
        /// Overrides the base lookup for a page's property bag and a command; neither argument is
        /// read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            // Returns null for every bag and command, so this command set offers no default
            // values.
            return null;
        }

        /// <summary>
        /// The only static field, so its initializer runs the private constructor once during type
        /// initialization.
        /// </summary>
        private static FenvanixRev10Commands _instance = new FenvanixRev10Commands();
        private Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes;
        /// <summary>
        /// Filled only by the constructor; no member of this class removes entries.
        /// </summary>
        private List<CltPmbusCommand> _commands;
    }
}

/*
 * Defines the PMBus command set of the 2937 part as one shared instance whose list is built once,
 * in a fixed order, by the private constructor. Production mappings are derived from this object
 * itself. Command names are mapped to type converters by reflecting over the property types of
 * Obderen2937ChipModel. No custom attributes are registered, and getDefaultValue gives null for
 * every command.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

using OBDEREN.PRINOMEX.Workspace;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;


namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Obderen2937Commands : CommandsBase
    {
        /// <summary>
        /// Set by the static constructor, which runs before the type is first used, so Instance
        /// never returns an unset value.
        /// </summary>
        private static Obderen2937Commands _instance;
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes;
        /// <summary>
        /// Keeps commands in the order they are added in the constructor; Commands hands out this
        /// same list object.
        /// </summary>
        private List<CltPmbusCommand> _commands;
        
        static Obderen2937Commands()
        {
            _instance = new Obderen2937Commands();
        }

        private Obderen2937Commands()
        {
            _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();            

            // Starts empty instead of extending another part's list, unlike the 2936 set, which
            // copies the 2933 list.
            _commands = new List<CltPmbusCommand>();

            _commands.Add(CltPmbusCommand.WRITE_PROTECTION_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SPECIAL_LOT_OBDEREN2937);
            _commands.Add(CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937);
            _commands.Add(CltPmbusCommand.V_RANGE_OBDEREN2937);
            // Threshold, on-timer, off-timer, sequence-up and sequence-down entries come in five
            // groups of six, each added 1 to 6; Commands exposes this exact sequence.
            _commands.Add(CltPmbusCommand.V_THRESHOLD_1_OBDEREN2937);
            _commands.Add(CltPmbusCommand.V_THRESHOLD_2_OBDEREN2937);
            _commands.Add(CltPmbusCommand.V_THRESHOLD_3_OBDEREN2937);
            _commands.Add(CltPmbusCommand.V_THRESHOLD_4_OBDEREN2937);
            _commands.Add(CltPmbusCommand.V_THRESHOLD_5_OBDEREN2937);
            _commands.Add(CltPmbusCommand.V_THRESHOLD_6_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TON_TIMERS_1_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TON_TIMERS_2_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TON_TIMERS_3_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TON_TIMERS_4_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TON_TIMERS_5_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TON_TIMERS_6_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TOFF_TIMERS_1_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TOFF_TIMERS_2_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TOFF_TIMERS_3_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TOFF_TIMERS_4_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TOFF_TIMERS_5_OBDEREN2937);
            _commands.Add(CltPmbusCommand.TOFF_TIMERS_6_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_UP_POSITION_1_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_UP_POSITION_2_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_UP_POSITION_3_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_UP_POSITION_4_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_UP_POSITION_5_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_UP_POSITION_6_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_DOWN_POSITION_1_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_DOWN_POSITION_2_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_DOWN_POSITION_3_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_DOWN_POSITION_4_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_DOWN_POSITION_5_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_DOWN_POSITION_6_OBDEREN2937);
            // After the numbered groups come single configuration, status, store/restore and clear
            // commands, 49 entries in all.
            _commands.Add(CltPmbusCommand.RSTB_CONFIG_OBDEREN2937);
            _commands.Add(CltPmbusCommand.FAULT_RESPONSE_OBDEREN2937);
            _commands.Add(CltPmbusCommand.MONITOR_STATUS_HISTORY_OBDEREN2937);
            _commands.Add(CltPmbusCommand.STATUS_INFORMATION_OBDEREN2937);
            _commands.Add(CltPmbusCommand.BREAK_POINT_OBDEREN2937);
            _commands.Add(CltPmbusCommand.SEQ_POSITION_COUNT_OBDEREN2937);
            _commands.Add(CltPmbusCommand.STORE_USER_ALL_OBDEREN2937);
            _commands.Add(CltPmbusCommand.RESTORE_USER_ALL_OBDEREN2937);
            _commands.Add(CltPmbusCommand.CLEAR_OBDEREN2937);
            _commands.Add(CltPmbusCommand.MONITOR_BACKUP_OBDEREN2937);
            _commands.Add(CltPmbusCommand.MONITOR_STATUS_OBDEREN2937);
            _commands.Add(CltPmbusCommand.DEVICE_ID_OBDEREN2937);
            _commands.Add(CltPmbusCommand.STATUS_FAULT_RESPONSE_OBDEREN2937);
            _commands.Add(CltPmbusCommand.STATUS_ON_OFF_CONTROL_OBDEREN2937);
            _commands.Add(CltPmbusCommand.STATUS_WRITE_PROTECTION_OBDEREN2937);
            
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _attributes; }
        }

        public override LtProdMappingsBase LtProdMappings
        {
            // Passes this instance so the mappings are derived from the command list here; a new
            // mappings object is built on each read.
            get { return new LtProdMappingsFromComandsBase(this); }
        }

        public override List<CltPmbusCommand> Commands
        {
            get
            {
                // Returns the live list, not a copy, so any change made through it is seen by
                // every user of Instance.
                return _commands;
            }
        }

        public static Obderen2937Commands Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Returns null in three cases: no public property has this name, the property's type
        /// carries no TypeConverterAttribute, or Type.GetType cannot resolve the converter's type
        /// name.
        /// </summary>
        public override Type GetTypeConverterForCommandName(string name)
        {
            Type type = null;
            // The name must match a public property of Obderen2937ChipModel exactly, case
            // included. An unknown name yields null rather than an exception.
            var propInfo = typeof (Obderen2937ChipModel).GetProperty(name);
            if (propInfo != null)
            {
                // The attribute is read from the property's type, not from the property itself;
                // inherit is true, so an attribute declared on a base class of that type is found
                // too.
                TypeConverterAttribute[] attrs =
                (TypeConverterAttribute[])propInfo.PropertyType.GetCustomAttributes(
                    typeof(TypeConverterAttribute), true);

                // Only the first attribute is used; Type.GetType resolves ConverterTypeName from
                // its text, which for a type outside the calling assembly and mscorlib must be
                // assembly-qualified.
                if (attrs.Length > 0)
                    type = System.Type.GetType(attrs[0].ConverterTypeName);
            }


            return type;
        }

        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            // No command of this part gets a default value; the bag and command arguments are not
            // read.
            return null;
        }
    }
}

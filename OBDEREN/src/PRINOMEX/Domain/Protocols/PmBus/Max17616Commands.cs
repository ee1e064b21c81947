/*
 * Builds one shared command set for a single PMBus device, created during type initialization and
 * reached through Instance. The constructor empties the design-rule list and then fills the
 * ordered command list through the virtual addCommands. The other members answer questions about
 * that set: getDefaultValue gives startup values for three commands, and GetClearableInfo gives a
 * masked-write clear for six status registers. Commands, DesignRules and CustomCommandAttributes
 * hand out the instance's own collections directly, so every caller of Instance sees the same
 * lists.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command set for the second protection controller. It has the same structure as the first
    /// one, with its own register list and defaults.
    /// </summary>
    public class Max17616Commands : CommandsBase
    {
        #region Protected Fields

        /// <summary>
        /// Built during type initialization, so Instance always returns a fully populated object.
        /// </summary>
        private static Max17616Commands _instance = new Max17616Commands();

        /// <summary>
        /// Nothing is ever added to this list here, so DesignRules returns an empty list, and it is
        /// the same list object on every read.
        /// </summary>
        private List<DesignRuleCheckBase> _designRules = new List<DesignRuleCheckBase>();
        /// <summary>
        /// No entries are added in this class, so CustomCommandAttributes yields an empty
        /// dictionary shared by all callers.
        /// </summary>
        private Dictionary<CltPmbusCommand, Attribute[]> _attributes = new Dictionary<CltPmbusCommand, Attribute[]>();
        /// <summary>
        /// Filled only by addCommands during construction. List.Add does not check for duplicates,
        /// so a command added twice would be listed twice.
        /// </summary>
        protected List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the one object built by the static initializer. Its collections are mutable and
        /// returned uncopied, so any change a caller makes is visible to every other user.
        /// </summary>
        public static Max17616Commands Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Max17616Commands._instance; }
        }

        #endregion

        #region Methods

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Max17616Commands()
        {
            // The rules list is emptied first; no design rules apply to this controller.
            setupDesignRules();
            // This is a virtual call from the constructor, so an override runs before any derived
            // constructor body has set its fields.
            addCommands();
        }        

        #endregion

        #region Public Methods

        #region Overriden Methods

        public override List<DesignRuleCheckBase> DesignRules
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _designRules; }
        }

        /// <summary>
        /// A new mappings object is built from this set on each read, so two reads give two
        /// distinct objects.
        /// </summary>
        public override LtProdMappingsBase LtProdMappings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new LtProdMappingsFromComandsBase(this); }
        }

        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _attributes; }
        }

        /// <summary>
        /// Returns the live list rather than a copy; callers that need a stable snapshot must copy
        /// it themselves.
        /// </summary>
        public override List<CltPmbusCommand> Commands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _commands; }
        }

        /// <summary>
        /// Returns true on the first match by Equals and false for an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean commandsHasValue(CltPmbusCommand[] array, CltPmbusCommand cmdToFind)
        {
            foreach (CltPmbusCommand cmd in array)
            {
                if (cmd.Equals(cmdToFind))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Protected Virtual Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void addCommands()
        {
            // Thirty-two commands are added, in this order: standard control and status,
            // identification, readings, extra status, device-specific settings, then the status
            // masks.
            _commands.Add(CltPmbusCommand.OPERATION_REGMODEL);
            _commands.Add(CltPmbusCommand.CAPABILITY_REGMODEL);
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_IOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_MODEL);
            _commands.Add(CltPmbusCommand.MFR_REVISION);
            _commands.Add(CltPmbusCommand.IC_DEVICE_ID);
            _commands.Add(CltPmbusCommand.IC_DEVICE_REV);
            _commands.Add(CltPmbusCommand.READ_VIN_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_VOUT_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_IOUT_REGMODEL);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_REGMODEL);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL);
            _commands.Add(CltPmbusCommand.STATUS_OTHER_REGMODEL);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT_MAX17616);
            _commands.Add(CltPmbusCommand.SET_CLMODE_MAX17616);
            _commands.Add(CltPmbusCommand.SET_ISTART_RATIO_MAX17616);
            _commands.Add(CltPmbusCommand.SET_TSTOC_MAX17616);
            _commands.Add(CltPmbusCommand.SET_ISTLIM_MAX17616);
            _commands.Add(CltPmbusCommand.MASK_STATUS_VOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_IOUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_INPUT);
            _commands.Add(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL);
            _commands.Add(CltPmbusCommand.MASK_STATUS_CML);
            _commands.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_REGMODEL);
            
        }
        #endregion

        /// <summary>
        /// The bag argument is not read, so a default depends only on the command. For example,
        /// SET_ISTLIM_MAX17616 gives byte 0x03 and READ_VIN_REGMODEL gives null. Listed commands
        /// without a branch, such as VOUT_UV_FAULT_LIMIT_MAX17616, also get null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            if (cmd.Equals(CltPmbusCommand.OPERATION_REGMODEL))
            {
                return PmBusDataValue.CreateByte(0x80);
            }
            else if (cmd.Equals(CltPmbusCommand.SET_CLMODE_MAX17616))
            {
                // This register uses the same byte as OPERATION, with only the top bit set.
                return PmBusDataValue.CreateByte(0x80);
            }
            else if (cmd.Equals(CltPmbusCommand.SET_ISTLIM_MAX17616))
            {
                // Byte 0x03 has the two lowest bits set.
                return PmBusDataValue.CreateByte(0x03);
            }

            // Null means no default is defined for this command.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IClearableInfo GetClearableInfo(CltPmbusCommand cmd)
        {
            // STATUS_BYTE, STATUS_WORD and STATUS_OTHER_REGMODEL are in the command list but not
            // in this test, so they fall through to null.
            if (cmd.Equals(CltPmbusCommand.STATUS_VOUT) || 
                cmd.Equals(CltPmbusCommand.STATUS_CML) || 
                cmd.Equals(CltPmbusCommand.STATUS_INPUT) || 
                cmd.Equals(CltPmbusCommand.STATUS_IOUT) || 
                cmd.Equals(CltPmbusCommand.STATUS_TEMP_GLOBAL) ||
                cmd.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL) )
            {
                // The clear writes 0xff under a full 0xff mask to the same command code it was
                // read from.
                return new ClearableInfo(eClearMethod.MaskedWriteValue, 0xff, 0xff, cmd.Command);
            }
            // Null tells the caller that this command has no clear method.
            return null;
        }
 
        #endregion

        #region Private Methods

        /// <summary>
        /// Only empties the list and adds no checks, so the set has no design rules unless a caller
        /// adds some through DesignRules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setupDesignRules()
        {
            _designRules.Clear();
        }

        #endregion

        #endregion
    }
}

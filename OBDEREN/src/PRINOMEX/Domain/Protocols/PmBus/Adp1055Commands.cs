using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Linq;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Workspace;
using PRINOMEX;
using PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.Engine;
using PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using PRINOMEX.Domain;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Adp1055Commands : CommandsBase
    {
        /// <summary>
        /// Each static field is matched by name to a command and supplies that command's
        /// validators, help text, grid look and category. The fields only carry attributes and are
        /// never given a value.
        /// </summary>
        protected static class customAttrs
        {
            [ Description("Output voltage format control.  With the FENVANIX the VOUT_MODE exponent is fixed at -12.  This will change at a later date to -13")]
            public static Object VOUT_MODE;

            /// <summary>
            /// Limits are in the command's own units, so this allows 0 to 16000.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 16000f)]
            public static Object TON_DELAY;

            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 16000f)]
            public static Object TOFF_DELAY;

            /// <summary>
            /// The upper limit of 8000 is the value the help text describes as meaning no limit.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8000f)]
            [ Description("Sets an upper limit on how long the unit can attempt to power down the output without reaching 12.5% of the output voltage programmed at the time the unit is turned off.  A value of 7fff means that there is no limit and that the unit waits indefinitely for the output voltage to decay.")]
            public static Object TOFF_MAX_WARN_LIMIT;

            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 6.5535e+19f)]
            public static Object IOUT_OC_FAULT_LIMIT;

            /// <summary>
            /// Shows the choices as radio buttons instead of a drop-down list.
            /// </summary>
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            public static Object FREQUENCY_SWITCH_OBDEREN3886;

            [PropertyLook(typeof(PropertyRadioButtonLook))]
            [PropertyFeel("radiobutton")]
            public static Object FREQUENCY_SWITCH_OBDEREN3887;

            [Description("The OPERATION command is used to turn the unit on and off in conjunction with the input from the RUN* pins. It is also used to cause the unit to set the output voltage to the upper or lower MARGIN VOLTAGEs. The unit stays in the commanded operating mode until a subsequent OPERATION command or change in the state of the RUN* pin instructs the device to change to another mode")]
            public static Object OPERATION;

            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.1f, 14f)]
            public static Object VOUT_COMMAND;

            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.5f, 60f)]
            public static Object VOUT_MAX;

            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 8000f)]
            public static Object TON_MAX_FAULT_LIMIT;

            /// <summary>
            /// Allows 0 to 1300, the same upper limit as TOFF_FALL.
            /// </summary>
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0f, 1300f)]
            public static Object TON_RISE;
            
            /*
The timing of the beginning of the turn off is controlled in the TOFF_DELAY register. The end of the turn off delay, or the
beginning of the turn off fall time, defines T0. T1 is 0.25ms after T0. T1 if you extrapolated the VDAC slewing at turn off.
For defined TOFF_FALL times, the user should set the part to continuous conduction mode. Loading the max value indicates the
part will ramp down at the slowest possible rate. The minimum supported fall time is 0.25ms. A value less than 0.25ms will
result in a 0.25ms ramp. When the VDAC hits zero, the part turns off. The part will not completely three-state (typically takes
(1.5 * switching frequency) seconds). The maximum fall time is 1.3 seconds. We don’t expect the part will turn off so quickly
to have a discontinuous conduction mode. In discontinuous conduction mode, the controller will not draw current from the
load and the fall time will be set by the output capacitance and load current. Some users may expect to have an understanding
of the slew rate of the part.
            */
            [ Description("The TOFF_FALL command sets the time, in milliseconds, from the end of the turn-off delay time until the output voltage\r\n" +
            "is commanded to zero. It is the ramp time of the VOUT DAC. When the VOUT DAC is zero, the part will three-state.<br/>\r\n" +
            "The part will maintain the mode of operation programmed. For defined TOFF_FALL times, the user should set the part\r\n" +
            "to continuous conduction mode. Loading the max value indicates the part will ramp down at the slowest possible rate.\r\n" +
            "The minimum supported fall time is 0.25ms. A value less than 0.25ms will result in a 0.25ms ramp. The maximum\r\n" +
            "fall time is 1.3 seconds.<br/>\r\n" +
            "In discontinuous conduction mode, the controller will not draw current from the load and the fall time will be set by\r\n" +
            "the output capacitance and load current.")]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0.25f, 1300f)]
            public static Object TOFF_FALL;
            
            [Category("External Temperature Commands and Limits")]
            public static Object OT_FAULT_LIMIT_GLOBAL;
            
            [Category("External Temperature Commands and Limits")]
            public static Object OT_WARN_LIMIT_GLOBAL;
            
            [Category("External Temperature Commands and Limits")]
            public static Object UT_FAULT_LIMIT_GLOBAL;

            /// <summary>
            /// Also lists the response under the external-temperature limits category, as well as
            /// under its own fault-response category.
            /// </summary>
            [OBDEREN.PRINOMEX.Domain.SecondCategory(new string[] { "External Temperature Commands and Limits" })]
            [Category("Fault Responses -- External Temperature")]
            public static Object UT_FAULT_RESPONSE_GLOBAL;

            [OBDEREN.PRINOMEX.Domain.SecondCategory(new string[] { "External Temperature Commands and Limits" })]
            [Category("Fault Responses -- External Temperature")]
            public static Object OT_FAULT_RESPONSE_GLOBAL;
        }

        private List<DesignRuleCheckBase> _designRules;
        /// <summary>
        /// Returns null for every command, so no command is treated as clearable.
        /// </summary>
        public override OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IClearableInfo GetClearableInfo(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand cmd)
        {
            return null;
        }


        protected Dictionary<CltPmbusCommand, Attribute[]> _customCommandAttributes;
        private List<CltPmbusCommand> _commands;
        private Dictionary<String, Attribute[]> _customAttrLookup;

        /// <summary>
        /// Process-wide single instance, created once by the static constructor.
        /// </summary>
        private static Adp1055Commands _instance;

        #region methods for adding remove

        /// <summary>
        /// Null here, meaning no type is given as the source of custom attributes.
        /// </summary>
        protected virtual Type CustomAttrType { get { return null; } }

        protected void addCommand(CltPmbusCommand cmdToAdd)
        {
        }

        protected void removeCommand(CltPmbusCommand cmdToRemove)
        {
        }

        public override OBDEREN.PRINOMEX.Workspace.LtProdMappingsBase LtProdMappings { get { return null; } }

        private void addClearableCommands()
        {

        }



        /// <summary>
        /// Returns the field as it stands, and nothing shown ever sets it, so callers must handle
        /// null.
        /// </summary>
        public override List<DesignRuleCheckBase> DesignRules
        {
            get
            {
                return _designRules;
            }
        }

        #endregion

        #region constructor and util

        /// <summary>
        /// Protected so that outside code uses Instance, while subclasses can still be constructed.
        /// </summary>
        protected Adp1055Commands()
        {
        }

        /// <summary>
        /// Returns null for every command.
        /// </summary>
        public Attribute[] getCustomAttrs(CltPmbusCommand cmd)
        {
            return null;
        }

        private void initializeCustomAttrLookup()
        {
        }

        private void setCommandText(CltPmbusCommand a)
        {
        }

        #endregion
        public override Dictionary<CltPmbusCommand, Attribute[]> CustomCommandAttributes
        {
            get { return _customCommandAttributes; }
        }

        public override List<CltPmbusCommand> Commands
        {
            get { return _commands; }
        }

        /// <summary>
        /// Returns null, so no command has a default value from this class.
        /// </summary>
        protected override OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue getDefaultValue(OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag, CltPmbusCommand cmd)
        {
            return null;
        }

        public static Adp1055Commands Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// The runtime runs this exactly once, before Instance is first read, which makes the
        /// singleton setup thread-safe.
        /// </summary>
        static Adp1055Commands()
        {
            _instance = new Adp1055Commands();
        }
    }
}

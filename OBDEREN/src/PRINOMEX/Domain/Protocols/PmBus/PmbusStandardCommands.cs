/*
 * Builds one shared list of CltPmbusCommand values, made up of the standard PMBus command set plus
 * a few device-named entries, and hands it out through a static accessor. The static constructor
 * creates the only instance by calling the private constructor. That constructor appends every
 * command in a fixed order, grouped into configuration, limits and responses, status, telemetry
 * reads, and identification or user data. Callers reach the list through Instance.Commands. The
 * getter returns the live List rather than a copy, so any caller that adds, removes or reorders
 * entries changes what every other caller sees.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Singleton container of data value objects used to access the PMBUS Standard Commands.
    /// </summary>
    public class PmbusStandardCommands
    {
        /// <summary>
        /// Assigned only in the static constructor. The runtime runs that constructor once, before
        /// the first access to a static member, so Instance never needs a null check or a lock.
        /// </summary>
        private static PmbusStandardCommands _instance;
        /// <summary>
        /// Readonly fixes only the reference; the list contents stay mutable through Commands.
        /// </summary>
        private readonly List<CltPmbusCommand> _commands;

        /// <summary>
        /// Private, so the static constructor is the sole creator. The order of the Add calls
        /// becomes the order of the list, and anything that presents the list or indexes it by
        /// position depends on that order. Nothing checks for duplicates, so adding a command twice
        /// lists it twice.
        /// </summary>
        private PmbusStandardCommands()
        {
            _commands = new List<CltPmbusCommand>();

            // The first group covers paging, operation control, store and restore, output-voltage
            // setup, scaling, input on and off thresholds, current calibration and fan
            // configuration.
            _commands.Add(CltPmbusCommand.PAGE);
            _commands.Add(CltPmbusCommand.OPERATION);
            _commands.Add(CltPmbusCommand.ON_OFF_CONFIG);
            _commands.Add(CltPmbusCommand.CLEAR_FAULTS);
            _commands.Add(CltPmbusCommand.PHASE);
            _commands.Add(CltPmbusCommand.WRITE_PROTECT);
            _commands.Add(CltPmbusCommand.STORE_DEFAULT_ALL);
            _commands.Add(CltPmbusCommand.RESTORE_DEFAULT_ALL);
            _commands.Add(CltPmbusCommand.STORE_DEFAULT_CODE);
            _commands.Add(CltPmbusCommand.RESTORE_DEFAULT_CODE);
            _commands.Add(CltPmbusCommand.STORE_USER_ALL);
            _commands.Add(CltPmbusCommand.RESTORE_USER_ALL);
            _commands.Add(CltPmbusCommand.STORE_USER_CODE);
            _commands.Add(CltPmbusCommand.RESTORE_USER_CODE);
            _commands.Add(CltPmbusCommand.CAPABILITY);
            _commands.Add(CltPmbusCommand.QUERY);
            _commands.Add(CltPmbusCommand.VOUT_MODE);
            _commands.Add(CltPmbusCommand.VOUT_COMMAND);
            _commands.Add(CltPmbusCommand.VOUT_TRIM);
            _commands.Add(CltPmbusCommand.VOUT_CAL_OFFSET);
            _commands.Add(CltPmbusCommand.VOUT_MAX);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_HIGH);
            _commands.Add(CltPmbusCommand.VOUT_MARGIN_LOW);
            _commands.Add(CltPmbusCommand.VOUT_TRANSITION_RATE);
            _commands.Add(CltPmbusCommand.VOUT_DROOP);
            _commands.Add(CltPmbusCommand.VOUT_SCALE_LOOP);
            _commands.Add(CltPmbusCommand.VOUT_SCALE_MONITOR);
            _commands.Add(CltPmbusCommand.COEFFICIENTS);
            _commands.Add(CltPmbusCommand.POUT_MAX);
            _commands.Add(CltPmbusCommand.MAX_DUTY);
            _commands.Add(CltPmbusCommand.FREQUENCY_SWITCH);
            _commands.Add(CltPmbusCommand.VIN_ON);
            _commands.Add(CltPmbusCommand.VIN_OFF);
            _commands.Add(CltPmbusCommand.INTERLEAVE);
            _commands.Add(CltPmbusCommand.IOUT_CAL_GAIN);
            _commands.Add(CltPmbusCommand.IOUT_CAL_OFFSET);
            _commands.Add(CltPmbusCommand.FAN_CONFIG_1_2);
            _commands.Add(CltPmbusCommand.FAN_COMMAND_1);
            _commands.Add(CltPmbusCommand.FAN_COMMAND_2);
            _commands.Add(CltPmbusCommand.FAN_CONFIG_3_4);
            _commands.Add(CltPmbusCommand.FAN_COMMAND_3);
            _commands.Add(CltPmbusCommand.FAN_COMMAND_4);

            // Fault and warning limits paired with their response commands, then power-good
            // thresholds and turn-on and turn-off timing.
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.VOUT_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_LV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.IOUT_OC_LV_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.IOUT_OC_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.IOUT_UC_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.OT_FAULT_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.OT_WARN_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.UT_WARN_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.UT_FAULT_LIMIT_PAGED);
            _commands.Add(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL);
            _commands.Add(CltPmbusCommand.VIN_OV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_UV_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_UV_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL);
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
            _commands.Add(CltPmbusCommand.POUT_OP_FAULT_LIMIT);
            _commands.Add(CltPmbusCommand.POUT_OP_FAULT_RESPONSE);
            _commands.Add(CltPmbusCommand.POUT_OP_WARN_LIMIT);
            _commands.Add(CltPmbusCommand.PIN_OP_WARN_LIMIT);

            // Status registers. This group includes STATUS_MFR_SPECIFIC_OBDEREN2978 next to the
            // standard ones.
            _commands.Add(CltPmbusCommand.STATUS_BYTE);
            _commands.Add(CltPmbusCommand.STATUS_WORD);
            _commands.Add(CltPmbusCommand.STATUS_VOUT);
            _commands.Add(CltPmbusCommand.STATUS_IOUT);
            _commands.Add(CltPmbusCommand.STATUS_INPUT);
            _commands.Add(CltPmbusCommand.STATUS_TEMP_PAGED);
            _commands.Add(CltPmbusCommand.STATUS_CML);
            _commands.Add(CltPmbusCommand.STATUS_OTHER);
            _commands.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978);
            _commands.Add(CltPmbusCommand.STATUS_FANS_1_2);
            _commands.Add(CltPmbusCommand.STATUS_FANS_3_4);

            // Telemetry readings of voltages, currents, temperatures, fan speeds, duty cycle,
            // frequency and power.
            _commands.Add(CltPmbusCommand.READ_VIN);
            _commands.Add(CltPmbusCommand.READ_IIN);
            _commands.Add(CltPmbusCommand.READ_VCAP);
            _commands.Add(CltPmbusCommand.READ_VOUT);
            _commands.Add(CltPmbusCommand.READ_IOUT);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_1_PAGED);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_2);
            _commands.Add(CltPmbusCommand.READ_TEMPERATURE_3);
            _commands.Add(CltPmbusCommand.READ_FAN_SPEED_1);
            _commands.Add(CltPmbusCommand.READ_FAN_SPEED_2);
            _commands.Add(CltPmbusCommand.READ_FAN_SPEED_3);
            _commands.Add(CltPmbusCommand.READ_FAN_SPEED_4);
            _commands.Add(CltPmbusCommand.READ_DUTY_CYCLE);
            _commands.Add(CltPmbusCommand.READ_FREQUENCY);
            _commands.Add(CltPmbusCommand.READ_POUT);
            _commands.Add(CltPmbusCommand.READ_PIN);

            // Revision and manufacturer identification, rated minimum and maximum values,
            // efficiency, and user data slots.
            _commands.Add(CltPmbusCommand.PMBUS_REVISION);
            _commands.Add(CltPmbusCommand.MFR_ID);
            _commands.Add(CltPmbusCommand.MFR_MODEL);
            _commands.Add(CltPmbusCommand.MFR_REVISION);
            _commands.Add(CltPmbusCommand.MFR_LOCATION);
            _commands.Add(CltPmbusCommand.MFR_DATE);
            _commands.Add(CltPmbusCommand.MFR_SERIAL);
            _commands.Add(CltPmbusCommand.MFR_VIN_MIN);
            _commands.Add(CltPmbusCommand.MFR_VIN_MAX);
            _commands.Add(CltPmbusCommand.MFR_IIN_MAX);
            _commands.Add(CltPmbusCommand.MFR_PIN_MAX);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MIN);
            _commands.Add(CltPmbusCommand.MFR_VOUT_MAX);
            _commands.Add(CltPmbusCommand.MFR_IOUT_MAX);
            _commands.Add(CltPmbusCommand.MFR_POUT_MAX);
            _commands.Add(CltPmbusCommand.MFR_TAMBIENT_MAX);
            _commands.Add(CltPmbusCommand.MFR_TAMBIENT_MIN);
            _commands.Add(CltPmbusCommand.MFR_EFFICIENCY_LL);
            _commands.Add(CltPmbusCommand.MFR_EFFICIENCY_HL);
            _commands.Add(CltPmbusCommand.USER_DATA_00);
            _commands.Add(CltPmbusCommand.USER_DATA_01);
            _commands.Add(CltPmbusCommand.USER_DATA_02);
            _commands.Add(CltPmbusCommand.USER_DATA_03);
            _commands.Add(CltPmbusCommand.USER_DATA_04);
            _commands.Add(CltPmbusCommand.USER_DATA_07);
            _commands.Add(CltPmbusCommand.USER_DATA_08);
            _commands.Add(CltPmbusCommand.USER_DATA_09);
            _commands.Add(CltPmbusCommand.USER_DATA_10);
            _commands.Add(CltPmbusCommand.USER_DATA_11);
            _commands.Add(CltPmbusCommand.USER_DATA_12);
            _commands.Add(CltPmbusCommand.USER_DATA_13);
            _commands.Add(CltPmbusCommand.USER_DATA_14);
            _commands.Add(CltPmbusCommand.USER_DATA_15);

            // Four LT71XX-named user data entries, placed at the end of the list.
            _commands.Add(CltPmbusCommand.MFR_USER_DATA_00_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_USER_DATA_01_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_USER_DATA_02_LT71XX);
            _commands.Add(CltPmbusCommand.MFR_USER_DATA_03_LT71XX);
        }

        /// <summary>
        /// The runtime runs this once and guards it against concurrent first access. If the private
        /// constructor throws, every later access to the type fails with a
        /// TypeInitializationException instead of retrying.
        /// </summary>
        static PmbusStandardCommands()
        {
            _instance = new PmbusStandardCommands();
        }

        /// <summary>
        /// Returns the same list object on every call, so edits made by one caller are seen by all.
        /// </summary>
        public List<CltPmbusCommand> Commands
        {
            get
            {
                return _commands;
            }
        }

        /// <summary>
        /// Always yields the single instance created by the static constructor.
        /// </summary>
        public static PmbusStandardCommands Instance
        {
            get
            {
                return _instance;
            }
        }
    }
}

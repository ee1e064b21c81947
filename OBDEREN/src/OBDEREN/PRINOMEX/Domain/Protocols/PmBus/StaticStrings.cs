/*
 * Holds fixed display text for single-bit fields of PMBus status, pad and configuration registers,
 * with one class per register or device family. Most bits get a pair of string constants: the name
 * ending in True is the text for a set bit, and the name ending in False is the text for a clear
 * bit. The classes have no methods or state, so choosing between the two texts is left to whoever
 * references them. These are const fields, so C# copies their values into each referencing
 * assembly at compile time, and an edited text appears only after those callers are rebuilt.
 */
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Pad readback texts in two groups. The first group reports whether this chip drives a pad
    /// low, and the second reports the logic level seen on a pad. Every text starts with its bit
    /// value as 0x1 or 0x0 and puts the meaning in parentheses.
    /// </summary>
    public class StatusPadsObderen2978Strings
    {
        //Pads status
        public const string pwrgd_drive_true = "0x1 (PWRGD pad is NOT being driven low by this chip)";
        public const string pwrgd_drive_false = "0x0 (PWRGD pad IS being driven low by this chip)";
        public const string alertb_drive_true = "0x1 (ALERTB pad is NOT being driven low by this chip)";
        public const string alertb_drive_false = "0x0 (ALERTB pad IS being driven low by this chip)";
        /// <summary>
        /// The FAULTB drive pairs follow the PWRGD pattern, one pair per pad suffix 11, 10, 01 and
        /// 00. Their names differ only in that two-digit suffix.
        /// </summary>
        public const string faultb_drive_11_true = "0x1 (FAULTB11 pad is NOT being driven low by this chip)";
        public const string faultb_drive_11_false = "0x0 (FAULTB11 pad IS being driven low by this chip)";
        public const string faultb_drive_10_true = "0x1 (FAULTB10 pad is NOT being driven low by this chip)";
        public const string faultb_drive_10_false = "0x0 (FAULTB10 pad IS being driven low by this chip)";
        public const string faultb_drive_01_true = "0x1 (FAULTB01 pad is NOT being driven low by this chip)";
        public const string faultb_drive_01_false = "0x0 (FAULTB01 pad IS being driven low by this chip)";
        public const string faultb_drive_00_true = "0x1 (FAULTB00 pad is NOT being driven low by this chip)";
        public const string faultb_drive_00_false = "0x0 (FAULTB00 pad IS being driven low by this chip)";

        /// <summary>
        /// The pairs from here on report the sampled logic level rather than the drive state, so
        /// 0x1 reads as logic 1 on the pad.
        /// </summary>
        public const string control1_true = "0x1 (Logic 1 detected on CONTROL1 pad)";
        public const string control1_false = "0x0 (Logic 0 detected on CONTROL1 pad)";
        public const string control0_true = "0x1 (Logic 1 detected on CONTROL0 pad)";
        public const string control0_false = "0x0 (Logic 0 detected on CONTROL0 pad)";
        public const string faultb11_true = "0x1 (Logic 1 detected on FAULTB11 pad)";
        public const string faultb11_false = "0x0 (Logic 0 detected on FAULTB11 pad)";
        public const string faultb10_true = "0x1 (Logic 1 detected on FAULTB10 pad)";
        public const string faultb10_false = "0x0 (Logic 0 detected on FAULTB10 pad)";
        public const string faultb01_true = "0x1 (Logic 1 detected on FAULTB01 pad)";
        public const string faultb01_false = "0x0 (Logic 0 detected on FAULTB01 pad)";
        public const string faultb00_true = "0x1 (Logic 1 detected on FAULTB00 pad)";
        public const string faultb00_false = "0x0 (Logic 0 detected on FAULTB00 pad)";
    }

    /// <summary>
    /// Manufacturer-specific status bit texts for the 2977 variant, in the same "0xN (meaning)"
    /// format as the other Obderen classes.
    /// </summary>
    public class StatusMfrSpecificObderen2977Strings
    {
        public const string strShortCycleTrue = "0x1 (This channel was commanded on by user before it finished sequencing off)";
        public const string strShortCycleFalse = "0x0 (No short cycle fault has occurred for this channel)";
        /// <summary>
        /// The polarity here is the reverse of the pwrgd_drive pair above: 0x1 means VIN_EN IS
        /// being driven low. Each class should be read with its own polarity, not assumed from
        /// another class.
        /// </summary>
        public const string strVinenDriveTrue = "0x1 (VIN_EN pad is being driven low by this chip)";
        public const string strVinenDriveFalse = "0x0 (VIN_EN pad is NOT being driven low by this chip)";
        /// <summary>
        /// A set bit means VIN_SNS fell below the VIN_OFF threshold and turned the channel off. A
        /// clear bit only says VIN_SNS was not the cause of any turn-off.
        /// </summary>
        public const string strVinenCausedOffTrue = "0x1 (This channel was turned off due to VIN_SNS dropping below the VIN_OFF threshold)";
        public const string strVinenCausedOffFalse = "0x0 (VIN_SNS has not caused this channel to turn off)";
    }

    /// <summary>
    /// Manufacturer-specific status bit texts for the 2978 variant, covering discharge, servo, DAC,
    /// VIN_EN, FAULTB input and watchdog events.
    /// </summary>
    public class StatusMfrSpecificObderen2978Strings
    {
        //Mfr Specific Status 
        public const string strDischargeTrue = "0x1 (A VOUT discharge fault occurred while attempting to enter the ON State)";
        public const string strDischargeFalse = "0x0 (NO VOUT discharge fault has occured)";
        public const string strServoTargetReachedTrue = "0x1 (Servo target has been reached)";
        public const string strServoTargetReachedFalse = "0x0 (Servo target has NOT been reached)";
        public const string strDacConnectedTrue = "0x1 (DAC is connected and driving VDACP pin)";
        public const string strDacConnectedFalse = "0x0 (DAC is NOT Connected to VDACP pin)";
        /// <summary>
        /// The True text describes the last servo operation ending at a DAC limit, while the False
        /// text reads simply "NOT Saturated". The two sides are not worded symmetrically.
        /// </summary>
        public const string strDacSaturatedTrue = "0x1 (A previous servo operation terminated with maximum or minimum DAC value.)";
        public const string strDacSaturatedFalse = "0x0 (DAC is NOT Saturated)";
        public const string strVinenFaultedOffTrue = "0x1 (VIN_EN has been deasserted due to a fault)";
        public const string strVinenFaultedOffFalse = "0x0 (VIN_EN has NOT been deasserted due to a fault)";
        /// <summary>
        /// The True texts for both FAULTBz inputs point the reader to further detail with an F1
        /// prompt. The False texts only state that no response occurred.
        /// </summary>
        public const string strFault1InTrue = "0x1 (FAULTBz1 response occurred : Press F1 to for more detail...)";
        public const string strFault1InFalse = "0x0 (No FAULTBz1 response occurred)";
        public const string strFault0InTrue = "0x1 (FAULTBz0 response occurred : Press F1 to for more detail...)";
        public const string strFault0InFalse = "0x0 (No FAULTBz0 response occurred)";
        public const string strWatchdogFaultTrue = "0x1 (A watchdog fault has occurred)";
        public const string strWatchdogFaultFalse = "0x0 (NO watchdog fault has occurred)";
    }

    /// <summary>
    /// Texts for MFR_SENSOR over/under fault and warning bits, in the "0xN (meaning)" format. The
    /// class ends with a Reserved pair for a bit that has no meaning.
    /// </summary>
    public class StatusMfrSpecificUberLinTMonStrings
    {
        public const string strOverFaultTrue = "0x1 (A MFR_SENSOR Over Fault Occurred)";
        public const string strOverFaultFalse = "0x0 (NO MFR_SENSOR Over Fault has Occurred)";
        public const string strOverWarningTrue = "0x1 (A MFR_SENSOR Over Warning Occurred)";
        public const string strOverWarningFalse = "0x0 (NO MFR_SENSOR Over Warning has Occurred)";
        public const string strUnderFaultTrue = "0x1 (A MFR_SENSOR Under Fault Occurred)";
        public const string strUnderFaultFalse = "0x0 (NO MFR_SENSOR Under Fault has Occurred)";
        public const string strUnderWarningTrue = "0x1 (A MFR_SENSOR Under Warning Occurred)";
        public const string strUnderWarningFalse = "0x0 (NO MFR_SENSOR Under Warning has Occurred)";
        /// <summary>
        /// Both Reserved texts keep the bit value, so a set reserved bit still shows as 0x1 instead
        /// of being hidden. StatusMfrSpecificFenvanixStrings declares members with the same names
        /// but different text, so references must name the class.
        /// </summary>
        public const string strReservedTrue = "0x1 (Reserved)";
        public const string strReservedFalse = "0x0 (Reserved)";
    }

    /// <summary>
    /// Lock-state texts for the fault log. One pair covers the RAM copy and one covers the NVM
    /// copy.
    /// </summary>
    public class MfrFaultLogStatusObderenStrings
    {
        /// <summary>
        /// The RAM lock bit decides what the RAM holds. When set (0x1), the RAM holds NVM snapshot
        /// data; when clear (0x0), it holds live telemetry.
        /// </summary>
        public const string strRamLockedTrue = "0x1 (locked -- contains NVM snapshot data)";
        public const string strRamLockedFalse = "0x0 (unlocked -- contains live telemetry data)";
        public const string strNvmLockedTrue = "0x1 (Fault Log NVM is locked and contains a fault log)";
        public const string strNvmLockedFalse = "0x0 (No Fault Log present in NVM)";
    }

    /// <summary>
    /// Manufacturer-specific status texts for the Fenvanix family. Unlike the Obderen classes,
    /// these texts carry no "0x1"/"0x0" prefix apart from the Reserved pair, so the bit value is
    /// not visible in the text itself.
    /// </summary>
    public class StatusMfrSpecificFenvanixStrings
    {
        /// <summary>
        /// The over-temperature fault and warning pairs refer to two separate limits,
        /// MFR_OT_FAULT_LIMIT and MFR_OT_WARN_LIMIT. The fault limit is tied to PWM operation and
        /// the warning limit to the STORE_USER_ALL operation.
        /// </summary>
        public const string strOTFaultTrue = "Internal Temp is above MFR_OT_FAULT_LIMIT, the temperature allowed for proper PWM operation";
        public const string strOTFaultFalse = "Internal Temp is OK";
        public const string strOTWarnTrue = "Internal Temp is above MFR_OT_WARN_LIMIT, the temperature allowed for the STORE_USER_ALL operation";
        public const string strOTWarnFalse = "Internal Temp is not above MFR_OT_WARN_LIMIT";
        public const string strFactoryTrimCRCFaultTrue = "Factory Trim Area NVM CRC Fault Occurred";
        public const string strFactoryTrimCRCFaultFalse = "Factory Trim Area of NVM OK";
        public const string strPLLUnlockFaultTrue = "PLL Unlock Fault Occurred";
        public const string strPLLUnlockFaultFalse = "PLL Lock OK";
        public const string strConfigurationResistorFaultTrue = "Configuration Resistor Detection Fault Occurred";
        public const string strConfigurationResistorFaultFalse = "Configuration Resistor Detection OK";
        public const string strShareClkTimeoutTrue = "SHARE_CLK Timeout detected";
        public const string strShareClkTimeoutFalse = "NO SHARE_CLK Timeout detected";
        public const string strEEPROMChecksumFaultTrue = "Internal check-sum tests FAILED at power-up or RESET";
        /// <summary>
        /// Several False members in this class share the text "OK" (EEPROM checksum, both EEPROM
        /// restore faults, fault log present, VDD33). A displayed "OK" therefore cannot be traced
        /// back to one bit without knowing which field produced it.
        /// </summary>
        public const string strEEPROMChecksumFaultFalse = "OK";
        public const string strGpiobPinAssertedLowTrue = "GPIOB pin asserted low";
        public const string strGpiobPinAssertedLowFalse = "GPIOB pin NOT asserted low";
        public const string strEEPROMRestoreFaultTrue = "RESTORE_USER_ALL operation was commanded a channel was active";
        public const string strEEPROMRestoreFaultFalse = "OK";
        public const string strEEPROMInternalRestoreFaultTrue = "The contents of the EEPROM did not properly restore the internal contents of the device";
        public const string strEEPROMInternalRestoreFaultFalse = "OK";
        public const string strFaultLogPresentTrue = "Fault Log Present";
        public const string strFaultLogPresentFalse = "OK";
        public const string strVDD33OVOrUVFaultTrue = "VDD33 UV or OV Fault";
        public const string strVDD33OVOrUVFaultFalse = "OK";
        public const string strShortCycleFaultTrue = "Short Cycle Fault";
        public const string strShortCycleFaultFalse = "OK or Unsupported";
        /// <summary>
        /// These Reserved texts have the form "RESERVED (0x1)", with the value after the word. The
        /// same-named members in StatusMfrSpecificUberLinTMonStrings put the value first.
        /// </summary>
        public const string strReservedTrue = "RESERVED (0x1)";
        public const string strReservedFalse = "RESERVED (0x0)";
    }

    /// <summary>
    /// Pad and readback texts for the Fenvanix family, in plain sentences without a bit-value
    /// prefix. The names ending in Ng describe the chip driving a pin low, and the others describe
    /// the level currently read.
    /// </summary>
    public class MfrPadsFenvanixStrings
    {
        public const string strChSlaveTrue = "This channel is a SLAVE";
        public const string strChSlaveFalse = "This channel is NOT a SLAVE";
        /// <summary>
        /// Here the True text means the chip IS driving ALERTB low. This is the opposite polarity
        /// to the Obderen 2978 drive texts.
        /// </summary>
        public const string strAlertNgTrue = "Chip is driving ALERTB lo";
        public const string strAlertNgFalse = "Chip is NOT driving ALERTB lo";
        /// <summary>
        /// The True text marks ADC readings as invalid and notes this happens at startup. Any
        /// values shown alongside a set bit should be treated with that in mind.
        /// </summary>
        public const string strADCSInvalidgTrue = "ADC Readings are INVALID (occurs at startup)";
        public const string strADCSInvalidgFalse = "ADC Readings are Valid";
        public const string strPowerGood1True = "POWER_GOOD1 is true";
        public const string strPowerGood1False = "POWER_GOOD1 is false";
        public const string strPowerGood0True = "POWER_GOOD0 is true";
        public const string strPowerGood0False = "POWER_GOOD0 is false";
        public const string strRun1NgTrue = "Chip is driving RUN1 lo";
        public const string strRun1NgFalse = "Chip is NOT driving RUN1 lo";
        public const string strRun0NgTrue = "Chip is driving RUN0 lo";
        public const string strRun0NgFalse = "Chip is NOT driving RUN0 lo";
        /// <summary>
        /// The RUN and GPIO level pairs map True to "hi" and False to "lo". They are separate from
        /// the Ng pairs, so a pin can read lo while the chip is not the one driving it.
        /// </summary>
        public const string strRun1True = "RUN1 is currently hi";
        public const string strRun1False = "RUN1 is currently lo";
        public const string strRun0True = "RUN0 is currently hi";
        public const string strRun0False = "RUN0 is currently lo";
        public const string strSetGpio1BNgTrue = "Chip is driving GPIO1B lo";
        public const string strSetGpio1BNgFalse = "Chip is NOT driving GIPIO1B lo";
        public const string strSetGpio0BNgTrue = "Chip is driving GPIO0B lo";
        public const string strSetGpio0BNgFalse = "Chip is NOT driving GIPIO0B lo";
        public const string strGpio1BTrue = "GPIO1B is currently hi";
        public const string strGpio1BFalse = "GPIO1B is currently lo";
        public const string strGpio0BTrue = "GPIO0B is currently hi";
        public const string strGpio0BFalse = "GPIO0B is currently lo";
        public const string strVdd33OVFaultTrue = "VDD33 OV Fault";
        public const string strVdd33OVFaultFalse = "No VDD33 OV Fault";
        public const string strVdd33UVFaultTrue = "VDD33 UV Fault";
        public const string strVdd33UVFaultFalse = "No VDD33 UV Fault";
    }

    /// <summary>
    /// Pad texts for the 3888 variant. The member names reuse the Gpio-style names from
    /// MfrPadsFenvanixStrings, but every one of those texts speaks of the FAULT1B and FAULT0B pads
    /// instead.
    /// </summary>
    public class MfrPadsObderen3888Strings
    {
        /// <summary>
        /// The True text reports the channel's DrMOS as Ready, and the False text as NOT Ready.
        /// There is one pair each for CH1 and CH0.
        /// </summary>
        public const string DrMosUVCh1True = "CH1 DrMOS Ready";
        public const string DrMosUVCh1False = "CH1 DrMOS NOT Ready";
        public const string DrMosUVCh0True = "CH0 DrMOS Ready";
        public const string DrMosUVCh0False = "CH0 DrMOS NOT Ready";
        public const string ReadTemperatureOneInvalidTrue = "ADC results for READ_TEMPERATURE_1 may be invalid";
        public const string ReadTemperatureOneInvalidFalse = "ADC results for READ_TEMPERATURE_1 are valid";
        /// <summary>
        /// This class and MfrPadsFenvanixStrings both declare strSetGpio1BNgTrue with different pin
        /// names in the text. The class qualifier decides which text a reference gets.
        /// </summary>
        public const string strSetGpio1BNgTrue = "Chip is driving FAULT1B lo";
        public const string strSetGpio1BNgFalse = "Chip is NOT driving FAULT1B lo";
        public const string strSetGpio0BNgTrue = "Chip is driving FAULT0B lo";
        public const string strSetGpio0BNgFalse = "Chip is NOT driving FAULT0B lo";
        public const string strGpio1BTrue = "FAULT1B is currently hi";
        public const string strGpio1BFalse = "FAULT1B is currently lo";
        public const string strGpio0BTrue = "FAULT0B is currently hi";
        public const string strGpio0BFalse = "FAULT0B is currently lo";
    }

    /// <summary>
    /// A single-pair class for the 3882 variant. It reports whether the SYNC output is disabled
    /// externally.
    /// </summary>
    public class MfrPadsObderen3882Strings
    {
        public const string strExternalPwmTrue = "SYNC output is disabled externally.";
        public const string strExternalPwmFalse = "SYNC output is not disabled externally.";
    }

    /// <summary>
    /// Texts for GPIO fault-enable settings. Several True texts have no matching False member here:
    /// they share doNotAffectGPIO1 or doNotAffectGPIOX as the clear-bit text.
    /// </summary>
    public class MfrGpioFaultEnableFenvanixStrings
    {
        /// <summary>
        /// The GPIO1 texts have no bit-value prefix. The GPIO*B texts further down start with
        /// "(0x1)" or "(0x0)", with the value placed before the meaning.
        /// </summary>
        public const string assertGPIO1True = "Asserts GPIO1 low on fault";
        public const string doNotAffectGPIO1 = "Does Not Affect on GPIO1";
        public const string assertGPIO1WhenChannel1PowergoodLoTrue = "Asserts GPIO1 low when Channel1 POWER_GOOD is not true (up to 120ms delay)";
        public const string assertGPIO1WhenChannel0PowergoodLoTrue = "Asserts GPIO1 low when Channel0 POWER_GOOD is not true (up to 120ms delay)";
        /// <summary>
        /// The channel 1 and channel 0 POWER_GOOD texts for GPIO*B both say "up to 120ms delay".
        /// The PGOODB under-voltage text further down states a 250us delay instead.
        /// </summary>
        public const string assertGPIOXWhenChannel1PowergoodLoTrue = "(0x1) Asserts GPIO*B low when Channel1 POWER_GOOD is not true (up to 120ms delay)";
        public const string assertGPIO0WhenChannel0PowergoodLoTrue = "(0x1) Asserts GPIO*B low when Channel0 POWER_GOOD is not true (up to 120ms delay)";
        public const string assertVoutEnableWhileNotDecayedTrue = "(0x1) Asserts GPIO*B low when VOUT would be enabled but VOUT has not decayed below 12.5% of VOUT_COMMAND (up to 120ms delay)";
        public const string shortCycleTrue = "(0x1) Asserts GPIO*B low if commanded off then on before the output has sequenced off. Re-asserts high 120ms after sequence off.";
        public const string assertVoutBelowUVTrue = "(0x1) PGOODB Behavior -- Asserts GPIO*B low when VOUT below UV (up to 250us delay)";
        /// <summary>
        /// assertGPIOXTrueAdc and assertGPIOXTrue have the same wording except for the "(up to
        /// 120ms delay)" note. The choice between them decides whether that delay is shown.
        /// </summary>
        public const string assertGPIOXTrueAdc = "(0x1) Asserts GPIO*B low on fault (up to 120ms delay)";
        public const string assertGPIOXTrue = "(0x1) Asserts GPIO*B low on fault";
        public const string doNotAffectGPIOX = "(0x0) Does Not Affect on GPIO*B";
        public const string ReservedTrue = "(0x1) (RESERVED)";
        public const string ReservedFalse = "(0x0) (RESERVED)";
    }

    /// <summary>
    /// Texts for single-bit configuration fields, such as PAGE=FF handling, fault propagation,
    /// POWER_GOOD, VINEN and AUXFAULTB responses, and tracking. All use the "0xN (meaning)" format.
    /// </summary>
    public class EnumStrings
    {
        /// <summary>
        /// When set, the field responds to PAGE=FF; when clear, it ignores PAGE=FF.
        /// </summary>
        public const string strPageFFMaskTrue = "0x1 (Respond to PAGE=FF)";
        public const string strPageFFMaskFalse = "0x0 (Ignore PAGE=FF)";
        public const string strPropagateTrue = "0x1 (Propagate)";
        public const string strPropagateFalse = "0x0 (Don't Propagate)";
        public const string strPowerGoodEnTrue = "0x1 (Affect POWER_GOOD)";
        public const string strPowerGoodEnFalse = "0x0 (Don't Affect POWER_GOOD)";
        public const string strVinenOVResponseTrue = "0x1 (Pull VINEN Lo on VOUT_OV)";
        public const string strVinenOVResponseFalse = "0x0 (No Action on VOUT_OV)";
        public const string strVinenUVResponseTrue = "0x1 (Pull VINEN Lo on VOUT_UV)";
        public const string strVinenUVResponseFalse = "0x0 (No Action on VOUT_UV)";
        public const string strAuxfaultbOVResponseTrue = "0x1 (Pull AUXFAULTB Lo on VOUT_OV)";
        /// <summary>
        /// The False texts of the VINEN and AUXFAULTB pairs for the same event are identical; for
        /// example, both OV pairs read "No Action on VOUT_OV". The text alone does not show which
        /// response field was read.
        /// </summary>
        public const string strAuxFaultbOVResponseFalse = "0x0 (No Action on VOUT_OV)";
        public const string strAuxfaultbOCResponseTrue = "0x1 (Pull AUXFAULTB Lo on IOUT_OC)";
        public const string strAuxfaultbOCResponseFalse = "0x0 (No Action on IOUT_OC)";
        public const string strAuxfaultbUCResponseTrue = "0x1 (Pull AUXFAULTB Lo on IOUT_UC)";
        public const string strAuxfaultbUCResponseFalse = "0x0 (No Action on IOUT_UC)";
        public const string strAuxfaultbUVResponseTrue = "0x1 (Pull AUXFAULTB Lo on VOUT_UV)";
        public const string strAuxfaultbUVResponseFalse = "0x0 (No Action on VOUT_UV)";
        /// <summary>
        /// The False member is declared before the True member here. Declaration order has no
        /// effect on const fields.
        /// </summary>
        public const string strTrackEnFalse = "0x0 (Channel is NOT a slave in a tracked power supply system)";
        public const string strTrackEnTrue = "0x1 (Channel is a slave in a tracked power supply system)";
    }

    /// <summary>
    /// Busy-bit text: 0x1 shows the device as Busy and 0x0 as NOT Busy.
    /// </summary>
    public class StatusByteStrings
    {
        public const string strBusyTrue = "0x1 (Device is Busy)";
        public const string strBusyFalse = "0x0 (Device is NOT Busy)";
    }
}

/*
 * Defines display-ready enums for external power-stage faults, for switching-frequency choices on
 * several parts, and for a 6-bit time-per-step code. SmartPropertyGrid attributes give each member
 * the text shown in a property grid. In the frequency lists they also give a sort key that sets
 * the order of the choices. The frequency enums store the rate in kHz as their numeric value, with
 * 0 for the external clock, so the number is a frequency and not a register bit pattern.
 */
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region /* Enums */

    /// <summary>
    /// Implicit values run from 0 to 5 with NoFault as 0, so a default field shows "No Fault". Each
    /// member's grid text comes from its attribute rather than from the member name.
    /// </summary>
    public enum eExtPowerStageFault
        : int
    {
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("No Fault")]
        NoFault = 0,
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("VOUT OV Fault")]
        VoutOv,
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("VOUT UV Fault")]
        VoutUv,
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("VSENSE+ Open")]
        VSensePlusOpen, 
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("Power Stage UVLO")]
        PowerStageUvLo,
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("Other Power Stage Fault")]
        OtherPowerStageFault
    };

    // MFR_PWM_CONFIG bit 7:6
    public enum eFrequencySwitch3880 : int
    {
        /// <summary>
        /// The numeric value is the rate in kHz, such as 1000, and this does not fit the two-bit
        /// field named in the comment above. The rate must be turned into those bits before it is
        /// written. Sort keys 1 to 5 list the rates from highest to lowest, with External Clock
        /// last.
        /// </summary>
        [PropertyValueDisplayedAs("1000 kHz"), SortedProperty(1)]
        Khz1000 = 1000,
        [PropertyValueDisplayedAs("750 kHz"), SortedProperty(2)]
        Khz750 = 750,
        [PropertyValueDisplayedAs("500 kHz"), SortedProperty(3)]
        Khz500 = 500,
        [PropertyValueDisplayedAs("250 kHz"),SortedProperty(4)]
        Khz250 = 250,
        /// <summary>
        /// SlaveMode is 0, which is the default for a field of this type. It is the only member not
        /// named for a rate.
        /// </summary>
        [PropertyValueDisplayedAs("External Clock"), SortedProperty(5)]
        SlaveMode = 0
    };

    // MFR_PWM_CONFIG bits 9:7
    public enum eFrequencySwitch3884 : int
    {
        /// <summary>
        /// External Clock comes first with key 1, and the rates follow in ascending order. The keys
        /// jump from 1 to 8 and from 8 to 10, yet they still rise with the frequency.
        /// </summary>
        [PropertyValueDisplayedAs("External Clock"), SortedProperty(1)]
        ExternalOscillator = 0,
        [PropertyValueDisplayedAs("250 kHz"), SortedProperty(8)]
        Khz250 = 250,
        [PropertyValueDisplayedAs("350 kHz"), SortedProperty(10)]
        Khz350 = 350,
        [PropertyValueDisplayedAs("425 kHz"), SortedProperty(11)]
        Khz425 = 425,
        [PropertyValueDisplayedAs("500 kHz"), SortedProperty(12)]
        Khz500 = 500,
        [PropertyValueDisplayedAs("575 kHz"), SortedProperty(13)]
        Khz575 = 575,
        [PropertyValueDisplayedAs("650 kHz"), SortedProperty(14)]
        Khz650 = 650,
        [PropertyValueDisplayedAs("750 kHz"), SortedProperty(15)]
        Khz750 = 750,
        [PropertyValueDisplayedAs("1000 kHz"), SortedProperty(16)]
        Khz1000 = 1000
    };

    // MFR_PWM_CONFIG bits 8:5, but higher bits must also be set
    public enum eFrequencySwitch3882 : int
    {
        /// <summary>
        /// Gives eleven choices: 0 for the external clock and ten rates from 250 to 1250 kHz. This
        /// includes 300, 450, 600, 900 and 1250 kHz, which appear in neither the 3880 nor the 3884
        /// list.
        /// </summary>
        [PropertyValueDisplayedAs("External Clock"), SortedProperty(1)]
        ExternalOscillator = 0,
        [PropertyValueDisplayedAs("250 kHz"), SortedProperty(2)]
        Khz250 = 250,
        [PropertyValueDisplayedAs("300 kHz"), SortedProperty(3)]
        Khz300 = 300,
        [PropertyValueDisplayedAs("350 kHz"), SortedProperty(4)]
        Khz350 = 350,
        [PropertyValueDisplayedAs("450 kHz"), SortedProperty(5)]
        Khz450 = 450,
        [PropertyValueDisplayedAs("500 kHz"), SortedProperty(6)]
        Khz500 = 500,
        [PropertyValueDisplayedAs("600 kHz"), SortedProperty(7)]
        Khz600 = 600,
        [PropertyValueDisplayedAs("750 kHz"), SortedProperty(8)]
        Khz750 = 750,
        [PropertyValueDisplayedAs("900 kHz"), SortedProperty(9)]
        Khz900 = 900,
        [PropertyValueDisplayedAs("1000 kHz"), SortedProperty(10)]
        Khz1000 = 1000,
        [PropertyValueDisplayedAs("1250 kHz"), SortedProperty(10)]
        Khz1250 = 1250

    };

    /// <summary>
    /// Holds the same external clock and eight rates as eFrequencySwitch3884, but with consecutive
    /// sort keys 1 to 9.
    /// </summary>
    public enum eFrequencySwitch3880_2_0 : int
    {
        [PropertyValueDisplayedAs("External Clock"), SortedProperty(1)]
        ExternalOscillator = 0,
        [PropertyValueDisplayedAs("250 kHz"), SortedProperty(2)]
        Khz250 = 250,
        [PropertyValueDisplayedAs("350 kHz"), SortedProperty(3)]
        Khz350 = 350,
        [PropertyValueDisplayedAs("425 kHz"), SortedProperty(4)]
        Khz425 = 425,
        [PropertyValueDisplayedAs("500 kHz"), SortedProperty(5)]
        Khz500 = 500,
        [PropertyValueDisplayedAs("575 kHz"), SortedProperty(6)]
        Khz575 = 575,
        [PropertyValueDisplayedAs("650 kHz"), SortedProperty(7)]
        Khz650 = 650,
        [PropertyValueDisplayedAs("750 kHz"), SortedProperty(8)]
        Khz750 = 750,
        [PropertyValueDisplayedAs("1000 kHz"), SortedProperty(9)]
        Khz1000 = 1000
    };

    /// <summary>
    /// Members take implicit values 0 to 47, and each label starts with that value as a 6-bit hex
    /// code. For example, TimePerStep5p0us is the tenth member and shows 6'h 09. Step times rise
    /// from 0.5 us at code 0x01, while code 0x00 shows 3584 us.
    /// </summary>
    public enum e7106TimePerStep : int
    {
        [PropertyValueDisplayedAs("(6\'h 00) 3584 us/step)")]
        TimePerStep3584us = 0,

        [PropertyValueDisplayedAs("(6\'h 01) 0.5 us/step)")]
        TimePerStep0p5us,
        [PropertyValueDisplayedAs("(6\'h 02) 1.0 us/step)")]
        TimePerStep1p0us,
        [PropertyValueDisplayedAs("(6\'h 03) 1.5 us/step)")]
        TimePerStep1p5us,
        [PropertyValueDisplayedAs("(6\'h 04) 2.0 us/step)")]
        TimePerStep2p0us,
        [PropertyValueDisplayedAs("(6\'h 05) 2.5 us/step)")]
        TimePerStep2p5us,
        [PropertyValueDisplayedAs("(6\'h 06) 3.0 us/step)")]
        TimePerStep3p0us,
        [PropertyValueDisplayedAs("(6\'h 07) 3.5 us/step)")]
        TimePerStep3p5us,
        [PropertyValueDisplayedAs("(6\'h 08) 4.0 us/step)")]
        TimePerStep4p0us,
        [PropertyValueDisplayedAs("(6\'h 09) 5.0 us/step)")]
        TimePerStep5p0us,
        [PropertyValueDisplayedAs("(6\'h 0A) 6.0 us/step)")]
        TimePerStep6p0us,
        [PropertyValueDisplayedAs("(6\'h 0B) 7.0 us/step)")]
        TimePerStep7p0us,
        [PropertyValueDisplayedAs("(6\'h 0C) 8.0 us/step)")]
        TimePerStep8p0us,
        [PropertyValueDisplayedAs("(6\'h 0D) 10.0 us/step)")]
        TimePerStep10p0us,
        [PropertyValueDisplayedAs("(6\'h 0E) 12.0 us/step)")]
        TimePerStep12p0us,
        [PropertyValueDisplayedAs("(6\'h 0F) 14.0 us/step)")]
        TimePerStep14p0us,
        [PropertyValueDisplayedAs("(6\'h 10) 16.0 us/step)")]
        TimePerStep16p0us,
        [PropertyValueDisplayedAs("(6\'h 11) 20.0 us/step)")]
        TimePerStep20p0us,
        [PropertyValueDisplayedAs("(6\'h 12) 24.0 us/step)")]
        TimePerStep24p0us,
        [PropertyValueDisplayedAs("(6\'h 13) 28.0 us/step)")]
        TimePerStep28p0us,
        [PropertyValueDisplayedAs("(6\'h 14) 32.0 us/step)")]
        TimePerStep32p0us,
        [PropertyValueDisplayedAs("(6\'h 15) 40.0 us/step)")]
        TimePerStep40p0us,
        [PropertyValueDisplayedAs("(6\'h 16) 48.0 us/step)")]
        TimePerStep48p0us,
        [PropertyValueDisplayedAs("(6\'h 17) 56.0 us/step)")]
        TimePerStep56p0us,
        [PropertyValueDisplayedAs("(6\'h 18) 64.0 us/step)")]
        TimePerStep64p0us,
        [PropertyValueDisplayedAs("(6\'h 19) 80.0 us/step)")]
        TimePerStep80p0us,
        [PropertyValueDisplayedAs("(6\'h 1A) 96.0 us/step)")]
        TimePerStep96p0us,
        [PropertyValueDisplayedAs("(6\'h 1B) 112.0 us/step)")]
        TimePerStep112p0us,
        [PropertyValueDisplayedAs("(6\'h 1C) 128.0 us/step)")]
        TimePerStep128p0us,
        [PropertyValueDisplayedAs("(6\'h 1D) 160.0 us/step)")]
        TimePerStep160p0us,
        [PropertyValueDisplayedAs("(6\'h 1E) 192.0 us/step)")]
        TimePerStep192p0us,
        [PropertyValueDisplayedAs("(6\'h 1F) 224.0 us/step)")]
        TimePerStep224p0us,
        [PropertyValueDisplayedAs("(6\'h 20) 256.0 us/step)")]
        TimePerStep256p0us,
        [PropertyValueDisplayedAs("(6\'h 21) 320.0 us/step)")]
        TimePerStep320p0us,
        [PropertyValueDisplayedAs("(6\'h 22) 384.0 us/step)")]
        TimePerStep384p0us,
        [PropertyValueDisplayedAs("(6\'h 23) 448.0 us/step)")]
        TimePerStep448p0us,
        [PropertyValueDisplayedAs("(6\'h 24) 512.0 us/step)")]
        TimePerStep512p0us,
        [PropertyValueDisplayedAs("(6\'h 25) 640.0 us/step)")]
        TimePerStep640p0us,
        [PropertyValueDisplayedAs("(6\'h 26) 768.0 us/step)")]
        TimePerStep768p0us,
        [PropertyValueDisplayedAs("(6\'h 27) 896.0 us/step)")]
        TimePerStep896p0us,
        /// <summary>
        /// Codes 0x28 and 0x29 show the same 1280 us step, as do 0x2C/0x2D and 0x2E/0x2F. The first
        /// code of each pair carries an asterisk, so the two display strings differ.
        /// </summary>
        [PropertyValueDisplayedAs("(6\'h 28) 1280.0* us/step)")]
        TimePerStep1280p0us,
        [PropertyValueDisplayedAs("(6\'h 29) 1280.0 us/step)")]
        TimePerStep1280p0us_2,
        [PropertyValueDisplayedAs("(6\'h 2A) 1536.0 us/step)")]
        TimePerStep1536p0us,
        [PropertyValueDisplayedAs("(6\'h 2B) 1792.0 us/step)")]
        TimePerStep1792p0us,
        [PropertyValueDisplayedAs("(6\'h 2C) 2560.0* us/step)")]
        TimePerStep2560p0us,
        [PropertyValueDisplayedAs("(6\'h 2D) 2560.0 us/step)")]
        TimePerStep2560p0us_2,
        [PropertyValueDisplayedAs("(6\'h 2E) 3584.0* us/step)")]
        TimePerStep3584p0us,
        [PropertyValueDisplayedAs("(6\'h 2F) 3584.0 us/step)")]
        TimePerStep3884p0us_2,

    };

    #endregion
}

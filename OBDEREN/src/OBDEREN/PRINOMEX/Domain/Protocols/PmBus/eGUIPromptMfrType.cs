/*
 * Lists the kinds of power and bus devices the program can tell apart at a PMBus or I2C address,
 * and gives each one a fixed integer from 0 to 125 with no gaps. Every member carries a
 * ReleaseStatus, an MfrDisplayName, a DeviceClass and a System.ComponentModel Description. All
 * members except Obderen3885CyberShuttle and XmlDefinedDevice also carry a DatasheetRev string.
 * These attributes sit on the enum's fields, so code that wants a member's name, class or status
 * reads them by reflection from the field that matches the value. Each number is written out, so a
 * cast or stored integer maps to the same member only while these numbers stay unchanged, and the
 * next free value is 126.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The type of power device being used at a given PMBus or I2C address.
    /// The GUI designer can use this to know what kind of device they are dealing with.
    /// </summary>
    public enum eGUIPromptMfrType
    {
        /// <summary>
        /// Value 0 is also what default(eGUIPromptMfrType) and any zero-initialised field of this
        /// type hold. An unset field therefore reads as this Public Manager entry, not as an empty
        /// or unknown choice, so code that must detect "no device chosen" cannot rely on this enum
        /// alone.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2978")]
        [DatasheetRev("fd")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2978 is an Octal, PMBusTM compliant power-supply monitor, supervisor, sequencer, and controller")]
        Obderen2978_Rev2_0 = 0,

        /// <summary>
        /// This is the same part as value 0, but with DatasheetRev "fc" instead of "fd" and a
        /// NeverShow status. Its display name begins with four spaces, and its Description holds
        /// two newline characters before the added note. Any code that shows, compares or trims
        /// these strings gets the spaces and line breaks exactly as written here.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.NeverShow)]
        [MfrDisplayName("    OBDEREN2978 -- Rev 1.x Silicon")]
        [DatasheetRev("fc")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2978 is an Octal, PMBusTM compliant power-supply monitor, supervisor, sequencer, and controller\n\nNOTE: Rev 1.x silicon is not officially supported with this version of the GUI")]
        Obderen2978_Rev1_X = 1,

        /// <summary>
        /// MfrDisplayName comes before ReleaseStatus here, unlike its neighbours. Looking up an
        /// attribute by type does not depend on declaration order, so this member differs only in
        /// layout. Moving the attributes changes nothing at run time.
        /// </summary>
        [MfrDisplayName("OBDEREN2977")]
        [ReleaseStatus(eReleaseStatus.Public)]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2977 is an Octal, PMBusTM compliant power-supply monitor, supervisor, sequencer, and controller")]
        Obderen2977 = 2,

        /// <summary>
        /// Ltm2987 is in the Manager class, like values 0 to 2. Its Description says it contains
        /// two of the value-2 chips. That link exists only in the text: no attribute ties this
        /// member to Obderen2977, so code cannot follow it by reflection.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM2987")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The LTM2987 is an 16-channel micro module that contains 2x OBDEREN2977 Octal, PMBusTM compliant power-supply monitor, supervisor, sequencer, and controller chips inside")]
        Ltm2987 = 3,

        /// <summary>
        /// The Description here matches value 3 word for word apart from the leading part name.
        /// Text comparison alone cannot tell the two apart; the value and the MfrDisplayName do.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2980")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2980 is an 16-channel micro module that contains 2x OBDEREN2977 Octal, PMBusTM compliant power-supply monitor, supervisor, sequencer, and controller chips inside")]
        Obderen2980 = 4,

        /// <summary>
        /// The Description gives three chips where value 4 gives two. The chip count lives only in
        /// this prose, so code that needs a channel or chip count must get it somewhere other than
        /// these attributes.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2980-24")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2980-24 is an 16-channel micro module that contains 3x OBDEREN2977 Octal, PMBusTM compliant power-supply monitor, supervisor, sequencer, and controller chips inside")]
        Obderen2980_24 = 5,

        /// <summary>
        /// Value 6 is Public and Manager like its neighbours. Its Description states a chip count
        /// of two but, unlike values 3 and 4, does not name the chip.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2979")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2979 is an 16-channel micro module that contains 2x Octal, PMBusTM compliant power-supply monitor, supervisor, sequencer, and controller chips inside")]
        Obderen2979 = 6,

        /// <summary>
        /// Values 7 and 8 share status, class and rev string. Their Descriptions differ only in the
        /// part name and in the closing input-current-sense clause that value 8 adds.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2974")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2974 is a Quad, PMBus compliant power-supply monitor, supervisor, sequencer, and margin controller")]
        Obderen2974 = 7,

        /// <summary>
        /// Only the part name and the trailing clause separate this member's text from value 7.
        /// Treat the value or the display name as the key, never the Description.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2975")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2975 is a Quad, PMBus compliant power-supply monitor, supervisor, sequencer, and margin controller with input current sense")]
        Obderen2975 = 8,

        /// <summary>
        /// Ltm4673 at value 9 is the one PSMPowerModule inside the Manager run from 0 to 14.
        /// Grouping by value range therefore does not give grouping by class; filtering on
        /// DeviceClass does.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4673")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4673 is a Quad micromodule with a PMBus compliant serial interface and input current sense")]
        Ltm4673 = 9,

        /// <summary>
        /// Manager class resumes at value 10 after the module at 9. Its Description carries the
        /// same input-current-sense clause as value 8, with "Dual" in place of "Quad".
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2972")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2972 is a Dual, PMBus compliant power-supply monitor, supervisor, sequencer, and margin controller with input current sense")]
        Obderen2972 = 10,

        /// <summary>
        /// Values 11 to 14 form a family whose Descriptions differ only in the part-name suffix,
        /// and whose other attributes match apart from the display name. Within this group only the
        /// value or MfrDisplayName identifies a member.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2971")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2971 is a high voltage Dual, PMBus compliant power-supply monitor, supervisor, sequencer, and margin controller with input current sense")]
        Obderen2971 = 11,

        /// <summary>
        /// The suffix -1 variant, value 12. Status, class and rev string are the same as value 11.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2971-1")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2971-1 is a high voltage Dual, PMBus compliant power-supply monitor, supervisor, sequencer, and margin controller with input current sense")]
        Obderen2971_1 = 12,

        /// <summary>
        /// The suffix -2 variant, value 13. It matches values 11 and 12 in every attribute except
        /// the names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2971-2")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2971-2 is a high voltage Dual, PMBus compliant power-supply monitor, supervisor, sequencer, and margin controller with input current sense")]
        Obderen2971_2 = 13,

        /// <summary>
        /// The suffix -3 variant, value 14, and the last Manager entry. From value 15 on, no member
        /// in this enum uses DeviceClass.Manager.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2971-3")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Manager)]
        [Description("The OBDEREN2971-3 is a high voltage Dual, PMBus compliant power-supply monitor, supervisor, sequencer, and margin controller with input current sense")]
        Obderen2971_3 = 14,

        /// <summary>
        /// Values 15 to 17 are the only members given DeviceClass.SupervisorSequencer. All three
        /// are Public with rev string "f".
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2933")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.SupervisorSequencer)]
        [Description("The OBDEREN2933 is an EEPROM configurable voltage supervisor with I2C interface which can simultaneously monitor up to six voltage inputs and one watchdog input, for power supply monitoring applications. ")]
        Obderen2933 = 15,

        /// <summary>
        /// Value 16's Description names no bus, while 15 and 17 name I2C. The bus type is stated
        /// only in prose and is not held by any attribute.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2936")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.SupervisorSequencer)]
        [Description("The OBDEREN2936 is an EEPROM configurable voltage supervisor which can simultaneously monitor up to six voltage inputs, featuring programmable over/under-voltage thresholds in various ranges and increments.")]
        Obderen2936 = 16,

        /// <summary>
        /// Value 17 closes the SupervisorSequencer run. The Controller class starts at the next
        /// value.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2937")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.SupervisorSequencer)]
        [Description("The OBDEREN2937 is an EEPROM configurable and cascadable voltage supervisor/sequencer with an I2C interface that sequences and simultaneously monitors up to six voltage inputs per device.")]
        Obderen2937 = 17,

        /// <summary>
        /// Besides values 0 and 1, this is the only member whose DatasheetRev is not "f"; here it
        /// is "fa". The display name joins two names with a slash, so one enum value stands for
        /// both part names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("FENVANIX/FENVANIX-1")]
        [DatasheetRev("fa")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The FENVANIX is a dual-phase or dual-channel synchronous step-down current mode controller with a PMBus compliant serial interface. The controller uses a constant-frequency, current-mode architecture for excellent transient response. ")]
        Fenvanix_Rev2_0 = 18,

        /// <summary>
        /// This member shares its Description with Obderen3882 = 20. Only the display name, the
        /// DevTeam status and the value tell the two apart.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("OBDEREN3882 Prerelease Si (Rev 2)")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3882 is a dual-phase or dual-channel synchronous step-down voltage mode controller with a PMBus compliant serial interface. The controller uses a constant frequency, leading-edge modulation, voltage mode architecture for excellent transient response and output regulation.")]
        Obderen3882Pre = 19,

        /// <summary>
        /// Value 20 is Public while value 19 is DevTeam. Their DeviceClass and DatasheetRev match,
        /// so ReleaseStatus is the only attribute, other than the display name, that separates the
        /// pair.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3882")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3882 is a dual-phase or dual-channel synchronous step-down voltage mode controller with a PMBus compliant serial interface. The controller uses a constant frequency, leading-edge modulation, voltage mode architecture for excellent transient response and output regulation.")]
        Obderen3882 = 20,

        /// <summary>
        /// The -1 variant at value 21 repeats value 20's Description apart from the part name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3882-1")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3882-1 is a dual-phase or dual-channel synchronous step-down voltage mode controller with a PMBus compliant serial interface. The controller uses a constant frequency, leading-edge modulation, voltage mode architecture for excellent transient response and output regulation.")]
        Obderen3882_1 = 21,

        /// <summary>
        /// The -2 variant at value 22 follows the same pattern; values 19 to 22 all share the
        /// leading-edge voltage-mode wording.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3882-2")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3882-2 is a dual-phase or dual-channel synchronous step-down voltage mode controller with a PMBus compliant serial interface. The controller uses a constant frequency, leading-edge modulation, voltage mode architecture for excellent transient response and output regulation.")]
        Obderen3882_2 = 22,

        /// <summary>
        /// Value 23 keeps the voltage-mode wording of values 19 to 22 but describes quad-output
        /// polyphase operation. It is the last Controller before the module run begins.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN7883")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN7883 is a dual-phase or quad output polyphase synchronous step-down voltage mode controller with a PMBus compliant serial interface. The controller uses a constant frequency, leading-edge modulation, voltage mode architecture for excellent transient response and output regulation.")]
        Obderen7883 = 23,

        /// <summary>
        /// Values 24 to 38 are all PSMPowerModule. Value 24's Description reuses value 18's
        /// current-mode wording, with "micromodule" in place of "current mode controller".
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4675")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4675 is a dual-phase or dual-channel synchronous step-down micromodule with a PMBus compliant serial interface. The controller uses a constant-frequency, current-mode architecture for excellent transient response. ")]
        Ltm4675 = 24,

        /// <summary>
        /// Values 25 and 26 differ in every attribute only by the trailing "B" in their names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4686")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4686 is a dual-phase or dual-channel synchronous step-down micromodule with a PMBus compliant serial interface. The controller uses a constant-frequency, current-mode architecture for excellent transient response. ")]
        Ltm4686 = 25,

        /// <summary>
        /// The B variant at value 26 is Public like value 25. Its Description repeats value 25's
        /// apart from the name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4686B")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4686B is a dual-phase or dual-channel synchronous step-down micromodule with a PMBus compliant serial interface. The controller uses a constant-frequency, current-mode architecture for excellent transient response. ")]
        Ltm4686B = 26,

        /// <summary>
        /// Ltm4685 at value 27 is DevTeam between two Public neighbours. Status is set member by
        /// member, so a status filter can drop this entry while keeping 26 and 28.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("LTM4685")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4685 is a dual-phase or dual-channel synchronous step-down micromodule with a PMBus compliant serial interface. The controller uses a constant-frequency, current-mode architecture for excellent transient response. ")]
        Ltm4685 = 27,        

        /// <summary>
        /// Values 28 to 30 share the micromodule Description used from value 24 onward, differing
        /// only in part name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4676")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4676 is a dual-phase or dual-channel synchronous step-down micromodule with a PMBus compliant serial interface. The controller uses a constant-frequency, current-mode architecture for excellent transient response. ")]
        Ltm4676 = 28,

        /// <summary>
        /// The A variant at value 29 matches value 28 except for the names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4676A")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4676A is a dual-phase or dual-channel synchronous step-down micromodule with a PMBus compliant serial interface. The controller uses a constant-frequency, current-mode architecture for excellent transient response. ")]
        Ltm4676A = 29,

        /// <summary>
        /// Value 30 is the last member that uses the wording shared from value 24.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4677")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4677 is a dual-phase or dual-channel synchronous step-down micromodule with a PMBus compliant serial interface. The controller uses a constant-frequency, current-mode architecture for excellent transient response. ")]
        Ltm4677 = 30,

        /// <summary>
        /// Values 31, 32 and 36 to 38 share this DCR-sensing Description word for word apart from
        /// the part name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4678")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4678 is a Dual Output PolyPhase Step-Down micromodule with Sub-Milliohm DCR Sensing and Digital Power System Management. ")]
        Ltm4678 = 31,

        /// <summary>
        /// The A variant at value 32 is InternalUse while value 31 is Public. A suffix variant can
        /// therefore carry a different status from its base part.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LTM4678A")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4678A is a Dual Output PolyPhase Step-Down micromodule with Sub-Milliohm DCR Sensing and Digital Power System Management. ")]
        Ltm4678A = 32,

        /// <summary>
        /// Value 33 is Public with its own Description that gives phase counts and current ratings.
        /// Values 34 and 35 reuse that sentence pattern with lower-Vout wording.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4681")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4681 is a Quad 30A or Single 120A PolyPhase Step-Down micromodule with Sub-Milliohm DCR Sensing and Digital Power System Management. ")]
        Ltm4681 = 33,

        /// <summary>
        /// Values 34 and 35 have identical Descriptions apart from the name, but different
        /// statuses: InternalUse here, SamplePublic next.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LTM4682")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4682 is a Low Vout Quad 31.25A or Single 125A uModule Regulator with Digital Power System Management. ")]
        Ltm4682 = 34,

        /// <summary>
        /// Ltm4683 at value 35 is the one member in this enum with eReleaseStatus.SamplePublic. Any
        /// handling written for that status affects only this entry.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.SamplePublic)]
        [MfrDisplayName("LTM4683")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4683 is a Low Vout Quad 31.25A or Single 125A uModule Regulator with Digital Power System Management. ")]
        Ltm4683 = 35,

        /// <summary>
        /// Value 36 repeats value 31's Description with its own part name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4680")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4680 is a Dual Output PolyPhase Step-Down micromodule with Sub-Milliohm DCR Sensing and Digital Power System Management. ")]
        Ltm4680 = 36,

        /// <summary>
        /// Value 37 repeats the same DCR-sensing text.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4664")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4664 is a Dual Output PolyPhase Step-Down micromodule with Sub-Milliohm DCR Sensing and Digital Power System Management. ")]
        Ltm4664 = 37,

        /// <summary>
        /// Value 38 is the last PSMPowerModule before the class run breaks at 39.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTM4700")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4700 is a Dual Output PolyPhase Step-Down micromodule with Sub-Milliohm DCR Sensing and Digital Power System Management. ")]
        Ltm4700 = 38,

        /// <summary>
        /// Value 39 carries a _Rev2_0 suffix in its identifier, like value 0, but has no Rev1
        /// companion in this enum. Its display name has no revision text.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3883")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3883 is a single-channel synchronous step-down controller with a PMBus compliant serial interface. The controller uses a constant-frequency, current-mode architecture for excellent transient response. ")]
        Obderen3883_Rev2_0 = 39,

        /// <summary>
        /// Value 40 is a Monitor. The other Monitor members are 41, 109 and 114, so members of one
        /// class are spread across distant values.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2970")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monitor)]
        [Description("The OBDEREN2970 is a dual power supply monitor and margining controller with an SMBus compatible I2C bus interface")]
        Obderen2970 = 40,

        /// <summary>
        /// Value 41 is InternalUse and has class Monitor.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LTM4708")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monitor)]
        [Description("The LTM4708 is a 18VIN, Dual 8A or Single 16A Silent Switcher uModule Regulator with Digital Power System Management")]
        Ltm4708 = 41,

        /// <summary>
        /// Value 42 is NeverShow with class Other. It has no DatasheetRev, so a reflection lookup
        /// for that attribute type here finds nothing, and the reading code must cope with a
        /// missing attribute.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.NeverShow)]
        [MfrDisplayName("OBDEREN3885 (CyberShuttle Proto)")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The OBDEREN3885 Cyber-Shuttle test chip GUI for lab-use by Jordan and Casey")]
        Obderen3885CyberShuttle = 42,

        /// <summary>
        /// Value 43 starts the Monolithic entries. They continue at 44 to 46, at 52 and at 115 to
        /// 123.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3815")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The OBDEREN3815 is a 4MHz, 6A Monolithic Synchronous DC/DC Step-Down Converter with PMBus Compliant Interface.")]
        Obderen3815 = 43,

        /// <summary>
        /// Value 44 is InternalUse, while its -1 variant at 45 is Public. The Descriptions differ
        /// in their current rating.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("OBDEREN7131")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The OBDEREN7131 is a 20A Monolithic Synchronous DC/DC Step-Down Converter with PMBus Compliant Interface.")]
        Obderen7131 = 44,

        /// <summary>
        /// The -1 variant is Public and is rated higher in its Description than value 44.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN7131-1")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The OBDEREN7131-1 is a 25A Monolithic Synchronous DC/DC Step-Down Converter with PMBus Compliant Interface.")]
        Obderen7131_1 = 45,

        /// <summary>
        /// Value 46 is DevTeam and Monolithic. Its display-name prefix matches the module members,
        /// but its class does not, so class cannot be read from the name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("LTM4698")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The LTM4698 is a 20V VIN 15A Monolithic Synchronous DC/DC Step-Down uModule Regulator with PMBus Compliant Interface.")]
        Ltm4698 = 46,

        /// <summary>
        /// Value 47 is a Public Controller whose Description describes a boost rather than a
        /// step-down device.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN7841")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN7841 is a Polyphase Synchronous Boost Controller with PMBus Compliant Interface.")]
        Obderen7841 = 47,

        /// <summary>
        /// Value 48 is Public with class Other.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN7106")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The OBDEREN97106 is a 7-bit Current DAC with a PMBus Compliant Interface, intended for adjustment of Power Controllers.")]
        Obderen7106 = 48,

        /// <summary>
        /// Value 49 is InternalUse with class Other.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LTM4710")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTM4710 is a Low VIN Quad 8A Silent Switcher uModule Regulator with I2C Interface.")]
        Ltm4710 = 49,


        /// <summary>
        /// Values 50 and 51 are the only members with DeviceClass.ADC, and both are Public.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2499")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.ADC)]
        [Description("The OBDEREN2499 is a 24-bit 8/16ch delta-sigma ADC with easy drive input current cancellation and I2C interface.")]
        Obderen2499 = 50,

        /// <summary>
        /// Value 51 differs from value 50 only in the bit depth given in its Description and in its
        /// names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN2497")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.ADC)]
        [Description("The OBDEREN2497 is a 16-bit 8/16ch delta-sigma ADC with easy drive input current cancellation and I2C interface.")]
        Obderen2497 = 51,


        /// <summary>
        /// Value 52 is InternalUse and Monolithic. It is the last member before XmlDefinedDevice at
        /// 53.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LT8665S")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The LT8665S is a Dual 16V, 20A/20A Buck with Telemetry")]
        Lt8665S = 52,

        /// <summary>
        /// Like Obderen3885CyberShuttle, this member carries no DatasheetRev, and NeverShow keeps
        /// it out of the shown lists.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.NeverShow)]
        [MfrDisplayName("XML Defined Device")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("Xml Defined Device")]
        XmlDefinedDevice = 53,


        /// <summary>
        /// Value 54 is NeverShow like values 42 and 53, but unlike them it carries a DatasheetRev.
        /// Its Description equals its display name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.NeverShow)]
        [MfrDisplayName("UberLinTMon")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("UberLinTMon")]
        UberLinTMon = 54,

        /// <summary>
        /// Value 55 shares its Description with value 57 apart from the part name. Both are Public
        /// Controllers.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3884")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3884 is a Dual Output PolyPhase Step-Down Controller with Sub-Milliohm DCR Sensing and Digital Power System Management")]
        Obderen3884 = 55,

        /// <summary>
        /// Value 56 is a DevTeam PSMPowerModule with its own Description.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("LTM4699")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4699 is a complete 180W IBV ( Intermediate Bus Converter ) using a switching mode hybrid-topology step-down DC/DC front end with dual 60A PMbus outputs in a uModule")]
        Ltm4699 = 56,

        /// <summary>
        /// Value 57 repeats value 55's Description with its own part name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN7132")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN7132 is a Dual Output PolyPhase Step-Down Controller with Sub-Milliohm DCR Sensing and Digital Power System Management")]
        Obderen7132 = 57,

        /// <summary>
        /// Values 58 and 59 share this Description apart from the part name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3886")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3886 is a dual PolyPhase DC/DC synchronous step-down switching regulator controller with I2C-based PMBus compliant serial interface")]
        Obderen3886 = 58,

        /// <summary>
        /// The -1 variant at value 59 matches value 58 in status, class and rev string.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3886-1")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3886-1 is a dual PolyPhase DC/DC synchronous step-down switching regulator controller with I2C-based PMBus compliant serial interface")]
        Obderen3886_1 = 59,

        /// <summary>
        /// Value 60 has the same Description as values 58 and 59 but is a DevTeam PSMPowerModule.
        /// Class and status cannot be inferred from Description text.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("LTM4766")]
        [DatasheetRev("f")]        
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4766 is a dual PolyPhase DC/DC synchronous step-down switching regulator controller with I2C-based PMBus compliant serial interface")]
        Ltm4766 = 60,


        /// <summary>
        /// Values 61 to 63 form one family that differs in suffix and status.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3888")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3888 is n octal PolyPhase DC/DC synchronous step-down switching regulator controller with I2C-based PMBus compliant serial interface")]
        Obderen3888 = 61,

        /// <summary>
        /// The -1 variant at value 62 is Public like value 61.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3888-1")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3888_1 is n octal PolyPhase DC/DC synchronous step-down switching regulator controller with I2C-based PMBus compliant serial interface")]
        Obderen3888_1 = 62,

        /// <summary>
        /// The -9 variant at value 63 is DevTeam while 61 and 62 are Public, so status filters
        /// split this family.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("OBDEREN3888-9")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3888-9 is n octal PolyPhase DC/DC synchronous step-down switching regulator controller with I2C-based PMBus compliant serial interface")]
        Obderen3888_9 = 63,

        /// <summary>
        /// Value 64 uses the dual PolyPhase wording of value 58 with its own name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3889")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3889 is a dual PolyPhase DC/DC synchronous step-down switching regulator controller with I2C-based PMBus compliant serial interface")]
        Obderen3889 = 64,

        /// <summary>
        /// Value 65 uses the same structure as value 64 but describes step-up conversion.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN7880")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN7880 is a dual PolyPhase DC/DC synchronous step-up switching regulator controller with I2C-based PMBus compliant serial interface")]
        Obderen7880 = 65,

        /// <summary>
        /// Value 66 is a DevTeam Controller. Its identifier and display name do not follow the
        /// prefix pattern of its neighbours.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("Dravelio")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The Dravelio is a dual output, 12-phase PWM controller with fully flexible phase configuration of up to 12 phases per output and an Intel SVID interface ideal for powering Intel VR14 CPUs")]
        Dravelio = 66,

        /// <summary>
        /// Value 67 is an InternalUse Controller and, like value 47, is described as a boost
        /// controller.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("OBDEREN7842")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN7842 is a Polyphase Synchronous Boost Controller with I2C-based PMBus compliant serial interface that drives two N-channel power MOSFET stages.")]
        Obderen7842 = 67,

        /// <summary>
        /// Value 68 repeats value 18's current-mode Description with its own part name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN3887")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The OBDEREN3887 is a dual-phase or dual-channel synchronous step-down current mode controller with a PMBus compliant serial interface. The controller uses a constant-frequency, current-mode architecture for excellent transient response. ")]
        Obderen3887 = 68,

        /// <summary>
        /// Value 69 is the one member with DeviceClass.DAC.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("OBDEREN2637")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.DAC)]
        [Description("The OBDEREN2637 is an 8-bit 12-channel DAC")]
        Obderen2637 = 69,

        /// <summary>
        /// HotSwap members start here. Values 70 and 71 share a Description apart from the name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4282")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The OBDEREN4282 is a Hot Swap Controllers with I2C Compatible Monitoring")]
        Obderen4282 = 70,

        /// <summary>
        /// Value 71 is Public and HotSwap, matching value 70.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4281")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The OBDEREN4281 is a Hot Swap Controllers with I2C Compatible Monitoring")]
        Obderen4281 = 71,

        /// <summary>
        /// Values 72 and 73 share the negative-voltage Description apart from the name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4284")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The OBDEREN4284 is High Power Negative Voltage Hot Swap Controller with Power Monitor and EEPROM")]
        Obderen4284 = 72,

        /// <summary>
        /// Value 73 matches value 72 in all attributes except the names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4283")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The OBDEREN4283 is High Power Negative Voltage Hot Swap Controller with Power Monitor and EEPROM")]
        Obderen4283 = 73,

        /// <summary>
        /// Values 74 and 75 share a Description apart from the name, and both are InternalUse with
        /// class Other.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("OBDEREN3337")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The OBDEREN3337 is a Coulomb Counter")]
        Obderen3337 = 74,

        /// <summary>
        /// Value 75 matches value 74's status and class.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LTM4719")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTM4719 is a Coulomb Counter")]
        Ltm4719 = 75,

        /// <summary>
        /// Values 76 and 77 share a Description, but 76 is InternalUse and 77 is Public.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("OBDEREN4287")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The OBDEREN4287 is a High Power Positive Hot Swap Controller with Power Monitor")]
        Obderen4287 = 76,

        /// <summary>
        /// Value 77 is the Public member of this pair.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4286")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The OBDEREN4286 is a High Power Positive Hot Swap Controller with Power Monitor")]
        Obderen4286 = 77,

        /// <summary>
        /// This identifier uses an all-capital "LT" prefix where similar members use "Lt".
        /// Enum.Parse is case-sensitive by default, so a parse of "Lt4201" does not find this
        /// member.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LT4201")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The LT4201 is a High Voltage Integrated Hot Swap Controller with PMBus")]
        LT4201 = 78,

        /// <summary>
        /// Value 79 is the one member with DeviceClass.LDO.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LT3074")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.LDO)]
        [Description("The LT3074 is a 5V, 3A ultralow noise, high PSRR LDO with PMBus")]
        Lt3074 = 79,

        /// <summary>
        /// Value 80 is InternalUse with class Other.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LTM3360A")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTM3360A is a High Density Buck Regulator for massively parallel kA output operation")]
        Ltm3360A = 80,

        /// <summary>
        /// Values 81 and 82 are InternalUse Controllers whose Descriptions differ in content, not
        /// only in name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("MAX20860A")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The MAX20860A is a Dual-Phase Scalable Integrated Step-Down Regulator with PMBus and AVSBus")]
        Max20860A = 81,


        /// <summary>
        /// Value 82's Description describes dual-output switching rather than the dual-phase
        /// wording of value 81.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("MAX20860B")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Controller)]
        [Description("The MAX20860B is a fully integrated, highly efficient, dual-output step-down DC-DC switching regulator with PMBus interface")]
        Max20860B = 82,

        /// <summary>
        /// Values 83 to 85 share a Description apart from the name, and all three are InternalUse
        /// HotSwap.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("MAX16550")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The MAX16550 is a protection IC with an integrated low-resistance MOSFET and lossless current-sense circuitry with PMBus interface")]
        Max16550 = 83,

        /// <summary>
        /// Value 84 matches value 83 in every attribute except the names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("MAX16551")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The MAX16551 is a protection IC with an integrated low-resistance MOSFET and lossless current-sense circuitry with PMBus interface")]
        Max16551 = 84,

        /// <summary>
        /// Value 85 completes this three-member group.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("MAX16545")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The MAX16545 is a protection IC with an integrated low-resistance MOSFET and lossless current-sense circuitry with PMBus interface")]
        Max16545 = 85,

        /// <summary>
        /// Values 86 and 87 are the only members with DeviceClass.Protection.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("MAX17616")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Protection)]
        [Description("The MAX17616 is a Current-Limiter with OV/Surge, UV, Reverse Polarity, Loss of Ground Protection with PMBus")]
        Max17616 = 86,

        /// <summary>
        /// The A variant at value 87 matches value 86 except for the names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("MAX17616A")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Protection)]
        [Description("The MAX17616A is a Current-Limiter with OV/Surge, UV, Reverse Polarity, Loss of Ground Protection with PMBus")]
        Max17616A = 87,

        /// <summary>
        /// Values 88 to 93 share one Description pattern and are all HotSwap. Their statuses vary
        /// between Public and InternalUse.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("ADM1272")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The ADM1272 is a High Voltage Positive Hot Swap Controller and Digital Power Monitor with PMBus")]
        Adm1272 = 88,

        /// <summary>
        /// Value 89 is InternalUse while its neighbours 88 and 90 are Public.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("ADM1273")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The ADM1273 is a High Voltage Positive Hot Swap Controller and Digital Power Monitor with PMBus")]
        Adm1273 = 89,

        /// <summary>
        /// DatasheetRev and DeviceClass come before MfrDisplayName here. Attribute order on a field
        /// makes no difference to lookup by type.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [MfrDisplayName("ADM1275")]
        [Description("The ADM1275 is a High Voltage Positive Hot Swap Controller and Digital Power Monitor with PMBus")]
        Adm1275 = 90,

        /// <summary>
        /// Value 91 is Public and HotSwap, like value 90.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("ADM1276")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The ADM1276 is a High Voltage Positive Hot Swap Controller and Digital Power Monitor with PMBus")]
        Adm1276 = 91,

        /// <summary>
        /// Value 92 is Public and HotSwap.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("ADM1278")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The ADM1278 is a High Voltage Positive Hot Swap Controller and Digital Power Monitor with PMBus")]
        Adm1278 = 92,

        /// <summary>
        /// Value 93 is InternalUse and the last member of the group that starts at 88.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("ADM1281")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The ADM1281 is a High Voltage Positive Hot Swap Controller and Digital Power Monitor with PMBus")]
        Adm1281 = 93,

        /// <summary>
        /// Values 94 to 104 all have class Other. Their Descriptions come in two forms: a
        /// secondary-side controller text and a step-down module text with differing ratings.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("LTP8800")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTP8800 is a feature-rich digital secondary side controller with PMBus that targets ac-to-dc and isolated dc-to-dc secondary side applications.")]
        Ltp8800 = 94,

        /// <summary>
        /// Value 95 is Public and uses the module form, with its own current and Vout figures.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTP8800-1A")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTP8800-1A is a 54VIN 150A Step-Down uModule Regulator with Digital Power System Management Optimized for 0.8VOUT.")]
        Ltp8800_1A = 95,

        /// <summary>
        /// Value 96 is Public and uses the module form, with figures that differ from value 95.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTP8800-2")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTP8800-2 is a 54VIN 135A Step-Down uModule Regulator with Digital Power System Management Optimized for 0.75VOUT.")]
        Ltp8800_2 = 96,

        /// <summary>
        /// Value 97 is DevTeam and reuses value 94's controller text.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("LTP8800-3")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTP8800-3 is a feature-rich digital secondary side controller with PMBus that targets ac-to-dc and isolated dc-to-dc secondary side applications.")]
        Ltp8800_3 = 97,

        /// <summary>
        /// Value 98 is InternalUse and uses the module form.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LTP8800-4A")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTP8800-4A is a 54VIN 200A Step-Down uModule Regulator with Digital Power System Management Optimized for 0.8VOUT.")]
        Ltp8800_4A = 98,

        /// <summary>
        /// Value 99 is DevTeam and uses the controller text.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("LTP8801")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTP8801 is a feature-rich digital secondary side controller with PMBus that targets ac-to-dc and isolated dc-to-dc secondary side applications.")]
        Ltp8801 = 99,

        /// <summary>
        /// Value 100 is DevTeam and uses the controller text.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("LTP8802")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTP8802 is a feature-rich digital secondary side controller with PMBus that targets ac-to-dc and isolated dc-to-dc secondary side applications.")]
        Ltp8802 = 100,

        /// <summary>
        /// Value 101 is DevTeam and uses the controller text.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("LTP8802A")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTP8802A is a feature-rich digital secondary side controller with PMBus that targets ac-to-dc and isolated dc-to-dc secondary side applications.")]
        Ltp8802A = 101,

        /// <summary>
        /// Value 102 is InternalUse and uses the module form.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LTP8802A-1B")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTP8802A-1B is a 54VIN 140A Step-Down uModule Regulator with Digital Power System Management Optimized for 3.3VOUT.")]
        Ltp8802A_1B = 102,

        /// <summary>
        /// Value 103 is DevTeam and uses the controller text.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("LTP8803")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTP8803 is a feature-rich digital secondary side controller with PMBus that targets ac-to-dc and isolated dc-to-dc secondary side applications.")]
        Ltp8803 = 103,

        /// <summary>
        /// Value 104 is Public and uses the module form. It is the last member of the group that
        /// starts at 94.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LTP8803-1A")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("The LTP8803-1A is a 54VIN 160A Step-Down uModule Regulator with Digital Power System Management Optimized for 1.2VOUT.")]
        Ltp8803_1A = 104,

        /// <summary>
        /// Values 105 to 108 are all Public HotSwap members.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4215")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The OBDEREN4215 is a Hot Swap Controller with I2C Compatible Monitoring")]
        Obderen4215 = 105,

        /// <summary>
        /// Value 106's Description adds a positive, high-voltage qualifier that value 105's lacks.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4260")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The OBDEREN4260 is a positive, high-voltage Hot Swap Controller with I2C Compatible Monitoring")]
        Obderen4260 = 106,

        /// <summary>
        /// Value 107 matches value 105's Description apart from the name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4280")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The OBDEREN4280 is a Hot Swap Controller with I2C Compatible Monitoring")]
        Obderen4280 = 107,

        /// <summary>
        /// The Description at value 108 names two parts, so one enum value covers both of them.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4261")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.HotSwap)]
        [Description("The OBDEREN4261 and OBDEREN4261-2 are Negative Voltage Hot Swap Controllers with ADC and I2C Monitoring")]
        Obderen4261 = 108,

        /// <summary>
        /// Value 109 is a Public Monitor.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4151")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monitor)]
        [Description("The OBDEREN4151 is a high side power monitor that operates over a wide voltage range of 7V to 80V")]
        Obderen4151 = 109,

        /// <summary>
        /// Values 110 to 113 are all BusMux. Their channel count appears only in each Description.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4305")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.BusMux)]
        [Description("The OBDEREN4305 is an 2 channel bus mux")]
        Obderen4305 = 110,

        /// <summary>
        /// Value 111 is Public and BusMux.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("OBDEREN4306")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.BusMux)]
        [Description("The OBDEREN4306 is an 4 channel bus mux")]
        Obderen4306 = 111,

        /// <summary>
        /// Values 112 and 113 are the only members with eReleaseStatus.Premium.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Premium)]
        [MfrDisplayName("TCA9545")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.BusMux)]
        [Description("The TCA9545 is an 4 channel bus mux")]
        TCA9545 = 112,

        /// <summary>
        /// Value 113 is the second of the two Premium BusMux members.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Premium)]
        [MfrDisplayName("TCA9548")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.BusMux)]
        [Description("The TCA9548 is an 8 channel bus mux")]
        TCA9548 = 113,

        /// <summary>
        /// Value 114 is a DevTeam Monitor.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.DevTeam)]
        [MfrDisplayName("OBDEREN9899")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monitor)]
        [Description("The OBDEREN9899 is a Power Supply Ripple Monitor with I2C Compatible Interface")]
        Obderen9899 = 114,

        /// <summary>
        /// Values 115 to 123 are all Monolithic. Their current and voltage ratings appear only in
        /// Description text.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.Public)]
        [MfrDisplayName("LT7182S")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The LT7182S is a dual-output monolithic PolyPhase DC/DC synchronous step-down regulator capable of providing up to 6A of continuous output current per channel with input supply voltages as high as 20V.")]
        Lt7182S = 115,

        /// <summary>
        /// Value 116 is InternalUse and shares its Description with value 117 apart from the name.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LT7184S")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The LT7184S is a dual-output monolithic PolyPhase DC/DC synchronous step-down regulator capable of providing up to 9A of continuous output current per channel with input supply voltages as high as 16V.")]
        Lt7184S = 116,

        /// <summary>
        /// Value 117 is Monolithic here even though its display-name prefix matches the
        /// PSMPowerModule members.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LTM4714")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The LTM4714 is a dual-output monolithic PolyPhase DC/DC synchronous step-down regulator capable of providing up to 9A of continuous output current per channel with input supply voltages as high as 16V.")]
        Ltm4714 = 117,

        /// <summary>
        /// Values 118 to 123 share one Description apart from the part name, and all are
        /// InternalUse.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LT7171")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The LT7171 is a single-output monolithic PolyPhase DC/DC synchronous step-down regulator capable of providing up to 20A of continuous output current.")]
        Lt7171 = 118,

        /// <summary>
        /// Value 119 matches value 118 except for the names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LT7171-1")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The LT7171-1 is a single-output monolithic PolyPhase DC/DC synchronous step-down regulator capable of providing up to 20A of continuous output current.")]
        Lt7171_1 = 119,

        /// <summary>
        /// Value 120 matches value 118 except for the names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LT7173")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The LT7173 is a single-output monolithic PolyPhase DC/DC synchronous step-down regulator capable of providing up to 20A of continuous output current.")]
        Lt7173 = 120,

        /// <summary>
        /// Value 121 matches value 118 except for the names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LT7170")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The LT7170 is a single-output monolithic PolyPhase DC/DC synchronous step-down regulator capable of providing up to 20A of continuous output current.")]
        Lt7170 = 121,

        /// <summary>
        /// Value 122 matches value 118 except for the names.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LT7170-1")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The LT7170-1 is a single-output monolithic PolyPhase DC/DC synchronous step-down regulator capable of providing up to 20A of continuous output current.")]
        Lt7170_1 = 122,

        /// <summary>
        /// Value 123 is the last Monolithic member.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LT7172")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Monolithic)]
        [Description("The LT7172 is a single-output monolithic PolyPhase DC/DC synchronous step-down regulator capable of providing up to 20A of continuous output current.")]
        Lt7172 = 123,

        /// <summary>
        /// Value 124 is an InternalUse PSMPowerModule whose Description reuses the controller
        /// wording of value 58.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("LTM4706")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.PSMPowerModule)]
        [Description("The LTM4706 is a dual PolyPhase DC/DC synchronous step-down switching regulator controller with I2C-based PMBus compliant serial interface")]
        Ltm4706 = 124,

        /// <summary>
        /// Value 125 is the highest in the enum, so code that sizes tables by the largest value
        /// must grow with any member added after it. It is InternalUse with class Other.
        /// </summary>
        [ReleaseStatus(eReleaseStatus.InternalUse)]
        [MfrDisplayName("Feeling Lucky")]
        [DatasheetRev("f")]
        [DeviceClass(eDeviceClass.Other)]
        [Description("This device type can be used for any device that fully implements the PMBus monitor profile")]
        GenericPMBusMonitorProfile = 125,
    }
}

/*
 * Holds fixed lists of switching-frequency choices for several PMBus device variants. Each list is
 * an enum whose integer values are frequency figures in kHz, and whose attributes tell the
 * SmartPropertyGrid how to present each choice. SortedProperty sets where a choice sits in the
 * grid's drop-down list, and PropertyValueDisplayedAs sets the text shown for it. List order and
 * labels therefore come from the attributes, not from member names or numeric values. Casting a
 * member to int gives its number; for example, (int)eFrequencySwitch7182.kHz1000 is 1000.
 */
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Nine choices from 400 to 4000 kHz, with sort keys 1 through 9 rising with the frequency, so
    /// the grid lists them in ascending order.
    /// </summary>
    public enum eFrequencySwitch7182
    {
        [SortedProperty(1), PropertyValueDisplayedAs("400k kHz")]
        kHz400 = 400,
        [SortedProperty(2), PropertyValueDisplayedAs("500 kHz")]
        kHz500 = 500,
        [SortedProperty(3), PropertyValueDisplayedAs("1000 kHz")]
        kHz1000 = 1000,
        [SortedProperty(4), PropertyValueDisplayedAs("1500 kHz")]
        kHz1500 = 1500,
        [SortedProperty(5), PropertyValueDisplayedAs("2000 kHz")]
        kHz2000 = 2000,
        [SortedProperty(6), PropertyValueDisplayedAs("2500 kHz")]
        kHz2500 = 2500,
        [SortedProperty(7), PropertyValueDisplayedAs("3000 kHz")]
        kHz3000 = 3000,
        [SortedProperty(8), PropertyValueDisplayedAs("3500 kHz")]
        kHz3500 = 3500,
        [SortedProperty(9), PropertyValueDisplayedAs("4000 kHz")]
        kHz4000 = 4000,
    }
    /// <summary>
    /// Zero means the part runs from an external clock instead of an internal frequency setting.
    /// Its sort key of 1 puts it at the top of the list, ahead of the fixed frequencies.
    /// </summary>
    public enum eFrequencySwitch3886
    {
        [SortedProperty(1), PropertyValueDisplayedAs("External Clock")]
        ExternalOscillator = 00,
        /// <summary>
        /// C# has no octal literals, so leading zeros here change nothing: 0100 is decimal 100 and
        /// 0425 is 425.
        /// </summary>
        [SortedProperty(2), PropertyValueDisplayedAs("100 kHz")]
        Khz100 = 0100,
        [SortedProperty(3), PropertyValueDisplayedAs("125 kHz")]
        Khz125 = 0125,
        [SortedProperty(4), PropertyValueDisplayedAs("150 kHz")]
        Khz150 = 0150,
        [SortedProperty(5), PropertyValueDisplayedAs("175 kHz")]
        Khz175 = 0175,
        [SortedProperty(6), PropertyValueDisplayedAs("200 kHz")]
        Khz200 = 0200,
        [SortedProperty(7), PropertyValueDisplayedAs("225 kHz")]
        Khz225 = 0225,
        [SortedProperty(8), PropertyValueDisplayedAs("250 kHz")]
        Khz250 = 0250,
        [SortedProperty(9), PropertyValueDisplayedAs("300 kHz")]
        Khz300 = 0300,
        [SortedProperty(10), PropertyValueDisplayedAs("350 kHz")]
        Khz350 = 0350,
        [SortedProperty(11), PropertyValueDisplayedAs("425 kHz")]
        Khz425 = 0425,
        [SortedProperty(12), PropertyValueDisplayedAs("500 kHz")]
        Khz500 = 0500,
        [SortedProperty(13), PropertyValueDisplayedAs("575 kHz")]
        Khz575 = 0575,
        [SortedProperty(14), PropertyValueDisplayedAs("650 kHz")]
        Khz650 = 0650,
        [SortedProperty(15), PropertyValueDisplayedAs("750 kHz")]
        Khz750 = 0750
    }
    /// <summary>
    /// Sort keys run from 2 to 9 and rise with the frequency, so the list reads from 250 up to 1000
    /// kHz.
    /// </summary>
    public enum eFrequencySwitch3888
    {
        [SortedProperty(2), PropertyValueDisplayedAs("250 kHz")]
        Khz250 = 250,
        [SortedProperty(3), PropertyValueDisplayedAs("350 kHz")]
        Khz350 = 350,
        [SortedProperty(4), PropertyValueDisplayedAs("425 kHz")]
        Khz425 = 425,
        [SortedProperty(5), PropertyValueDisplayedAs("500 kHz")]
        Khz500 = 500,
        [SortedProperty(6), PropertyValueDisplayedAs("575 kHz")]
        Khz575 = 575,
        [SortedProperty(7), PropertyValueDisplayedAs("650 kHz")]
        Khz650 = 650,
        [SortedProperty(8), PropertyValueDisplayedAs("750 kHz")]
        Khz750 = 750,
        [SortedProperty(9), PropertyValueDisplayedAs("1000 kHz")]
        Khz1000 = 1000
    }
    /// <summary>
    /// Sort keys 2 to 10 rise with the frequency, giving nine choices that run from 250 to 2040
    /// kHz.
    /// </summary>
    public enum eFrequencySwitchDravelio
    {
        [SortedProperty(2), PropertyValueDisplayedAs("250 kHz")]
        Khz250 = 250,
        [SortedProperty(3), PropertyValueDisplayedAs("500 kHz")]
        Khz500 = 500,
        [SortedProperty(4), PropertyValueDisplayedAs("750 kHz")]
        Khz750 = 750,
        [SortedProperty(5), PropertyValueDisplayedAs("1024 kHz")]
        Khz1024 = 1024,
        [SortedProperty(6), PropertyValueDisplayedAs("1125 kHz")]
        Khz1125 = 1126,
        [SortedProperty(7), PropertyValueDisplayedAs("1275 kHz")]
        Khz1275 = 1276,
        [SortedProperty(8), PropertyValueDisplayedAs("1550 kHz")]
        Khz1550 = 1550,
        [SortedProperty(9), PropertyValueDisplayedAs("1820 kHz")]
        Khz1820 = 1820,
        [SortedProperty(10), PropertyValueDisplayedAs("2040 kHz")]
        Khz2040 = 2040
    }
}

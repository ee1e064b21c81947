/*
 * Lists switching-frequency choices for a property grid, where each member's value is the
 * frequency in kHz and zero selects an external clock. The grid shows the PropertyValueDisplayedAs
 * text and orders the entries by their SortedProperty numbers.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    public enum eFrequencySwitch3889
    {
        [PropertyValueDisplayedAs("External Clock"), SortedProperty(1)]
        ExternalOscillator = 0,
        /// <summary>
        /// Hex literals still hold kHz: 0x55 is 85, 0x64 is 100, 0x7d is 125, 0x113 is 275 and
        /// 0x1a9 is 425.
        /// </summary>
        [SortedProperty(3), PropertyValueDisplayedAs("85 kHz")]
        Khz85 = 0x55,
        [SortedProperty(4), PropertyValueDisplayedAs("100 kHz")]
        Khz100 = 0x64,
        [PropertyValueDisplayedAs("125 kHz"), SortedProperty(5)]
        Khz125 = 0x7d,
        [PropertyValueDisplayedAs("150 kHz"), SortedProperty(6)]
        Khz150 = 150,
        [SortedProperty(7), PropertyValueDisplayedAs("200 kHz")]
        Khz200 = 200,
        [SortedProperty(8), PropertyValueDisplayedAs("250 kHz")]
        Khz250 = 250,
        [PropertyValueDisplayedAs("275 kHz"), SortedProperty(9)]
        Khz275 = 0x113,
        [SortedProperty(10), PropertyValueDisplayedAs("300 kHz")]
        Khz300 = 300,
        [SortedProperty(11), PropertyValueDisplayedAs("350 kHz")]
        Khz350 = 350,
        [PropertyValueDisplayedAs("425 kHz"), SortedProperty(12)]
        Khz425 = 0x1a9,
        [SortedProperty(13), PropertyValueDisplayedAs("500 kHz")]
        Khz500 = 500
    }
}

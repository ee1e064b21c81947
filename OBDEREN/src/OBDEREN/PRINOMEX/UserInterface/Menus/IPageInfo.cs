/*
 * Enumerations naming signal nets. The first lists per-channel sense, enable and DAC nets, and the
 * second lists chip-wide supply, fault, bus, address-select, reference and ground nets.
 */
using OBDEREN.PRINOMEX.Domain.ProjectConfigState;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
    public enum eChanneNet
    {
        VSENSEM,
        VSENSEP,
        VOUT_EN,
        VDACP,
        VDACM
    }

    /// <summary>
    /// Members take implicit values from zero in declared order, so inserting one renumbers every
    /// later member and any stored integers.
    /// </summary>
    public enum eChipNet
    {
        VIN_EN,
        VIN_SNS,
        VPWR,
        VDD33,
        VDD25,
        WP,
        SHARE_CLK,
        WDI_RESETB,
        PWRGD,
        FAULTB00,
        FAULTB01,
        FAULTB10,
        FAULTB11,
        SDA,
        SCL,
        ALERTB,
        CONTROL0,
        CONTROL1,
        ASEL0,
        ASEL1,
        REFP,
        REFM,
        GND
    }
}

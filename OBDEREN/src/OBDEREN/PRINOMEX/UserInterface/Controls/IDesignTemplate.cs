using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// A design the design wizard fills in: its chips, its rails and the settings shared by all
    /// chips.
    /// </summary>
    public interface IDesignTemplate
    {
        List<ChipConfig> ChipConfigs { get; }
        List<RailConfig> RailConfigs { get; }
        int NumChips { get; }
        int NumRails { get; }
        float VIN_OV_FAULT_LIMIT { get; set; }
        float VIN_UV_WARN_LIMIT { get; set; }
        float VIN_ON { get; set; }
        float VIN_OFF { get; set; }
        eFrequencySwitch3880_2_0 FrequencySwitch { get; set; }
        eFrequencySwitch7182 FrequencySwitch7182 { get; set; }
        /// <summary>
        /// Index in ChipConfigs of the chip whose switching frequency is set.
        /// </summary>
        int FrequencyMasterChip { get; }
        bool AllChipsAreLT718x();
    }
}

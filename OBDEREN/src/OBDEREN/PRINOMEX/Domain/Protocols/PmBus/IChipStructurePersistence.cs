/*
 * Declares the chip data held for persistence: identity (ChipId, MfrType, ChipInfo, Address), page
 * structures, customer text, module indexes, a test-bench flag and the sense-resistor, GPIO and
 * Item0 to Item3 scale, offset and unit values also found on IChip.
 */
using Linear.Common.Interfaces;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IChipStructurePersistence
    {
        string NameWithoutAddress { get; set; }
        /// <summary>
        /// ChipId, MfrType, IsNvmBlockProgrammable, ChipInfo and DevicePages have getters only, so
        /// this contract cannot replace a chip's identity or its page array.
        /// </summary>
        PmBusAddress Address { get; set; }
        IPageStructurePersistence[] DevicePages { get; }
        Guid ChipId { get; }
        eMfrType MfrType { get; }
        bool IsNvmBlockProgrammable { get; }
        IChipInfo ChipInfo { get; }
        string CustomerComments { get; set; }
        string CustomerReferenceDesignator { get; set; }
        string CustomerPartNumber { get; set; }
        int ModuleIndex { get; set; }
        int SubModuleIndex { get; set; }
        bool IsTestBench { get; set; }

        double HSRSenseValue { get; set; }
        double HSRSense1Value { get; set; }
        double HSRSense2Value { get; set; }
        double MonitorRSenseValue { get; set; }
        double Gpio2ScaleFactor { get; set; }
        double Gpio2OffsetValue { get; set; }
        double Gpio3ScaleFactor { get; set; }
        double Gpio3OffsetValue { get; set; }
        double Item0ScaleFactor { get; set; }
        double Item1ScaleFactor { get; set; }
        double Item2ScaleFactor { get; set; }
        double Item3ScaleFactor { get; set; }
        double Item0OffsetFactor { get; set; }
        double Item1OffsetFactor { get; set; }
        double Item2OffsetFactor { get; set; }
        double Item3OffsetFactor { get; set; }
        string Item0UnitName { get; set; }
        string Item1UnitName { get; set; }
        string Item2UnitName { get; set; }
        string Item3UnitName { get; set; }
        string MuxChan { get; set; }
    }
}

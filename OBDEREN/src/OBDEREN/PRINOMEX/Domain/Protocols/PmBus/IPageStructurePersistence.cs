/*
 * Lists the persisted settings of one device page: a read-only name and page reference, then
 * settable customer comments, output voltage scaling, ADC input settings, current scaling, phase
 * sharing and input rail.
 */
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IPageStructurePersistence
    {
        string Name { get; }
        IPageRef PageRef { get; }
        string CustomerComments { get; set; }
        /// <summary>
        /// Vout and Iout each carry a double scale and offset, but only Vout also has a display
        /// unit string.
        /// </summary>
        double VoutScaleValue { get; set; }
        string VoutDisplayUnit { get; set; }

        double VoutOffsetValue { get; set; }
        double ADCVRef { get; set; }
        bool IgnoreInBoardBringUpSequence { get; set; }
        string ADCUnitName { get; set; }
        eSenseType ADCSenseType { get; set; }
        bool ADCEnablePolling { get; set; }

        double IoutScaleValue { get; set; }
        double IoutOffsetValue { get; set; }
        int NumSlavePhases { get; set; }
        float SlaveToMasterSharingRatio { get; set; }
        bool CalculateReadTotalIOut { get; set; }
        string InputSupplyRail { get; set; }
    }
}

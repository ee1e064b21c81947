/*
 * Two-bit [Flags] ADC control value: bit 1 enables low frequency telemetry and bit 0 enables debug
 * measurements, so both set is 0x03. Each first description string is the set state.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus  {
    [Flags]
    public enum eLt7182SMfrAdcControl {
        [BooleanDescriptions("0x1 (Low frequency telemetry enabled)",
                             "0x0 (Low frequency telemetry disabled)")]
        EnableLowFrequencyTelemetry = (1 << 1),
        [BooleanDescriptions("0x1 (Debug telemetry measurements enabled)",
                             "0x0 (Debug telemetry measurements disabled)")]
        DebugTelemetryMeasurments = (1 << 0),
    }
} //Namespace

/*
 * Exposes five read-only float readings: output voltage, input voltage, output current, duty cycle
 * and frequency.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IPmbusDeviceTelemetry
    {
        float TelemetryVOut { get; }

        float TelemetryDutyCycle { get; }

        float TelemetryFrequency { get; }
  
        float TelemetryVIn { get; }

        float TelemetryIOut { get; }
    }
}

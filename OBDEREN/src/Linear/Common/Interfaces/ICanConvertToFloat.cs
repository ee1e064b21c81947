/*
 * Exposes a value as a float, both scaled and unscaled.
 */
namespace Linear.Common.Interfaces
{
    public interface ICanConvertToFloat
    {
        float FloatVal { get; }
        float UnscaledFloatVal { get; }
    }
}

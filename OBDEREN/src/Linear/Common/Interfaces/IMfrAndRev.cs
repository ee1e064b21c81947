/*
 * Pairs a manufacturer type with untyped revision data and two family flags.
 */
namespace Linear.Common.Interfaces
{
    public interface IMfrAndRev
    {
        bool Is2971Flavor { get; }
        bool IsDerivedFromObderen2972 { get; }
        eMfrType MfrType { get; }
        object RevData { get; }
    }
}

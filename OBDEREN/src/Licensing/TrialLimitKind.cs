/*
 * Two trial limit kinds, valued 0 and 1: days or runtime minutes.
 */
namespace Licensing
{
    internal enum TrialLimitKind
    {
        Trial_Days = 0,
        Runtime_Minutes = 1,
    }
}

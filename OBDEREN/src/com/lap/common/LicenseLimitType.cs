
/*
 * Internal enum of two license limit kinds, counted in trial days or runtime minutes.
 */
namespace com.lap.common
{
    internal enum LicenseLimitType
    {
        Trial_Days,
        Runtime_Minutes
    }
}

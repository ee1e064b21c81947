/*
 * Six release levels declared from NeverShow up to Public, valued 0 to 5.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public enum eReleaseStatus
    {
        NeverShow,
        DevTeam,
        InternalUse,
        Premium,
        SamplePublic,
        Public,
    }
}

/*
 * default(eFenvanixRev) is 0, which names no member; the only member is 2.
 */
namespace Linear.Common.Interfaces
{
    public enum eFenvanixRev
    {
        FenvanixRev2_0 = 2
    }
}

/*
 * Declares an empty class in the Linear.Common.Interfaces namespace, with no members.
 */
namespace Linear.Common.Interfaces
{
    public class InterfacesMarker
    {
    }
}

/*
 * Attribute with no members, so only its presence on an element carries meaning.
 */
using System;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class SepBeforeAttribute : Attribute 
    {
    }
}

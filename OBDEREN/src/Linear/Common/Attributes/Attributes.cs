/*
 * Declares an empty internal class, with no members, named Attributes.
 */
using Linear.Common.Attributes;

namespace Linear.Common.Attributes {
	internal class Attributes {
	}
}

using System.Collections.Generic;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The board debugger orders the rails it brings up with its own insertion sort, which must
    /// keep rails of equal key in their old order.
    /// </summary>
    [TestFixture]
    public class BoardBringUpToolTests
    {
        [Test]
        public void InsertionSortKeepsEqualKeysInTheirOrder()
        {
            var rails = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(5, "a"),
                new KeyValuePair<int, string>(2, "b"),
                new KeyValuePair<int, string>(5, "c"),
                new KeyValuePair<int, string>(2, "d")
            };

            BoardBringUpTool.InsertionSort(rails, (x, y) => x.Key.CompareTo(y.Key));

            Assert.That(rails.ConvertAll(r => r.Value), Is.EqualTo(new[] { "b", "d", "a", "c" }));
        }

        [Test]
        public void InsertionSortRefusesAMissingList()
        {
            Assert.That(() => BoardBringUpTool.InsertionSort<int>(null, (x, y) => x.CompareTo(y)),
                Throws.ArgumentNullException);
        }
    }
}

using System.Linq;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using Prodige.Drawing;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The comparator polarity button of the comparator pictures: a click on it opens its polarity
    /// list, a click anywhere else closes the list again.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class ComparatorPolarityTests
    {
        [Test]
        public void ClickOpensThePolarityListAndAClickElsewhereClosesIt()
        {
            var button = new InteractiveComparatorPolarity();
            var list = button.Elements.OfType<ComparatorPolarityDropdown>().Single();
            Assert.That(list.Visible, Is.False);

            button.OnClick(new InputEventArgs(new ElementCollection { button }));
            Assert.That(list.Visible, Is.True);

            button.OnClick(new InputEventArgs(new ElementCollection { new Rectangle() }));
            Assert.That(list.Visible, Is.False);
        }

        [Test]
        public void ClickElsewhereLeavesAClosedListClosed()
        {
            var button = new InteractiveComparatorPolarity();
            var list = button.Elements.OfType<ComparatorPolarityDropdown>().Single();

            button.OnClick(new InputEventArgs(new ElementCollection { new Rectangle() }));
            Assert.That(list.Visible, Is.False);
        }
    }
}

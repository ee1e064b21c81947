using System.ComponentModel;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Shown beside a GroupRepresentativePropertyBag: the same properties, but each reads the value
    /// all represented pages share, or null where they differ. Writes go to every page through the
    /// representative bag.
    /// </summary>
    public class FakePagePropertyBag : PropertyBag
    {
        private GroupRepresentativePropertyBag mRepresentative;

        public FakePagePropertyBag(GroupRepresentativePropertyBag representative)
        {
            mRepresentative = representative;
            foreach (PropertySpec ps in representative.Properties)
            {
                Properties.Add(ps);
            }
        }

        protected override void OnGetValue(PropertySpecEventArgs e)
        {
            mRepresentative.GetDummyValue(e);
            base.OnGetValue(e);
        }

        protected override void OnSetValue(PropertySpecEventArgs e)
        {
            TypeDescriptor.GetProperties(mRepresentative)[e.Property.Name].SetValue(mRepresentative, e.Value);
            base.OnSetValue(e);
        }
    }
}

/*
 * Stands in for a group of PagePropertyBags as one property bag. The first SetConstituents call
 * copies the property specs of the first constituent. After that, writes go to every constituent
 * and normal reads come from the first. GetDummyValue reports a value only when all constituents
 * agree. Objects pairs this bag with a FakePagePropertyBag and is null until the specs are built.
 */
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.PropertyStuff {

    public class GroupRepresentativePropertyBag : PropertyBag {
        // Special Values
        private List<PagePropertyBag> mConstituents;

        /// <summary>
        /// Specs are built only once; later SetConstituents calls swap the list but keep the specs
        /// taken from the first list.
        /// </summary>
        private bool mBuiltMyProps = false;
        // Infrastructure
        private FakePagePropertyBag mDummyBag;
        private object[] mObjects;

        public GroupRepresentativePropertyBag() {
            mConstituents = new List<PagePropertyBag>();
        }

        public object[] Objects {
            get { return mObjects; }
        }

        /// <summary>
        /// On the first call the list must be non-empty, since mBuildMyProps reads index 0.
        /// </summary>
        public void SetConstituents(List<PagePropertyBag> representedPageProps) {
            mConstituents = representedPageProps;
            if (!mBuiltMyProps) {
                mBuildMyProps();
            }
        }

        /// <summary>
        /// The same e is reused for every constituent. For example, values 5, 5, 7 yield null,
        /// while 5, 5, 5 yield 5. An empty list throws on index 0.
        /// </summary>
        public void GetDummyValue(PropertySpecEventArgs e) {
            bool haveOneFlag = true;
            mConstituents[0].mBag_GetValue(this, e);
            Object value = e.Value;
            for (int q = 1; q < mConstituents.Count; q++) {
                mConstituents[q].mBag_GetValue(this, e);
                if (!Object.Equals(e.Value, value)) {
                    haveOneFlag = false;
                }
            }
            if (haveOneFlag) {
                e.Value = value;
            } else {
                e.Value = null;
            }
        }

        protected override void OnSetValue(PropertySpecEventArgs e) {
            foreach (PagePropertyBag ppb in mConstituents) {
                ppb.mBag_SetValue(this, e);
            }
        }

        /// <summary>
        /// Reads only the first constituent and does not check the others for agreement.
        /// </summary>
        protected override void OnGetValue(PropertySpecEventArgs e) {
            mConstituents[0].mBag_GetValue(this, e);
            Object value = e.Value;
            e.Value = value;
        }

        private void mBuildMyProps() {
            foreach (PropertySpec ps in mConstituents[0].Properties) {
                PropertySpec propSpec = new PropertySpec(ps.Name, ps.TypeName, ps.Category, ps.Description, ps.DefaultValue,
                                                            ps.EditorTypeName, ps.ConverterTypeName);
                propSpec.Attributes = ps.Attributes;
                this.Properties.Add(propSpec);
            }
            mDummyBag = new FakePagePropertyBag(this);
            // Both bags are exposed together, with the dummy bag built around this instance.
            mObjects = new PropertyBag[] { this, mDummyBag };
            mBuiltMyProps = true;
        }
    }
}

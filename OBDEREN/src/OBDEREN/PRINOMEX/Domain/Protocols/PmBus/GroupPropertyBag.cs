/*
 * Presents one named property as a grid row per chip or per page, so one setting can be viewed and
 * edited side by side across a project. Rebuild clears the bag. Then, for each chip (global
 * commands) or page picked by the viewing altitude, it copies that bag's spec under a new per-row
 * name and records which PagePropertyBag owns the row. The GetValue and SetValue handlers hooked
 * up in the constructor find the owning bag by the row's PropertyIdentifier and forward the call
 * using the page bag's own spec. Identifier equality over chip id, page number and name is what
 * makes those lookups match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using Newtonsoft.Json;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class GroupPropertyBag : PropertyBag
    {
        /// <summary>
        /// Interns identifiers in a static dictionary keyed by the identifier itself, so equal chip
        /// id, page number and name yield the same instance; entries are only ever added, never
        /// removed.
        /// </summary>
        public class PropertyIdentifiers
        {
            private static Dictionary<PropertyIdentifier, PropertyIdentifier> _cache = new Dictionary<PropertyIdentifier, PropertyIdentifier>();

            /// <summary>
            /// A global property is filed under page 0, and the page argument is not read in that
            /// case.
            /// </summary>
            public static PropertyIdentifier Get(IChip chip, IDevicePage page, string propertyName, bool global)
            {
                return getByIds(chip.ChipId, global ? 0 : page.PageRef.PageNum, propertyName);
            }
            
            /// <summary>
            /// Returns null for a null pageRef instead of building an identifier.
            /// </summary>
            public static PropertyIdentifier Get(IPageRef pageRef, string propertyName, bool global)
            {
                if (pageRef == null) return null;
                return getByIds(pageRef.ChipId, global ? 0 : pageRef.PageNum, propertyName);
            }

            /// <summary>
            /// Parses text in the FullyQualifiedName format and returns the cached instance equal
            /// to it, which may be a different object from the one parsed.
            /// </summary>
            public static PropertyIdentifier Get(string fullyQualifiedName)
            {
                var pi = new PropertyIdentifier(fullyQualifiedName);
                return getByIds(pi.PageRef.ChipId, pi.PageRef.PageNum, pi.PropertyName);
            }

            /// <summary>
            /// A fresh identifier is built only to probe the cache; when an equal one exists the
            /// probe is dropped and the stored instance returned, otherwise the probe becomes the
            /// stored instance.
            /// </summary>
            private static PropertyIdentifier getByIds(Guid chipId, int pageNum, string propertyName)
            {
                PropertyIdentifier result = null;
                var pi = new PropertyIdentifier(chipId, pageNum, propertyName);
                if (!_cache.TryGetValue(pi, out result))
                {
                    _cache.Add(pi, pi);
                    result = pi;
                }
                return result;
            }
        }

        /// <summary>
        /// Names one property on one chip page, identified by chip id, page number and property
        /// name, with global properties on page 0. Only the chip-and-page constructor sets the chip
        /// and page objects that PageName and StringValue read.
        /// </summary>
        public class PropertyIdentifier : IComparable<PropertyIdentifier>
        {
            IChip _chip;
            string mPropertyName;
            IDevicePage _page;
            bool _global;
            bool _chipObjectIsSet = false;
            Guid _chipId;
            int _pageId;
            string _fullyQualifiedName;

            /// <summary>
            /// When global is true the page is not touched and may be null, as addProp passes for
            /// chip-level rows; _pageId then stays 0.
            /// </summary>
            public PropertyIdentifier(IChip chip, IDevicePage page, string propertyName, bool global)
            {
                mPropertyName = Utils.stringIntern(propertyName);
                _chip = chip;
                _chipId = chip.ChipId;
                _page = page;
                _global = global;
                if (!_global) _pageId = _page.PageRef.PageNum;
                _chipObjectIsSet = true;
            }

            /// <summary>
            /// A null pageRef gives an identifier with an empty chip id and page 0 rather than
            /// throwing.
            /// </summary>
            public PropertyIdentifier(IPageRef pageRef, string propertyName, bool global)
            {
                mPropertyName = Utils.stringIntern(propertyName);
                if (pageRef == null)
                {
                    _chipId = Guid.Empty;
                    _pageId = 0;
                    _global = global;
                    return;
                }
                _chipId = pageRef.ChipId;
                _pageId = 0;
                _global = global;
                if (!_global) _pageId = pageRef.PageNum;
            }

            /// <summary>
            /// Expects the three newline-separated parts written by FullyQualifiedName: name, chip
            /// Guid, page number; the Guid and int parses throw on anything else, and _global stays
            /// false.
            /// </summary>
            public PropertyIdentifier(string fullyQualifiedName)
            {
                string[] split = fullyQualifiedName.Split(new char[] { '\n' });
                mPropertyName = Utils.stringIntern(split[0]);
                _chipId = new Guid(split[1]);
                _pageId = int.Parse(split[2]);
            }

            public PropertyIdentifier(Guid chipId, int pageNum, string propertyName)
            {
                mPropertyName = Utils.stringIntern(propertyName);
                _chipId = chipId;
                _pageId = pageNum;
            }

            /// <summary>
            /// Built once and cached; the fields it reads are set only in constructors, so the
            /// cached text stays correct.
            /// </summary>
            public string FullyQualifiedName
            {
                get
                {
                    if (_fullyQualifiedName == null)
                    {
                        _fullyQualifiedName = $"{mPropertyName}\n{_chipId}\n{_pageId}";
                    }
                    return _fullyQualifiedName;
                }
            }

            public string PageName
            {
                get
                {
                    if (_global)
                    {
                        return $"{_chip.NameWithoutAddress}";
                    }
                    return $"{_page.Name}";
                }
            }

            public string StringValue
            {
                get
                {
                    if (_global)
                    {
                        return $"{mPropertyName}\n{_chip.Name}";
                    }
                    else
                    {
                        return $"{mPropertyName}\n{_chip.Name}\n{_page.Name}";
                    }
                }
            }

            public string PropertyName
            {
                get { return mPropertyName; }
            }

            /// <summary>
            /// Returns a new PageRef on every read, built from the stored ids.
            /// </summary>
            public PageRef PageRef
            {
                get
                {
                    return new PageRef(_chipId, _pageId);
                }
            }

            /// <summary>
            /// Ignores the property name. On one chip pages sort in descending order: pages 1 and 2
            /// give 1.CompareTo(2) = -1, negated to 1, so page 1 comes after page 2. Across chips
            /// the hierarchy's chip order is likewise reversed.
            /// </summary>
            public int CompareTo(PropertyIdentifier other)
            {
                if (_chipId == other._chipId)
                {
                    return -_pageId.CompareTo(other._pageId);
                }
                return -ObjectFactory.GetInstance<IProjectHierarchy>().CompareChipIds(_chipId, other._chipId);
            }

            /// <summary>
            /// The _global flag is not compared, so a global identifier and a page-0 identifier
            /// with the same chip and name are equal and share one dictionary key.
            /// </summary>
            public bool Equals(PropertyIdentifier other)
            {
                if (ReferenceEquals(null, other)) return false;
                if (ReferenceEquals(this, other)) return true;
                return other._chipId.Equals(_chipId) && other._pageId == _pageId && Equals(other.mPropertyName, mPropertyName);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                // Requires the exact type, so an instance of a derived type never equals this one.
                if (obj.GetType() != typeof (PropertyIdentifier)) return false;
                return Equals((PropertyIdentifier) obj);
            }

            /// <summary>
            /// Hashes the same three fields Equals compares, so equal identifiers hash alike as the
            /// dictionaries here require.
            /// </summary>
            public override int GetHashCode()
            {
                unchecked
                {
                    return ((_chipId.GetHashCode()*397) ^ _pageId)*397 ^ (mPropertyName != null ? mPropertyName.GetHashCode() : 0);
                }
            }

            public override string ToString()
            {
                return FullyQualifiedName;
            }
        }


        /// <summary>
        /// Maps each row's identifier to the page or chip bag that holds its value; the value
        /// handlers look rows up here with the indexer, which throws KeyNotFoundException for a
        /// missing identifier.
        /// </summary>
        Dictionary<PropertyIdentifier, PagePropertyBag> mFullNameToBag = new Dictionary<PropertyIdentifier, PagePropertyBag>();
        string mPropertyName;
        public string PropertyName
        {
            get { return mPropertyName; }
            set { mPropertyName = value; }
        }

        /// <summary>
        /// Routes the grid's value requests through the handlers below, which forward them to the
        /// owning page bag.
        /// </summary>
        public GroupPropertyBag()
        {
            GetValue += mBag_GetValue;
            SetValue += mBag_SetValue;
        }

        /// <summary>
        /// Unlike addProp, this adds the page bag's own spec rather than a renamed copy;
        /// Dictionary.Add throws if id is already present.
        /// </summary>
        public void Add(PropertyIdentifier id, PagePropertyBag bag)
        {
            mFullNameToBag.Add(id, bag);
            Properties.Add(bag.GetProperty(PropertyName));
        }

        public void Clear()
        {
            mFullNameToBag.Clear();
            Properties.Clear();
        }

        /// <summary>
        /// Global commands get one row per chip from its chip bag, others one row per page.
        /// sortIndex counts rows in enumeration order so the grid keeps the viewing altitude's
        /// order. mPropertyName must be set first, since it selects the command.
        /// </summary>
        public void Rebuild(IProjectHierarchy hierarchy, IViewingAltitudeManager viewingAltitude)
        {
            Clear();
            var pageBagDictionary = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            var isGlobal = ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[mPropertyName].PmbusCommand.Global;
            int sortIndex = 0;
            if (isGlobal)
            {
                foreach (IChip chip in viewingAltitude.GetAltitudeAppropriateChips())
                {
                    var pageBag = pageBagDictionary.GetChipBag(chip);
                    addProp(chip, null, pageBag, true, sortIndex);
                    sortIndex++;
                }
            }
            else
            {
                foreach (IDevicePage page in viewingAltitude.GetAltitudeAppropriateAllPages())
                {
                    var pageBag = pageBagDictionary.GetPageBag(page.PageRef);
                    addProp(page.Chip, page, pageBag, false, sortIndex);
                    sortIndex++;
                }
            }
        }

        /// <summary>
        /// Public entry points that let callers drive the same forwarding as the grid events.
        /// </summary>
        public void DoSetValue(object sender, PropertySpecEventArgs e)
        {
            mBag_SetValue(sender, e);
        }

        public void DoGetValue(object sender, PropertySpecEventArgs e)
        {
            mBag_GetValue(sender, e);
        }

        /// <summary>
        /// Throws KeyNotFoundException if the identifier has no row here; returns null when the
        /// owning bag has no field of that name.
        /// </summary>
        public FieldValuePair GetFieldValue(PropertyIdentifier propIdentifier)
        {
            PagePropertyBag bag = mFullNameToBag[propIdentifier];
            if (bag.HasFieldValue(propIdentifier.PropertyName)) 
                return bag.GetFieldValue(propIdentifier.PropertyName);
            return null;
        }

        public FieldValuePair GetFieldValue(PropertySpec ps)
        {
            return GetFieldValue(ps.PropertyIdentifier);
        }

        /// <summary>
        /// Swaps the row spec for the owning bag's spec of the same property so the page bag sees
        /// its own name, then lets it store the value.
        /// </summary>
        private void mBag_SetValue(object sender, PropertySpecEventArgs e)
        {
            PropertyIdentifier mineId = e.Property.PropertyIdentifier;
            PagePropertyBag theBag = mFullNameToBag[mineId];
            var newEventArgs = new PropertySpecEventArgs(theBag.GetProperty(PropertyName), e.Value);
            theBag.mBag_SetValue(sender, newEventArgs);
        }
        private void mBag_GetValue(object sender, PropertySpecEventArgs e)
        {
            PropertyIdentifier mineId = e.Property.PropertyIdentifier;
            PagePropertyBag theBag = mFullNameToBag[mineId];
            var newEventArgs = new PropertySpecEventArgs(theBag.GetProperty(PropertyName), e.Value);
            // The owning bag may have no spec for this name; the row then reads as null instead of
            // being forwarded.
            if (newEventArgs.Property == null)
            {
                e.Value = null;
                return;
            }
            theBag.mBag_GetValue(sender, newEventArgs);
            // Copies the value back because the page bag filled the new event args, not the
            // grid's.
            e.Value = newEventArgs.Value;
        }

        /// <summary>
        /// Builds one row for a chip or page. The spec is named by the identifier's
        /// FullyQualifiedName so each row has a distinct key, and the row is then linked to its
        /// owning bag.
        /// </summary>
        private void addProp(IChip chip, IDevicePage page, PagePropertyBag bag, bool global, int sortIndex)
        {
            PropertySpec origPs = bag.GetProperty(mPropertyName);
            PropertySpec ps = null;

            PropertyIdentifier propertyIdentifier = new PropertyIdentifier(chip, page, mPropertyName, global);

            //// create new PropertySpec to add
            // need distinct name from group prop (dictionary key) so we can't just clone.

            string cleanedUpPropName = mPropertyName;
            // Underscores become spaces for the category label, e.g. VOUT_COMMAND becomes VOUT
            // COMMAND.
            if (cleanedUpPropName.Contains("_"))
            {
                cleanedUpPropName = cleanedUpPropName.Replace("_", " ");
            }

            string sortedCat = string.Format("{0}", cleanedUpPropName);

            // With no spec to copy, the row falls back to a plain string property with no
            // attributes.
            if (origPs == null)
            {
                ps = new PropertySpec(propertyIdentifier.FullyQualifiedName, typeof (string), sortedCat);
                // Page-0 rows append the chip's MfrType in upper case to the page or chip name.
                if (bag.PageRef.PageNum == 0)
                {
                    ps.DisplayName = string.Format("{0} {1}", propertyIdentifier.PageName, bag.ChipInfo.MfrType.ToString().ToUpper());
                }
                else
                {
                    ps.DisplayName = propertyIdentifier.PageName;
                }
                ps.PropertyIdentifier = propertyIdentifier;
                List<Attribute> attributes = new List<Attribute>();
                ps.Attributes = attributes.ToArray();
            }
            else
            {
                // When a spec exists, its display name replaces the cleaned-up name as the
                // category.
                cleanedUpPropName = origPs.DisplayName;
                sortedCat = string.Format("{0}", cleanedUpPropName);

                ps = new PropertySpec(propertyIdentifier.FullyQualifiedName, origPs.TypeName, sortedCat, origPs.Description, origPs.DefaultValue, origPs.EditorTypeName, origPs.ConverterTypeName);
                if (bag.PageRef.PageNum == 0)
                {
                    ps.DisplayName = string.Format("{0} {1}", propertyIdentifier.PageName, bag.ChipInfo.MfrType.ToString().ToUpper());
                }
                else
                {
                    ps.DisplayName = propertyIdentifier.PageName;
                }
                ps.PropertyIdentifier = propertyIdentifier;

                // The original property's sort index is reused as the category's sort index, so
                // the group's category sorts where the property sorted; it stays 0 if the spec has
                // no SortedPropertyAttribute.
                int prevSortIndex = 0;
                SortedPropertyAttribute prevSortedAttr = null;
                List<SortedCategoryAttribute> prevCategory = new List<SortedCategoryAttribute>();
                foreach (var attr in origPs.Attributes)
                {
                    if (attr is SortedPropertyAttribute)
                    {
                        prevSortedAttr = attr as SortedPropertyAttribute;
                        prevSortIndex = prevSortedAttr.SortedIndex;
                    }
                    else if (attr is SortedCategoryAttribute)
                    {
                        prevCategory.Add(attr as SortedCategoryAttribute);
                    }
                }
                // Drops the old sort and category attributes and adds one category at
                // prevSortIndex plus a row sort index: an original index of 7 and row 2 give
                // SortedCategoryAttribute(name, 7) and SortedPropertyAttribute(2).
                List<Attribute> attrs = new List<Attribute>();
                attrs.AddRange(origPs.Attributes);
                if (prevSortedAttr != null) attrs.Remove(prevSortedAttr);
                foreach (var attr in prevCategory)
                {
                    attrs.Remove(attr);
                }
                attrs.Add(new SortedCategoryAttribute(sortedCat, prevSortIndex));
                attrs.Add(new SortedPropertyAttribute(sortIndex));
                ps.Attributes = attrs.ToArray();
            }

            Properties.Add(ps);
            // Dictionary.Add throws if two rows share an identifier, e.g. a chip returned twice
            // during Rebuild.
            mFullNameToBag.Add(propertyIdentifier, bag);
        }
    }
}

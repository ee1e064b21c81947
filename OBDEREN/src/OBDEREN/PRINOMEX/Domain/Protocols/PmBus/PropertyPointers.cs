/*
 * Adapts property-grid entries to the objects that hold their values and builds a
 * SmartPropertyGrid from them. MetaPropertyBag merges the properties of several GroupPropertyBag
 * instances, keyed by the text before the first newline in each property name, and forwards value
 * reads and writes to the matching group bag. Its AllPropPointers turns every merged property into
 * a pointer: a register-model pointer, a page-bag pointer, or a PropertyNAPointer for properties
 * with no known group. PropertyPointerBag then walks those pointers, groups them under root
 * categories and binds each grid row to the pointer's Container and ContainedPropName.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Collections;
using PRINOMEX.PropertyStuff;
using Linear.Common;
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	#region class PropertyPointerBase
	/// <summary>
	/// Pairs a field value with its property spec so the grid can bind a row; subclasses decide
	/// which object and property name the row reads and writes.
	/// </summary>
	public abstract class PropertyPointerBase
	{
		#region Variable/Auto Property Declarations
		/// <summary>
		/// Null for PropertyNAPointer, so members that read it must handle null.
		/// </summary>
		protected FieldValuePair _fieldValuePair;

		protected PropertySpec _propertySpec;
		#endregion

		#region Constructors/Destructors
		protected PropertyPointerBase (FieldValuePair fvp, PropertySpec propertySpec)
		{
			_fieldValuePair = fvp;
			_propertySpec = propertySpec;
		}
		#endregion

		#region Properties
		public abstract object Container {
			get;
		}

		public virtual string Category {
			get {
				// Shown category is the spec's category with every occurrence of one lookup string
				// replaced by another.
				return _propertySpec.Category.Replace (lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(28828), lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(28850));
			}
		}

		public virtual string ContainedPropName {
			get {
				return _propertySpec.Name;
			}
		}

		public bool IsStatus {
			get {
				if (_fieldValuePair != null)
					return _fieldValuePair.IsStatus;
				else {
					// Without a field value, status is inferred from the category prefix, and
					// either of two prefixes counts.
					if (_propertySpec.Category.StartsWith (lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(111412)) || _propertySpec.Category.StartsWith (lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(192140)))
						return true;
					else
						return false;
				}
			}
		}

		/// <summary>
		/// Defaults to editable (false) when there is no field value to ask.
		/// </summary>
		public bool IsReadOnly {
			get {
				var readOnly = false;
				if (_fieldValuePair != null)
					readOnly = _fieldValuePair.IsReadOnly;
				return readOnly;
			}
		}

		public virtual string DisplayName {
			get {
				return _propertySpec.DisplayName;
			}
		}
		#endregion
	}
	#endregion
	#region class PageBagPropertyPointer
	/// <summary>
	/// Binds the grid row to the field value's WorkingModes object, with the PMBus command name as
	/// the property to read.
	/// </summary>
	public class PageBagPropertyPointer : PropertyPointerBase
	{
		#region Constructors/Destructors
		public PageBagPropertyPointer (FieldValuePair fvp, PropertySpec propertySpec)
			: base (fvp, propertySpec)
		{
		}

		#endregion

		#region Properties
		public override object Container {
			get {
				return _fieldValuePair.WorkingModes;
			}
		}

		public override string ContainedPropName {
			get {
				return _fieldValuePair.PmbusCommand.Name;
			}
		}


		/// <summary>
		/// Expects WorkingModes to be a PagePropertyBag and looks up the spec registered there
		/// under the command name.
		/// </summary>
		protected PropertySpec propertySpect {
			get {
				return (_fieldValuePair.WorkingModes as PagePropertyBag).GetProperty (_fieldValuePair.PmbusCommand.Name);
			}
		}
		#endregion
	}
	#endregion
	#region class PropertyNAPointer
	/// <summary>
	/// Used for merged properties whose group is not in the meta bag, so the row binds back to the
	/// meta bag itself.
	/// </summary>
	public class PropertyNAPointer : PropertyPointerBase
	{
		#region Variable/Auto Property Declarations
		private MetaPropertyBag _bag;
		#endregion

		#region Constructors/Destructors
		public PropertyNAPointer (PropertySpec propertySpec, MetaPropertyBag bag)
			: base (null, propertySpec)
		{
			_bag = bag;
		}
		#endregion

		#region Properties
		public override object Container {
			get {
				return _bag;
			}
		}
		#endregion
	}
	#endregion
	#region class RegModelPropertyPointer
	public partial class RegModelPropertyPointer : PropertyPointerBase
	{
		#region Variable/Auto Property Declarations
		private RegisterModelBase _regModel;

		private ChipModel _chipModel;
		#endregion

		#region Properties
		public override object Container {
			get {
				return _chipModel;
			}
		}

		public override string ContainedPropName {
			get {
				return _regModel.RegName;
			}
		}

		public override string Category {
			get {
				return base.Category;
			}
		}
		#endregion
	}
	#endregion

	/// <summary>
	/// Holds pointers in the order AllPropPointers produced them, which becomes the row order in
	/// the grid.
	/// </summary>
	public class PropertyPointerBag
	{
		private List<PropertyPointerBase> _props;

		public PropertyPointerBag (List<PropertyPointerBase> props)
		{
			_props = new List<PropertyPointerBase> ();
			_props = props;
		}

		public void PopulatePropGrid (PropertyGrid grid, string selectedCategory, string selectedFilter, bool showTelemetryOnly)
		{
			// A filter applies only for a non-empty category that lacks a particular lookup
			// prefix; otherwise every pointer is shown.
			var filteredView = !string.IsNullOrEmpty (selectedCategory) && !selectedCategory.StartsWith (lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(97196));

			// BeginUpdate and EndUpdate bracket the clear and all appends so the grid redraws
			// once.
			grid.BeginUpdate ();
			grid.Clear ();

			grid.SelectedObject = null;

			// A single counter serves as id for both categories and properties, keeping ids
			// unique: a first property in a new category gives the category 1 and the row 2, and
			// the next row in that category gets 3.
			int parentId = 1;

			var catDict = new Dictionary<string, CltPmbusSystemFactory.CategoryList> ();

			foreach (var prop in _props) {
				var chipCategory = prop.Category;

				var tabName = TabNames.GetTabNameForCategory (chipCategory);

				// The filter compares the tab name mapped from the category, not the category
				// itself.
				if (filteredView && !tabName.Equals (selectedCategory))
					continue;
				PropertyEnumerator catEnum;
				PropertyEnumerator childEnum;
				// A root category is created only on its first appearance; later pointers in it
				// reuse the stored enumerator.
				if (!catDict.ContainsKey (chipCategory)) {
					catEnum = grid.AppendRootCategory (parentId++, chipCategory);
					catDict.Add (chipCategory, new CltPmbusSystemFactory.CategoryList (chipCategory, catEnum));
				}
				childEnum = grid.AppendProperty (catDict [chipCategory].CategoryPropertyEnum, parentId++, prop.ContainedPropName, prop.Container, prop.ContainedPropName, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(192162));
				childEnum.Property.DisplayName = prop.DisplayName;

				// Rows stay enabled only when neither read-only nor status, so telemetry values
				// cannot be edited.
				grid.EnableProperty (childEnum, !prop.IsReadOnly && !prop.IsStatus);
			}// foreach property

			grid.EndUpdate ();
		}
	}

	/// <summary>
	/// Acts as one property bag over many group bags; each merged property name starts with its
	/// group name followed by a newline.
	/// </summary>
	public class MetaPropertyBag : PropertyBag
	{
		#region Variable/Auto Property Declarations
		private IProjectHierarchy _hierarchy;

		private SortedDictionary<PmBusAddress, PagePropertyBag> mAllDeviceBags;

		private Dictionary<string, GroupPropertyBag> mGroupBags;

		private IViewingAltitudeManager _viewingAltitude;
		#endregion

		#region Constructors/Destructors
		public MetaPropertyBag (Dictionary<string, GroupPropertyBag> groupBags, IProjectHierarchy hierarchy, IViewingAltitudeManager viewingAltitude)
		{
			mGroupBags = groupBags;
			_hierarchy = hierarchy;
			_viewingAltitude = viewingAltitude;

			// Handlers are attached before mRebuild fills Properties.
			GetValue += mBag_GetValue;
			SetValue += mBag_SetValue;

			mRebuild ();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Properties whose group prefix is not a known key are skipped, so this can return fewer
		/// items than Properties holds.
		/// </summary>
		public IEnumerable<FieldValuePair> AllFieldValues {
			get {
				var fieldValueList = new List<FieldValuePair> ();
				foreach (var prop in Properties) {
					var groupName = prop.Name.Split (new [] { '\n' })[0];
					if (mGroupBags.ContainsKey (groupName)) {
						var propId = GroupPropertyBag.PropertyIdentifiers.Get (prop.Name);
						fieldValueList.Add (mGroupBags [groupName].GetFieldValue (propId));
					}
					
				}
				return fieldValueList;
			}
		}

		/// <summary>
		/// Yields exactly one pointer per merged property, unlike AllFieldValues, which skips
		/// unknown groups.
		/// </summary>
		public IEnumerable<PropertyPointerBase> AllPropPointers {
			get {
				List<PropertyPointerBase> propList = new List<PropertyPointerBase> ();

				var pageRegistry = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPhysicalPageRegistry>();
				foreach (var prop in Properties) {
					var groupName = prop.Name.Split(new[] { '\n' })[0];
					if (mGroupBags.ContainsKey(groupName)) {
						var propId = GroupPropertyBag.PropertyIdentifiers.Get(prop.Name);

						var fvp = mGroupBags[groupName].GetFieldValue(propId);


						// Status fields try the chip model only when the chip defines telemetry
						// through it; other fields try it only when the chip uses a chip model.
						if ((fvp.IsStatus && fvp.WorkingModes.GetChipInfo.ChipModelDefinedTelem || !fvp.IsStatus && fvp.WorkingModes.GetChipInfo.UsesChipModel))
						{
							var pageBag = fvp.WorkingModes as PagePropertyBag;

							var chipModel = pageRegistry.GetPage((fvp.WorkingModes as PagePropertyBag).PageRef).Chip.PropertyModel as ChipModel;
							// When the page's chip has no ChipModel yet but is a
							// ChipModelDefinedChip, connecting the page bag is expected to supply
							// one; the direct cast then throws if it did not.
							if (chipModel == null)
							{
								var chipModelDefinedChip = pageRegistry.GetPage((fvp.WorkingModes as PagePropertyBag).PageRef).Chip as CltPmbusSystemFactory.ChipModelDefinedChip;
								if (chipModelDefinedChip != null)
								{
									chipModelDefinedChip.ConnectBag(pageBag);
									chipModel = (ChipModel)pageRegistry.GetPage((fvp.WorkingModes as PagePropertyBag).PageRef).Chip.PropertyModel;
								}
							}

							RegisterModelBase rModel = null;
							if (chipModel != null)
							{
								rModel = chipModel.GetRegModel(fvp);
							}
							// Falls back to a page-bag pointer when no chip model exists or it has
							// no register model for this field.
							if (rModel == null)
							{
								propList.Add(new PageBagPropertyPointer(fvp, prop));
							}
							else
							{
								propList.Add(new RegModelPropertyPointer(rModel, chipModel, prop));
							}
						}
						else
						{
							propList.Add(new PageBagPropertyPointer(fvp, prop));
						}

					} else
						propList.Add (new PropertyNAPointer (prop, this));

				}

				return propList;
			}
		}
		#endregion

		#region Methods
		public FieldValuePair GetFieldValue (Property prop)
		{
			var groupName = prop.Name.Split (new [] { '\n' })[0];
			if (mGroupBags.ContainsKey (groupName)) {
				var propId = GroupPropertyBag.PropertyIdentifiers.Get (prop.Name);
				return mGroupBags [groupName].GetFieldValue (propId);
			}

			return null;
		}

		public override FieldValuePair GetFieldValue (string name)
		{
			var groupName = name.Split (new [] { '\n' })[0];
			if (mGroupBags.ContainsKey (groupName)) {
				var propId = GroupPropertyBag.PropertyIdentifiers.Get (name);
				return mGroupBags [groupName].GetFieldValue (propId);
			}

			return null;
		}

		/// <summary>
		/// Reads a value without a real grid request: a spec carrying the property identifier goes
		/// through the group bag's DoGetValue, and whatever Value it sets is returned. Unknown
		/// groups give null.
		/// </summary>
		public override object GetCurrentValue (string name)
		{
			var groupName = name.Split ('\n')[0];
			if (mGroupBags.ContainsKey (groupName)) {
				var propId = GroupPropertyBag.PropertyIdentifiers.Get (name);
				var dummySpec = new PropertySpec (propId.PropertyName, string.Empty){ PropertyIdentifier = propId };
				var eventArgs = new PropertySpecEventArgs (dummySpec, null);
				mGroupBags [groupName].DoGetValue (this, eventArgs);
				return eventArgs.Value;
			}

			return null;
		}

		public override string ToString ()
		{
			var sb = new StringBuilder ();
			GroupPropertyBag pagePropBag = null;

			// Uses whichever group bag the dictionary enumerates first.
			foreach (var gBag in mGroupBags.Values) { // just get the first one
				pagePropBag = gBag;
				break;
			}

			if (pagePropBag == null)
				return string.Format (lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(192180));

			// A header with the bag's name and property count, then one formatted line per
			// property name in bag order.
			sb.AppendFormat (lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(192238), pagePropBag.PropertyName, pagePropBag.Properties.Count);

			var sortList = new List<string> ();
			foreach (var prop in pagePropBag.Properties) {
				sortList.Add (prop.Name);
			}

			foreach (var propName in sortList) {
				sb.AppendFormat (lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(192278), propName);
			}

			return sb.ToString ();
		}
		#endregion

		#region Inner/Anonymous Methods
		/// <summary>
		/// Each group bag is rebuilt against the hierarchy from ObjectFactory before its properties
		/// are copied, so Properties reflects the rebuilt state.
		/// </summary>
		private void mRebuild ()
		{
			var projHier = ObjectFactory.GetInstance<IProjectHierarchy>();
			foreach (var kvp in mGroupBags) {
				kvp.Value.Rebuild (projHier, _viewingAltitude);

				foreach (var prop in kvp.Value.Properties) {
					Properties.Add (prop);
				}
			}
		}

		private void mBag_SetValue (object sender, PropertySpecEventArgs e)
		{
			var groupName = e.Property.Name.Split (new [] { '\n' })[0];
			// Writes to properties of unknown groups are ignored.
			if (mGroupBags.ContainsKey (groupName)) {
				mGroupBags [groupName].DoSetValue (sender, e);
			}
		}

		private void mBag_GetValue (object sender, PropertySpecEventArgs e)
		{
			var groupName = e.Property.Name.Split (new [] { '\n' })[0];
			if (mGroupBags.ContainsKey (groupName)) {
				mGroupBags [groupName].DoGetValue (sender, e);
			} else {
				// Unknown groups show a fixed lookup string instead of a value.
				e.Value = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(69186);
			}
		}
		#endregion
	}
}

/*
 * Builds lists of PMBus chip objects, either from persisted settings or by probing a bus, and
 * defines chip classes that show their registers in a SmartPropertyGrid. The address-based
 * creation overloads funnel into the six-argument CreateSingleDeviceSystem. That overload makes
 * one probe chip and gets its address list from bus enumeration or by stepping addresses. It then
 * replaces the probe with one chip per address and leaves only the first connected.
 * CObderen2970Chip and CLtm4708Chip build a chip model lazily and fill the grid by category,
 * filter and telemetry flag, while XmlFileDefinedChip builds rows from an XML register description
 * and routes grid edits to per-row presenters keyed by property id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using VisualHint.SmartPropertyGrid;


using static PRINOMEX.PropertyStuff.AppPreferences;
using Linear.Common.RegisterMapping;
using System.Management;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public partial class CltPmbusSystemFactory
	{
		public static byte UberGlobalAddress = (byte)0x5b;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<IChip> CreateSingleDeviceSystem(IChipStructurePersistence persisted)
		{
			var ret = new List<IChip>();
			// Creates the chip from the persisted structure, then copies the customer, test-bench
			// and module fields across, so the returned list always holds exactly one chip.
			var chip = CltPmbusSimulatedSystem.CreateSingleChipSystem(persisted);
			chip.CustomerComment = persisted.CustomerComments;
			chip.IsTestBench = persisted.IsTestBench;
			chip.CustomerPartNumber = persisted.CustomerPartNumber;
			chip.CustomerReferenceDesignator = persisted.CustomerReferenceDesignator;
			chip.ModuleIndex = persisted.ModuleIndex;
			chip.SubModuleIndex = persisted.SubModuleIndex;
			ret.Add(chip);
			return ret;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<IChip> CreateEnumeratedDeviceSystem(bool Simulate, bool connect, bool enumerateMuxes)
		{
			// The address (0,0) is only a starting point because enumerate is true, so the bus
			// scan decides which chips are created.
			return CreateSingleDeviceSystem(new PmBusAddress(0, 0), Simulate, true, connect, enumerateMuxes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<IChip> CreateSingleDeviceSystem(PmBusAddress pmBusAddress)
		{
			// A real chip that is connected, at the given address only, with no enumeration, so
			// the result holds one chip.
			return CreateSingleDeviceSystem(pmBusAddress, false, false, true, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<IChip> CreateMaxSimulatedDeviceSystem(PmBusAddress pmBusAddress)
		{
			// Same as the previous overload but with connect false, so no Connect or Disconnect
			// call is made on any chip.
			return CreateSingleDeviceSystem(pmBusAddress, false, false, false, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<IChip> CreateSingleDeviceSystem(PmBusAddress pmBusAddress, bool Simulate, bool enumerate, bool connect, bool enumerateMuxes)
		{
			return CreateSingleDeviceSystem(pmBusAddress, Simulate, enumerate, connect, 1, enumerateMuxes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<IChip> CreateSingleDeviceSystem(PmBusAddress pmBusAddress, bool Simulate, bool enumerate, bool connect, int numChips, bool programMuxes)
		{
			var ret = new List<IChip>();
			// This first chip acts only as a probe: it may be used for enumeration and is dropped
			// by ret.Clear below.
			ret.Add(CltPmbusSimulatedSystem.CreateSingleChipSystem(pmBusAddress, Simulate, connect));

			List<PmBusAddress> itemsToActivate;
			if (enumerate)
			{
				// With enumerate, the probe scans the bus and the returned address list decides
				// how many chips are built.
				itemsToActivate = ret[0].EnumerateBus();
			}
			else
			{
				itemsToActivate = new List<PmBusAddress>();
				// Addresses step by 2 in the byte form that carries the read bit, so consecutive
				// 7-bit addresses result; e.g. 0xB6 with numChips 3 gives 0xB6, 0xB8, 0xBA, and
				// the byte cast wraps past 0xFF.
				for (int i = 0; i < numChips; i++)
				{
					itemsToActivate.Add(new PmBusAddress((byte)(pmBusAddress.AddressWithReadBit + i*2), 0));
				}
			}

			// An empty list (from enumeration, or numChips of zero or less) aborts before any
			// replacement chip is created.
			if (itemsToActivate.Count == 0)
			{
				throw new Exception("Unable to locate a PlayIC supported target device on I2C adress 0x5B.");
			}

			if (connect)
			{
				// The probe is disconnected before new chips are created for the same addresses,
				// so it is not left connected once dropped.
				ret[0].Disconnect();
			}

			ret.Clear();

			foreach (var a in itemsToActivate)
			{
				// Each new chip is created connected when connect is true and then disconnected
				// right away, leaving all of them idle.
				var temp = CltPmbusSimulatedSystem.CreateSingleChipSystem(a, Simulate, connect);
				ret.Add(temp);
				if (connect)
				{
					temp.Disconnect();
				}
			}

			if (connect)
			{
				// Only the first chip is reconnected; the rest stay disconnected until something
				// else connects them.
				ret[0].Connect();
			}

			return ret;
		}

		/// <summary>
		/// Pairs a category name with its registers and the grid row they are appended under; that
		/// row is null after the one-argument constructor until the setter assigns it.
		/// </summary>
		public class CategoryList
		{
			List<RegisterModelBase> _registerList;
			string _category;
			private PropertyEnumerator _categoryPropertyEnum;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CategoryList(string category, PropertyEnumerator categoryPropertyEnum)
			{

				_registerList = new List<RegisterModelBase>();
				_category = category;
				_categoryPropertyEnum = categoryPropertyEnum;
			}

			public CategoryList(string category)
				: this(category, null)
			{
			}

			public List<RegisterModelBase> RegisterList
			{
				get { return _registerList; }
			}
			public string Category
			{
				get { return _category; }
			}

			public PropertyEnumerator CategoryPropertyEnum
			{
				get
				{
					return _categoryPropertyEnum;
				}
				set
				{
					_categoryPropertyEnum = value;
				}
			}
		}

		/// <summary>
		/// Chip whose register model comes from a page property bag; createModelAndBuilder makes
		/// the model and grid view builder once and reuses them afterwards.
		/// </summary>
		public class CObderen2970Chip : ChipModelDefinedChip
		{

			private ChipPropertyGridViewBuilder _viewBuilder;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CObderen2970Chip(IChipStructurePersistence persist) : base(persist)
			{

			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void CLEAR_FAULTS()
			{
				// Saves the fault-enable word, writes zero to it, reads the fault latch register,
				// then writes the saved value back, so the enable settings end up as they were.
				var val = mTransport.SmBusTransport.ReadWord(Address, CltPmbusCommand.FAULT_EN_OBDEREN2970).EntireWord;
				mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.FAULT_EN_OBDEREN2970, new SmBusWord(0));
				mTransport.SmBusTransport.ReadWord(Address, CltPmbusCommand.FAULT_LA_OBDEREN2970);
				mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.FAULT_EN_OBDEREN2970, new SmBusWord(val));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void RESTORE_USER_ALL()
			{

			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void STORE_USER_ALL()
			{

			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ConnectToPropBag(PagePropertyBag bag)
			{
				// The model must exist before it can be connected, so creation runs first; repeat
				// calls reuse the existing model and builder.
				createModelAndBuilder(bag);
				_chipModel.ConnectToPropBag(bag);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
			{
				// Nothing is drawn unless the registry holds a bag for GlobalPage.PageRef.
				if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef)) { return; }

				var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
				ConnectToPropBag(bag);

				// The category argument narrows rows only when non-empty and not a TEST BENCH tab;
				// the filter applies only when non-empty and the category is neither TEST BENCH
				// nor QUERIES.
				var withCategory = !string.IsNullOrEmpty(category) && !category.StartsWith("TEST BENCH");
				var withFilter = !string.IsNullOrEmpty(filter) && (!category.StartsWith("TEST BENCH") && !category.StartsWith("QUERIES"));

				grid.BeginUpdate();
				grid.Clear();
				grid.SelectedObject = null;

				// One counter numbers both category rows and property rows, so every appended item
				// gets a distinct id starting at 1.
				var count = 1;
				var categories = new Dictionary<string, CategoryList>();

				foreach (var a in _viewBuilder.Properties)
				{
					// Grouping uses the raw category, while the category argument is compared
					// against the display tab name derived from it.
					var Category = this._chipModel.GetRegCategory(a);
					var CategoryDisplay = TabNames.GetTabNameForCategory(Category);

					var filtered = false;
					if (withFilter)
					{
						filtered = !a.Fvp.FiltersIncludedIn.Contains(filter);
					}

					if (filtered) { continue; }

					if (withCategory)
					{
						if (!CategoryDisplay.Equals(category)) { continue; }
					}

					// Telemetry mode lists only status entries and normal mode only non-status
					// ones, so each property appears in exactly one of the two views.
					if (showTelemetryOnly && !a.Fvp.IsStatus) { continue; }

					if (!showTelemetryOnly && a.Fvp.IsStatus) { continue; }

					// A root row is appended the first time a category appears; e.g. properties in
					// categories A, A, B get ids 1 (A row), 2, 3, 4 (B row), 5.
					if (!categories.ContainsKey(Category))
					{
						var categoryProp = grid.AppendRootCategory(count++, Category);
						categories.Add(Category, new CategoryList(Category, categoryProp));
					}

					categories[Category].RegisterList.Add(a);
					// Each row is bound to the chip model by register name, which also serves as
					// the row label.
					var prop = grid.AppendProperty(categories[Category].CategoryPropertyEnum, count++, a.RegName, this._chipModel, a.RegName, "Status");
					grid.EnableProperty(prop, true);
				}

				grid.EndUpdate();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void createModelAndBuilder(PagePropertyBag bag)
			{
				// The null checks keep an existing model, so a subclass that assigns _chipModel
				// before calling base keeps its own model and still gets a view builder.
				if (_chipModel == null)
				{
					_chipModel = Obderen2970ChipModel.BuildModelFromBag(bag);
				}

				if (_viewBuilder == null)
				{
					_viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
				}
			}
		}

		/// <summary>
		/// Keeps the grid behavior of CObderen2970Chip but supplies its own chip model and
		/// fault-enable command.
		/// </summary>
		public class CLtm4708Chip : CObderen2970Chip
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CLtm4708Chip(IChipStructurePersistence persist) : base(persist)
			{

			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void CLEAR_FAULTS()
			{
				// Same save, zero, latch-read, restore order as the base class, with the enable
				// word at FAULT_EN_LTM4708.
				var val = mTransport.SmBusTransport.ReadWord(Address, CltPmbusCommand.FAULT_EN_LTM4708).EntireWord;
				mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.FAULT_EN_LTM4708, new SmBusWord(0));
				mTransport.SmBusTransport.ReadWord(Address, CltPmbusCommand.FAULT_LA_OBDEREN2970);
				mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.FAULT_EN_LTM4708, new SmBusWord(val));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void createModelAndBuilder(PagePropertyBag bag)
			{
				if (_chipModel == null)
				{
					// Assigned before calling base so the base null check keeps this model and
					// only creates the view builder.
					_chipModel = Ltm4708ChipModel.BuildModelFromBag(bag);
				}

				base.createModelAndBuilder(bag);
			}
		}

		[Serializable]
		public abstract class ChipModelDefinedChip : CPmbusChipBase
		{
			protected ChipModel _chipModel;

			protected abstract void createModelAndBuilder(PagePropertyBag bag);

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ChipModelDefinedChip(IChipStructurePersistence persist) : base(persist)
			{
				// With persisted data, the bag for page 0 of the persisted chip id is connected
				// during construction, so the overridden createModelAndBuilder runs here, before
				// the derived constructor bodies.
				if (persist != null)
				{
					var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(new PageRef(persist.ChipId, 0));
					ConnectBag(bag);
				}
			}


			/// <summary>
			/// Null until createModelAndBuilder has assigned a model.
			/// </summary>
			public override object PropertyModel
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _chipModel; }
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void RefreshGrid(PropertyGrid grid)
			{
				grid.Refresh();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ConnectBag(PagePropertyBag bag)
			{
				createModelAndBuilder(bag);
				_chipModel.ConnectToPropBag(bag);
			}
		}

		[Serializable]
		public partial class XmlFileDefinedChip : CPmbusChipBase
		{
			/// <summary>
			/// The three maps are keyed by grid property id: the field and recorded parent id of
			/// each row, the parent id alone, and the presenter that handles edits to that row.
			/// </summary>
			private MfrDescription _mfrDescription;
			private Dictionary<int, RegisterFieldPropertyRef> _registerMap;
			private Dictionary<int, RegFieldPropGridPresenterBaseBase> _fieldPresenterMap;
			private Dictionary<int, int> _fieldToRegisterMap;
			/// <summary>
			/// Tells PopulatePropGrid that a handler was attached by an earlier populate.
			/// </summary>
			private bool everInited;
			private Dictionary<string, CategoryList> _categories;
			private MyLatch _myLatch;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public XmlFileDefinedChip(MfrDescription desc)
			{
				_registerMap = new Dictionary<int, RegisterFieldPropertyRef>();
				_fieldPresenterMap = new Dictionary<int, RegFieldPropGridPresenterBaseBase>();
				_fieldToRegisterMap = new Dictionary<int, int>();
				_myLatch = new MyLatch();

				_mfrDescription = desc;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void RefreshGrid(PropertyGrid grid)
			{
				grid.Refresh();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ConnectToPropBag(PagePropertyBag bag)
			{

			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
			{
				// The handler is removed before it is added again, so repopulating the same grid
				// leaves one subscription from this chip.
				if (everInited)
				{
					grid.PropertyChanged -= somePropertyChanged;
				}

				everInited = true;
				grid.PropertyChanged += somePropertyChanged;

				var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

				grid.Clear();
				var id = 1;
				// The maps are cleared together with the grid because ids restart at 1 and stale
				// entries would make Dictionary.Add throw.
				_registerMap.Clear();
				_fieldToRegisterMap.Clear();
				_fieldPresenterMap.Clear();
				_categories = new Dictionary<string, CategoryList>();

				foreach (var reg in _mfrDescription.XmlChipDef.Registers)
				{

					// The register's value entry is looked up by command address; its data byte
					// count picks an 8-bit or 16-bit register whose whole-register field spans
					// bits 7..0 or 15..0, and any other size throws.
					FieldValuePair fvp = bag.GetFieldValue((int)reg.CommandAddress);

					RegisterBitFieldBase regField = null;

					Register baseReg = null;

					var numBytes = fvp.PmbusCommand.NumDataBytes;

					switch (numBytes)
					{
						case 1:
							{
								baseReg = new ByteRegister(null, fvp.PmbusCommand.Command);
								regField = new GenericHexBitField(baseReg, (int)7, 0, reg.Name);
							}
							break;
						case 2:
							{
								baseReg = new WordRegister(null, fvp.PmbusCommand.Command);
								regField = new GenericHexBitField(baseReg, (int)15, 0, reg.Name);
							}
							break;
						default:
							throw new NotImplementedException();
					}

					var parentId = id;
					// The register row goes in at top level, and its actual grid id becomes the
					// parent id recorded for its field rows.
					var parentEnum = appendRegister(bag, grid, regField, fvp, null, parentId, ref id, reg);
					parentId = parentEnum.Property.Id;

					foreach (var xmlField in reg.Fields_)
					{
						RegisterBitFieldBase fieldToUse = null;

						// RawBits fields become child rows over their bit range of the same
						// register; Choice fields are skipped and any other type throws.
						switch (xmlField.FieldType)
						{
							case eFieldType.RawBits:
								fieldToUse = new GenericHexBitField(baseReg, xmlField.HiBit, xmlField.LoBit, xmlField.FieldName);
								break;
							case eFieldType.Choice:
								continue;
							default:
								throw new NotImplementedException();
						}
						appendRegister(bag, grid, fieldToUse, fvp, parentEnum, parentId, ref id, reg);
					}

					// Only the register row is enabled explicitly here.
					grid.EnableProperty(parentEnum, true);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private PropertyEnumerator appendRegister(PagePropertyBag bag, PropertyGrid pg, RegisterBitFieldBase regField, FieldValuePair fvp, PropertyEnumerator parentEnum, int registerId, ref int childId, XmlRegDef reg)
			{

				var actualParent = parentEnum;
				var actualParentId = registerId;

				// Top-level rows go under one category with an empty name, created once per
				// populate; e.g. for the first register, id 1 becomes the category row, the
				// register row gets id 3 and its first field row id 4 with parent 3.
				if (parentEnum == null)
				{
					var category = "";

					if (!_categories.ContainsKey(category))
					{
						var categoryProp = pg.AppendRootCategory(childId++, category);
						_categories.Add(category, new CategoryList(category, categoryProp));
					}

					actualParent = _categories[category].CategoryPropertyEnum;

					actualParentId++;
					childId = childId + 1;
				}

				// Only ushort and byte value types are handled; the row starts at zero and a
				// matching word or byte presenter is created for it.
				var t = regField.FieldValueType;

				var val = (object)null;
				if (t == typeof(ushort))
				{
					val = (ushort)0;
				}
				else if (t == typeof(Byte))
				{
					val = (Byte)0;
				}
				else
				{
					throw new NotImplementedException();
				}

				var desc = "";
				var attrs = new Attribute[0];
				// Ids come from childId and the increment at the end keeps them unique within a
				// populate, which Add requires.
				_registerMap.Add(childId, new RegisterFieldPropertyRef(regField, actualParentId, fvp));
				_fieldToRegisterMap.Add(childId, actualParentId);
				var result = pg.AppendManagedProperty(actualParent, childId, regField.Name, t, val, desc, attrs);

				if (t == typeof(ushort))
				{
					_fieldPresenterMap.Add(childId, new WordRegFieldPropGridPresenter(new PropgridViewBase<ushort>(result.Property), regField, fvp));
				}
				else if (t == typeof(Byte))
				{
					_fieldPresenterMap.Add(childId, new ByteRegFieldPropGridPresenter(new PropgridViewBase<Byte>(result.Property), regField, fvp));
				}
				else
				{
					throw new NotImplementedException();
				}
				childId = childId + 1;
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			void somePropertyChanged(object sender, PropertyChangedEventArgs e)
			{
				// Grid edits go to the presenter stored under the edited row's id; an id with no
				// presenter, such as a category row, makes the lookup throw KeyNotFoundException.
				var id = e.PropertyEnum.Property.Id;
				(_fieldPresenterMap[id]).OnViewValueChanged();
			}

			/// <summary>
			/// Links a grid row to its register field, its recorded parent id and the bag value
			/// entry.
			/// </summary>
			private class RegisterFieldPropertyRef
			{
				private RegisterBitFieldBase _field;
				private int _propgridId;
				private FieldValuePair _fieldValuePair;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public RegisterFieldPropertyRef(RegisterBitFieldBase field, int propgridId, FieldValuePair fieldValuePair)
				{
					_field = field;
					_propgridId = propgridId;
					_fieldValuePair = fieldValuePair;
				}

				public RegisterBitFieldBase Field
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return _field; }
				}

				public int PropgridId
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return _propgridId; }
				}

				public FieldValuePair FieldValuePair
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return _fieldValuePair; }
				}
			}

			/// <summary>
			/// Adapts a grid Property to IRegisterView, reading and writing its value as T; a
			/// stored value of another type makes the getter's cast throw.
			/// </summary>
			public class PropgridViewBase<T> : IRegisterView<T> where T : struct
			{
				public Property _property;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public PropgridViewBase(Property property)
				{
					_property = property;
				}

				public T ViewValue
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return (T)_property.Value.GetValue(); }
					[MethodImpl(MethodImplOptions.NoInlining)]
					set { _property.Value.SetValue(value); }
				}

				public event EventHandler OnGUIValueChanged;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public void FireTextChanged(object sender, PropertyChangedEventArgs e)
				{
					// Raises OnGUIValueChanged only when it has subscribers.
					if (OnGUIValueChanged != null) { OnGUIValueChanged(sender, e); }
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public void RefreshView()
				{
					//these two cases are a bit of a hack. we should be able to just call UpdateInPlaceControlFromValue
					//but currently does not propagate from a child property (bit field) to the parent (register) without this
					if (_property.ParentGrid.InPlaceControl != null && _property.ParentGrid.InPlaceControl.Visible)
					{
						// When the visible in-place editor is a TextBox, its text is overwritten
						// with the current value before the grid refreshes the editor from the
						// value.
						if (_property.ParentGrid.InPlaceControl as System.Windows.Forms.TextBox != null)
						{
							(_property.ParentGrid.InPlaceControl as System.Windows.Forms.TextBox).Text = _property.Value.GetValue().ToString();
							(_property.ParentGrid.InPlaceControl as System.Windows.Forms.TextBox).Invalidate();
						}
					}
					_property.ParentGrid.UpdateInPlaceControlFromValue();
				}
			}

			/// <summary>
			/// Non-generic base so presenters for byte and word rows can share one dictionary.
			/// </summary>
			public abstract class RegFieldPropGridPresenterBaseBase : IPresenter
			{
				public abstract void OnViewLoaded();
				public abstract void OnViewValueChanged();

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected RegFieldPropGridPresenterBaseBase()
				{

				}
			}

			public abstract partial class RegFieldPropGridPresenterBase<T> : RegFieldPropGridPresenterBaseBase
			{
				/// <summary>
				/// Each presenter owns its own latch, separate from the chip's _myLatch.
				/// </summary>
				private MyLatch _myLatch;

				protected RegisterBitFieldBase _wholeRegField;
				protected IRegisterView<T> _view;
				protected FieldValuePair _fvp;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public RegFieldPropGridPresenterBase(IRegisterView<T> view, RegisterBitFieldBase wholeRegField, FieldValuePair fvp)
				{
					_myLatch = new MyLatch();
					_wholeRegField = wholeRegField;
					_view = view;
					_fvp = fvp;
					// Both directions are wired at construction: view edits call the EventArgs
					// overload, and the value entry calls fvp_OnValueChanged.
					view.OnGUIValueChanged += OnViewValueChanged;
					fvp.SetChangedHandler(fvp_OnValueChanged);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public override void OnViewValueChanged()
				{
					// Grid-driven changes redraw the view from the model. View events update the
					// model from the view. Both go through the same latch instance.
					_myLatch.RunLatchedOperation(templateUpdateViewFromModel);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public override void OnViewLoaded()
				{
					// The initial load draws the view from the model without going through the
					// latch.
					templateUpdateViewFromModel();
				}

				protected abstract void updateViewFromModel();

				[MethodImpl(MethodImplOptions.NoInlining)]
				public void OnViewValueChanged(object sender, EventArgs e)
				{
					// This overload is the one subscribed to the view event and runs
					// handleViewValueChanged; the parameterless overload, called from the chip's
					// grid handler, runs templateUpdateViewFromModel.
					_myLatch.RunLatchedOperation(handleViewValueChanged);
				}
			}
		}
	}
}

/*
 * Drives a family of PMBus hot-swap and power-management chips over SMBus and lays their registers
 * out in a property grid. Each chip class picks a chip model from the manufacturer type in a page
 * property bag, wraps it in a view builder, and then groups the builder's properties by category
 * for display. Every grid refresh first looks up the chip's bag in the page registry and connects
 * it, so the model and builder exist before any property is read. The command overrides are
 * read-modify-write or single writes through the shared transport, and some of them are gated by
 * application preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.Core.Logging;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	partial class CltPmbusSystemFactory
	{
		public partial class CObderen4283__SLASH__4Chip : ChipModelDefinedChip
		{
			#region safeties

			#endregion safeties

			#region constructors

			#endregion constructors

			#region Obderen4283 Specialization

			#region CommandsAndMethods

			/// <summary>
			/// Runs up to five independent clean-up steps, each gated by its own preference, in a
			/// fixed order. A failing bus access throws out of the method, so every step after it
			/// is skipped.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void CLEAR_FAULTS()
			{
				if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.Obderen428XHotSwapClearRamFaultLogOnClear)
				{
					// Writing zero to this register is how the fault log is cleared when the
					// preference is on.
					mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.FAULT_OBDEREN4283__SLASH__4, 0);
				}

				if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.Obderen428XHotSwapClearAdcAlertLogOnClear)
				{
					// Clears five consecutive command codes, starting at the ADC alarm log
					// command. Before the next code is written, waitEEDone has to report that the
					// chip is idle.
					for (int i = 0; i < 5; i++)
					{
						// The base command plus i is cast to byte, so the code wraps within eight
						// bits; a base of 0xFE would give 0xFE, 0xFF, 0x00, 0x01 and 0x02.
						mTransport.SmBusTransport.WriteByte(Address, new SmBusCommand((ushort) (byte) (CltPmbusCommand.ADC_ALARM_LOG_OBDEREN4283__SLASH__4.Command + i)), 0);
						// Blocks until the status bit polled in waitEEDone reads clear, so each
						// log write finishes before the next starts.
						waitEEDone();
					}
				}

				// 4283 doesn't have RESET_MAX_MIN command
				if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.Obderen428XHotSwapClearPeaksOnClear)
				{
					// Peaks are reset register by register through CLEAR_PEAKS instead of a single
					// chip command.
					CLEAR_PEAKS();
				}

				if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.Obderen428XHotSwapClearMeterOnClear)
				{
					// This read goes through mTransport.ReadByte, while the write below goes
					// through SmBusTransport.
					var val = mTransport.ReadByte(Address, CltPmbusCommand.METER_CONTROL_STATUS_OBDEREN4283__SLASH__4);
					// If the top bit is already set, the register is left untouched.
					if ((val & (byte) 0x80) == 0)
					{
						// Only the top bit is forced on; for example, 0x15 becomes 0x95.
						byte val2 = (byte) (val | 0x80);
						mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.METER_CONTROL_STATUS_OBDEREN4283__SLASH__4, val2);
						// Holds the top bit set for half a second, then writes the original byte
						// back, so the pulse leaves the other bits unchanged.
						System.Threading.Thread.Sleep(500);
						mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.METER_CONTROL_STATUS_OBDEREN4283__SLASH__4, val);
					}
				}

				// The register is read again here because the meter step above may have rewritten
				// it, and this clear must start from its current contents.
				if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.Obderen428XHotSwapClearAlertbOnClear)
				{
					var val = mTransport.SmBusTransport.ReadByte(Address, CltPmbusCommand.METER_CONTROL_STATUS_OBDEREN4283__SLASH__4);
					// Masking with 0xF7 clears only bit 3; for example, 0x2C becomes 0x24.
					mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.METER_CONTROL_STATUS_OBDEREN4283__SLASH__4, (byte) (val & 0xF7));
				}
			}

			/// <summary>
			/// Resets every peak register pair listed below with two word writes per pair, in list
			/// order.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void CLEAR_PEAKS()
			{
				// The variable names are the reverse of their use: the one named for MAX (0xFFFF)
				// goes to each MIN register, and the one named for MIN (0) goes to its partner.
				SmBusWord CLEAR_MIN_VALUE = new SmBusWord(0);
				SmBusWord CLEAR_MAX_VALUE = new SmBusWord(0xFFFF);

				// Each entry is the MIN command of a pair. The partner register is taken to sit at
				// the next command code.
				var peakList = new CltPmbusCommand[] {CltPmbusCommand.SENSE_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.RTNS_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.POWER_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.ADIN1_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.ADIN2_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.ADIN3_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.ADIN4_MIN_OBDEREN4283__SLASH__4,
					CltPmbusCommand.ADIO1_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.ADIO2_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.ADIO3_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.ADIO4_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.DRNS_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.DRAIN_MIN_OBDEREN4283__SLASH__4, 
					CltPmbusCommand.SENSE1_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.SENSE2_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.ADIN12_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.ADIN34_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.ADIO12_MIN_OBDEREN4283__SLASH__4, CltPmbusCommand.ADIO34_MIN_OBDEREN4283__SLASH__4, 
				};

				foreach (var pCmd in peakList)
				{
					mTransport.SmBusTransport.WriteWord(Address, pCmd, CLEAR_MAX_VALUE); // MIN value
					// The partner code is derived as CommandByte + 1, truncated to a byte; for a
					// MIN at 0x40, the partner write goes to 0x41.
					SmBusCommand maxCmd = new SmBusCommand((ushort) (byte) (pCmd.CommandByte + 1));
					mTransport.SmBusTransport.WriteWord(Address, maxCmd, CLEAR_MIN_VALUE); // MAX value
				}
			}

			#endregion // CommandsAndMethods

			#region ViewGridBuilder

			/// <summary>
			/// Rebuilds the whole grid from the view builder's properties. It either groups them
			/// flat by each property's main category, or, on a named tab, under every header
			/// category that maps to that tab.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
			{
				// With no global page bag there is nothing to bind to, so the grid is left as it
				// was.
				if (!ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
				{
					return;
				}

				// Connecting the bag also creates the model and view builder on first use, which
				// the loop below depends on.
				var bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(this);
				ConnectToPropBag(bag);
				// Tab mode applies only when category is non-empty and does not start with "All".
				// Null, "" and "All…" all give the flat layout.
				bool isEEChipRails = !string.IsNullOrEmpty(category) && !category.StartsWith("All");

				// Clear and all appends happen between BeginUpdate and EndUpdate, so the grid
				// redraws once.
				grid.BeginUpdate();

				grid.Clear();
				grid.SelectedObject = null;

				// One counter supplies ids for categories and properties alike. The first category
				// gets 1, its first property 2, and so on.
				int n = 1;
				Dictionary<string, CategoryList> categoryLists = new Dictionary<string, CategoryList>();

				// Categories go into the grid in the order a property first names them.
				foreach (var prop in _viewBuilder.Properties)
				{
					// These two checks keep exactly one kind of property: status properties when
					// showTelemetryOnly is set, non-status ones otherwise.
					if (showTelemetryOnly && !prop.Fvp.IsStatus)
					{
						continue;
					}
					if (!showTelemetryOnly && prop.Fvp.IsStatus)
					{
						continue;
					}

					var categoryName = _chipModel.GetRegCategory(prop);
					if (!isEEChipRails)
					{
						if (!categoryLists.ContainsKey(categoryName))
						{
							PropertyEnumerator category2 = grid.AppendRootCategory(n++, categoryName);
							categoryLists.Add(categoryName, new CategoryList(categoryName, category2));
						}

						categoryLists[categoryName].RegisterList.Add(prop);
						var item = grid.AppendProperty(categoryLists[categoryName].CategoryPropertyEnum, n++, prop.RegName, _chipModel, prop.RegName,
							"");
						// As a result, every row is disabled in telemetry mode and enabled
						// otherwise.
						grid.EnableProperty(item, prop.Fvp.IsStatus == false); // disable telemetry					
					}
					else
					{
						// A property can list several header categories, so in tab mode it may
						// appear under more than one root category.
						var registerCategories = _chipModel.GetRegCategories(prop);
						foreach (var registerHeaderCategory in registerCategories)
						{
							// A header category is kept only if its tab name equals the requested
							// category exactly.
							if (TabNames.GetTabNameForCategory(registerHeaderCategory).Equals(category))
							{

								if (!categoryLists.ContainsKey(registerHeaderCategory))
								{
									PropertyEnumerator category2 = grid.AppendRootCategory(n++, registerHeaderCategory);
									categoryLists.Add(registerHeaderCategory, new CategoryList(registerHeaderCategory, category2));
								}

								categoryLists[registerHeaderCategory].RegisterList.Add(prop);

								var item = grid.AppendProperty(categoryLists[registerHeaderCategory].CategoryPropertyEnum, n++, prop.RegName, _chipModel, prop.RegName,
									"");
								grid.EnableProperty(item, prop.Fvp.IsStatus == false); // disable telemetry					
							}
						}
					}
				}


				grid.EndUpdate();
			}


			#endregion // ViewGridBuilder

			#region PropertyHelpers

			/// <summary>
			/// Chooses the chip model once, from the manufacturer type in the bag. After that,
			/// later bags do not change the model or the builder.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected override void createModelAndBuilder(PagePropertyBag bag)
			{

				if (_chipModel == null)
				{
					if (bag.ChipInfo.MfrAndRev.MfrType == Linear.Common.Interfaces.eMfrType.Obderen4284)
					{
						_chipModel = new Obderen4284ChipModel();
					}
					else if (bag.ChipInfo.MfrAndRev.MfrType == Linear.Common.Interfaces.eMfrType.Obderen4283)
					{
						_chipModel = new Obderen4283ChipModel();
					}
					else
					{
						// Any type other than the two handled above throws here, so the builder is
						// never created for it.
						throw new NotImplementedException("Chip type not supported yet");
					}
				}

				// The builder is tied to the model chosen above and is created only once.
				if (_viewBuilder == null)
				{
					_viewBuilder = new ChipPropertyGridViewBuilder(this._chipModel);
				}

			}

			#endregion // PropertyHelpers

			#region cmdHelper

			/// <summary>
			/// Polls SYSTEM_STATUS back to back, with no delay and no retry limit. It returns only
			/// after a read shows bit 2 (value 4) clear, and a read exception reaches the caller.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void waitEEDone()
			{
				bool Done = false;

				do
				{
					var val = mTransport.SmBusTransport.ReadByte(Address, CltPmbusCommand.SYSTEM_STATUS_OBDEREN4283__SLASH__4);
					Done = (val & 4) == 0;
				} while (!Done);

				return;
			}

			#endregion

			#endregion // OBDEREN4283 Specialization
		}
	}

	partial class CltPmbusSystemFactory
	{
		/// <summary>
		/// Covers the types mapped to Obderen4286ChipModel. Grid rows are grouped through a sorted
		/// category map.
		/// </summary>
		[Serializable]
		public class CObderen4286Chip 
            : ChipModelDefinedChip
		{
            #region CONSTRUCTORS

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CObderen4286Chip(IChipStructurePersistence persist)
				: base(persist)
			{
                
            }

            #endregion // CONSTRUCTORS

            #region OBDEREN428x Specialization

            #region safeties
            /// <summary>
            /// Created on first use by createModelAndBuilder from the chosen chip model. Both
            /// getSortedCategories and PopulatePropGrid read it.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

			#endregion safeties

			#region constructors
			#endregion constructors

			#region obderen4286a Specialization
			#region wrappers

			#region QrApiParams
			/// <summary>
			/// Returns null if no model has been created yet, or if the model is of another type.
			/// </summary>
			public Obderen4286ChipModel Model
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return _chipModel as Obderen4286ChipModel;
				}
			}
			#endregion QrApiParams

			#region CommandsAndMethods
			/// <summary>
			/// Builds a chip with no persistence and creates its model at once. An unsupported
			/// manufacturer type throws NotImplementedException.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static CObderen4286Chip BuildFromPropBag(PagePropertyBag bag)
			{
				CObderen4286Chip chipToCreate = new CObderen4286Chip(null);
				chipToCreate.createModelAndBuilder(bag);

				return chipToCreate;
			}
			/// <summary>
			/// Creating the model first is required, because _chipModel is null until
			/// createModelAndBuilder runs.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ConnectToPropBag(PagePropertyBag bag)
			{
				createModelAndBuilder(bag);
				_chipModel.ConnectToPropBag(bag);
			}
			/// <summary>
			/// The store work all happens in this call; the matching WAIT overrides below do
			/// nothing.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void BEGIN_STORE_USER_ALL()
			{
				STORE_USER_ALL();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void BEGIN_RESTORE_USER_ALL()
			{
				RESTORE_USER_ALL();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void WAIT_RESTORE_USER_ALL_COMPLETE()
			{

			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void WAIT_STORE_USER_ALL_COMPLETE()
			{

			}
			/// <summary>
			/// Read-modify-write that sets bits 5 and 6 and keeps the rest; for example, 0x01
			/// becomes 0x61.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void CLEAR_FAULT_LOG()
			{
				byte setval = CPmbusChipBase.mTransport.SmBusTransport.ReadByte(Address, CltPmbusCommand.MFR_LOG_CONTROL);
				setval |= 0x60;
				CPmbusChipBase.mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.MFR_LOG_CONTROL, setval);
			}

			/// <summary>
			/// Does nothing unless the reboot preference is set.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void RebootChip()
			{
                if(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.RebootObderen428xHotSwapOnSystemReboot)
                { 
				                // The control byte is read before faults are cleared, and every
				                // later write is built from this same snapshot.
				                byte setval = CPmbusChipBase.mTransport.SmBusTransport.ReadByte(Address, CltPmbusCommand.MFR_REBOOT_CONTROL);

				                // Clear all faults before the reboot
				                CLEAR_FAULTS();
				                // The first write makes sure bit 3 is low before the rising write;
				                // for example, setval 0x07 gives 0x07.
				                byte uu = (byte)(setval & (~0x08));
				                CPmbusChipBase.mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.MFR_REBOOT_CONTROL, uu);

				                uu = (byte) (setval | (0x08));
				                // Continuing the example, 0x07 | 0x08 = 0x0F and 0x0F & 0xF8 =
				                // 0x08. Bit 3 is set and bits 0 to 2 are cleared.
				                uu = (byte)(uu & 0xF8);
				                CPmbusChipBase.mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.MFR_REBOOT_CONTROL, uu);// start the reboot by setting the bit high
				 

				                // wait for the reboot to complete
				                int retry = 20;
				                // At most 20 tries, 100 ms apart, which is about two seconds. The
				                // loop stops early when bit 10 of the status word reads set.
				                while (retry > 0)
				                {
					                System.Threading.Thread.Sleep(100);
					                retry--;

					                // Failed reads are swallowed, so polling goes on until the bit
					                // is seen or the retries run out. No error is raised on
					                // timeout.
					                try
					                {
						                // sequencing complete bit
						                var d = CPmbusChipBase.mTransport.SmBusTransport.ReadWord(Address, CltPmbusCommand.MFR_SYSTEM_STATUS1);
						                if ((d.EntireWord & (1 << 10)) != 0)
							                break;
					                }
					                catch
					                {
						                // ignore exception. as this command is expecteded to throw I2C/smbus error
					                }
				                }

				                // Remove RESTART bits
				                uu = (byte)(setval & (~0x08));
				                // Writes the snapshot back with bit 3 cleared, whether or not the
				                // poll saw the bit; in the example this is 0x07.
				                CPmbusChipBase.mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.MFR_REBOOT_CONTROL, uu);
                }
			}

			/// <summary>
			/// Resets all peaks with one send-byte command.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void CLEAR_PEAKS()
			{
				CPmbusChipBase.mTransport.SendByte(Address, CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN);

			}

			#endregion CommandsAndMethods

			#region ViewGridBuilder

			/// <summary>
			/// Filters the view builder's properties and groups them into a map whose key order
			/// comes from SubCategoryComparer. The grid enumerator of each entry is left null until
			/// PopulatePropGrid fills it.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
			{
				SortedDictionary<string, CategoryList> sortedCategories = new SortedDictionary<string, CategoryList>(new SubCategoryComparer());

                // Tab mode means category is non-empty and does not start with "All", the same
                // rule as the flat-versus-tab choice above.
                bool isEEChipRails = (!string.IsNullOrEmpty(category) && !category.StartsWith("All"));

                // The filter applies only when it is non-empty and starts with neither "All" nor
                // "Indicated Change".
                bool isFilter = (!string.IsNullOrEmpty(filter) && !filter.StartsWith("All") && !filter.StartsWith("Indicated Change"));
				
				foreach (var prop in _viewBuilder.Properties)
				{
					if (showTelemetryOnly && !prop.Fvp.IsStatus)
					{
						continue;
					}
					if (!showTelemetryOnly && prop.Fvp.IsStatus)
					{
						continue;
					}

					var categoryName = _chipModel.GetRegCategory(prop);

					bool skip = false;
					if (isFilter)
					{
						// When the filter applies, a property survives only if its filter list
						// contains this exact string.
						skip = !prop.Fvp.FiltersIncludedIn.Contains(filter);
					}

					if (skip)
						continue;
					// In flat mode each property goes under its main category. In tab mode it goes
					// under each header category whose tab name matches.
					if (!isEEChipRails)
					{
						if (!sortedCategories.ContainsKey(categoryName))
						{
							sortedCategories.Add(categoryName, new CategoryList(categoryName, null));
						}
						sortedCategories[categoryName].RegisterList.Add(prop);
					}
					else
					{
						var registerCategories = _chipModel.GetRegCategories(prop);
						foreach (var registerHeaderCategory in registerCategories)
						{
							if (TabNames.GetTabNameForCategory(registerHeaderCategory).Equals(category))
							{
								if (!sortedCategories.ContainsKey(registerHeaderCategory))
								{
									sortedCategories.Add(registerHeaderCategory, new CategoryList(registerHeaderCategory, null));
								}

								sortedCategories[registerHeaderCategory].RegisterList.Add(prop);
							}
						}
					}
				}

				return sortedCategories;
			}

			/// <summary>
			/// Builds the grid from getSortedCategories, so root categories appear in comparer
			/// order rather than in the order they are met.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
			{
				if (!ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
				{
					return;
				}

				var bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(this);
				ConnectToPropBag(bag);

				// The map is built before BeginUpdate, so an exception from model lookups leaves
				// the grid untouched.
				var categories = getSortedCategories(category, filter, showTelemetryOnly);

				grid.BeginUpdate();

				grid.Clear();
				grid.SelectedObject = null;

				// Ids are shared between categories and rows. With category A holding two rows and
				// B holding one, the ids are A=1, rows 2 and 3, B=4, row 5.
				int categoryHack = 1;
				foreach(var categoryName in categories.Keys)
				{
					PropertyEnumerator category2 = grid.AppendRootCategory(categoryHack++, categoryName);
					// Stores the grid node back on the category list, which is created with a null
					// node.
					categories[categoryName].CategoryPropertyEnum = category2;
					foreach (var prop in categories[categoryName].RegisterList)
					{
						var item = grid.AppendProperty(category2, categoryHack++, prop.RegName, _chipModel, prop.RegName,
							"");
						// Rows of status properties are added disabled; all others stay editable.
						grid.EnableProperty(item, prop.Fvp.IsStatus == false); // disable telemetry					
					}
				}

				grid.EndUpdate();
			}

			#endregion ViewGridBuilder

			#region PropertyHelpers

			/// <summary>
			/// Both the 4286 and 4287 manufacturer types map to the same model. Any other type
			/// throws on the first call.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected override void createModelAndBuilder(PagePropertyBag bag)
			{

				if (_chipModel == null)
				{
					if (bag.ChipInfo.MfrAndRev.MfrType == Linear.Common.Interfaces.eMfrType.Obderen4286 || bag.ChipInfo.MfrAndRev.MfrType == Linear.Common.Interfaces.eMfrType.Obderen4287)
					{
						_chipModel = new Obderen4286ChipModel();
					}
					else
					{
						throw new NotImplementedException("Chip type not supported yet");
					}
				}

				if (_viewBuilder == null)
				{
					_viewBuilder = new ChipPropertyGridViewBuilder(this._chipModel);
				}
			}

			#endregion // PropertyHelpers

			#endregion wrappers
			#endregion obderen428x Specialization
			#endregion
		}
	}


    partial class CltPmbusSystemFactory
	{
		/// <summary>
		/// Same sorted-grid layout as CObderen4286Chip, but backed by Ltm4719ChipModel.
		/// </summary>
		[Serializable]
		public class CLtm4719Chip : ChipModelDefinedChip
		{
			#region safeties

			/// <summary>
			/// Built lazily from the chosen chip model by createModelAndBuilder.
			/// </summary>
			protected ChipPropertyGridViewBuilder _viewBuilder;

			#endregion safeties

			#region constructors

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CLtm4719Chip(IChipStructurePersistence persist)
				: base(persist)
			{
                
            }

            #endregion // constructors

            #region Obderen4283 Specialization

            #region wrappers
            #region CommandsAndMethods
			/// <summary>
			/// Returns null when no Ltm4719ChipModel has been assigned.
			/// </summary>
			public Ltm4719ChipModel Model
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return _chipModel as Ltm4719ChipModel;
				}
			}

			/// <summary>
			/// Builds a chip with no persistence. Types other than the two accepted in
			/// createModelAndBuilder throw.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static CLtm4719Chip BuildFromPropBag(PagePropertyBag bag)
			{
				CLtm4719Chip chipToCreate = new CLtm4719Chip(null);
				chipToCreate.createModelAndBuilder(bag);

				return chipToCreate;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ConnectToPropBag(PagePropertyBag bag)
			{
				createModelAndBuilder(bag);
				_chipModel.ConnectToPropBag(bag);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void BEGIN_STORE_USER_ALL()
			{
				STORE_USER_ALL();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void BEGIN_RESTORE_USER_ALL()
			{
				RESTORE_USER_ALL();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void WAIT_RESTORE_USER_ALL_COMPLETE()
			{

			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void WAIT_STORE_USER_ALL_COMPLETE()
			{

			}
			/// <summary>
			/// The overrides for fault log, reboot and peaks are empty, so calling them sends
			/// nothing on the bus.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void CLEAR_FAULT_LOG()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void RebootChip()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void CLEAR_PEAKS()
			{
			}

			#endregion CommandsAndMethods

			#region ViewGridBuilder

			/// <summary>
			/// Applies the same filter and grouping rules as the CObderen4286Chip version.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected SortedDictionary<string, CategoryList> getSortedCategories(string category, string filter, bool showTelemetryOnly)
			{
				SortedDictionary<string, CategoryList> sortedCategories = new SortedDictionary<string, CategoryList>(new SubCategoryComparer());

                bool isEEChipRails = (!string.IsNullOrEmpty(category) && !category.StartsWith("All"));

                bool isFilter = (!string.IsNullOrEmpty(filter) && !filter.StartsWith("All") && !filter.StartsWith("Indicated Change"));
				
				foreach (var prop in _viewBuilder.Properties)
				{
					if (showTelemetryOnly && !prop.Fvp.IsStatus)
					{
						continue;
					}
					if (!showTelemetryOnly && prop.Fvp.IsStatus)
					{
						continue;
					}

					var categoryName = _chipModel.GetRegCategory(prop);

					bool skip = false;
					if (isFilter)
					{
						skip = !prop.Fvp.FiltersIncludedIn.Contains(filter);
					}

					if (skip)
						continue;
					if (!isEEChipRails)
					{
						if (!sortedCategories.ContainsKey(categoryName))
						{
							sortedCategories.Add(categoryName, new CategoryList(categoryName, null));
						}
						sortedCategories[categoryName].RegisterList.Add(prop);
					}
					else
					{
						var registerCategories = _chipModel.GetRegCategories(prop);
						foreach (var registerHeaderCategory in registerCategories)
						{
							if (TabNames.GetTabNameForCategory(registerHeaderCategory).Equals(category))
							{
								if (!sortedCategories.ContainsKey(registerHeaderCategory))
								{
									sortedCategories.Add(registerHeaderCategory, new CategoryList(registerHeaderCategory, null));
								}

								sortedCategories[registerHeaderCategory].RegisterList.Add(prop);
							}
						}
					}
				}

				return sortedCategories;
			}

			/// <summary>
			/// Binds the bag, builds the sorted map, then writes categories and rows with shared
			/// sequential ids.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
			{
				if (!ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
				{
					return;
				}

				var bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(this);
				ConnectToPropBag(bag);

				var categories = getSortedCategories(category, filter, showTelemetryOnly);

				grid.BeginUpdate();

				grid.Clear();
				grid.SelectedObject = null;

				int categoryHack = 1;
				foreach(var categoryName in categories.Keys)
				{
					PropertyEnumerator category2 = grid.AppendRootCategory(categoryHack++, categoryName);
					categories[categoryName].CategoryPropertyEnum = category2;
					foreach (var prop in categories[categoryName].RegisterList)
					{
						var item = grid.AppendProperty(category2, categoryHack++, prop.RegName, _chipModel, prop.RegName,
							"");
						grid.EnableProperty(item, prop.Fvp.IsStatus == false); // disable telemetry					
					}
				}

				grid.EndUpdate();
			}

			#endregion ViewGridBuilder

			#region PropertyHelpers

			/// <summary>
			/// Selects the model once. Any other manufacturer type throws NotImplementedException
			/// before the builder is created.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected override void createModelAndBuilder(PagePropertyBag bag)
			{

				if (_chipModel == null)
				{
					// The Obderen3337 type also maps to the Ltm4719 model.
					if (bag.ChipInfo.MfrAndRev.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3337 || bag.ChipInfo.MfrAndRev.MfrType == Linear.Common.Interfaces.eMfrType.Ltm4719)
					{
						_chipModel = new Ltm4719ChipModel();
					}
					else
					{
						throw new NotImplementedException("Chip type not supported yet");
					}
				}

				if (_viewBuilder == null)
				{
					_viewBuilder = new ChipPropertyGridViewBuilder(this._chipModel);
				}

			}

			#endregion
			#endregion // wrappers

			#endregion // Ltm4283 Specialization
		}
    }

	partial class CltPmbusSystemFactory
	{
		private class CObderen4287Chip_UNUSED
		{

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CObderen4287Chip_UNUSED()
			{
				
			}
		}
    }


    partial class CltPmbusSystemFactory
	{
		[Serializable]
		public partial class CLT4201Chip : ChipModelDefinedChip
		{
			#region safeties

			/// <summary>
			/// Read by code that uses the view builder, once it has been assigned.
			/// </summary>
			protected ChipPropertyGridViewBuilder _viewBuilder;

			#endregion safeties

			#region constructors

			/// <summary>
			/// Sets starting sense values only when no persistence is supplied, as in
			/// BuildFromPropBag.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CLT4201Chip(IChipStructurePersistence persist)
				: base(persist)
			{
                // With a persistence object, these assignments are skipped and the properties keep
                // whatever the base constructor left.
                if (persist == null)
                { 
                    HS_PowerRSenseValue = 0.001;
                    HS_RSense1Value = 15000;
                    HS_RSense2Value = 100;
                }
            }

            #endregion // constructors

            #region Model
            /// <summary>
            /// Returns null unless the model is an LT4201ChipModel.
            /// </summary>
            public LT4201ChipModel Model
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _chipModel as LT4201ChipModel;
                }
            }
            #endregion // Model

            #region CommandsAndMethods
            /// <summary>
            /// Creates the chip without persistence, so the default sense values from the
            /// constructor apply.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static CLT4201Chip BuildFromPropBag(PagePropertyBag bag)
			{
				CLT4201Chip chipToCreate = new CLT4201Chip(null);
				chipToCreate.createModelAndBuilder(bag);

				return chipToCreate;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ConnectToPropBag(PagePropertyBag bag)
			{
				createModelAndBuilder(bag);
				_chipModel.ConnectToPropBag(bag);
			}
			/// <summary>
			/// The store call does all the work, and the WAIT overrides are empty.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void BEGIN_STORE_USER_ALL()
			{
				STORE_USER_ALL();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void BEGIN_RESTORE_USER_ALL()
			{
				RESTORE_USER_ALL();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void WAIT_RESTORE_USER_ALL_COMPLETE()
			{

			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void WAIT_STORE_USER_ALL_COMPLETE()
			{

			}
			/// <summary>
			/// Clears the fault log with one send-byte command and no read-back.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void CLEAR_FAULT_LOG()
			{
				CPmbusChipBase.mTransport.SendByte(Address, CltPmbusCommand.MFR_FAULT_LOG_CLEAR_LT4201);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void RebootChip()
			{
				// No REBOOT command in LT4201
			}

			#endregion CommandsAndMethods
		}
    }

}

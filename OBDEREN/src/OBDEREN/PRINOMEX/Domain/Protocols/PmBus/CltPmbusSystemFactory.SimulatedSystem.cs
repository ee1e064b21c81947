/*
 * Builds the chip object for a single-chip PMBus system, and defines several chip classes that the
 * builder can return. When simulating, the builder returns a simulated system with a simulated
 * transport. Otherwise it picks a chip class from the manufacturer type stored in AppPreferences
 * and attaches a real transport. It creates one device per page unless persisted chip structure is
 * supplied. The builder shares two pieces of state with its callers: the static mSimulated field,
 * and AppPreferences.Instance.SingleSupportedMfrType, which it may overwrite from persisted chip
 * info before reading it. The simulated system also records which device pages currently assert a
 * fault, in one of two source lists chosen by channel fault group.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear;
using PRINOMEX.PropertyStuff;
using AppPreferences = PRINOMEX.PropertyStuff.AppPreferences;
using Linear.Common.Interfaces;
using Linear.Common;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusSystemFactory
    {
        public partial class CltPmbusSimulatedSystem : CPmbusChipBase
        {
            /// <summary>
            /// Records the page's read-bit address string as a fault source in the list for its
            /// channel fault group. A page that is already listed is not added again, and
            /// mFaultBChanged is set only when the list actually grows, so repeated asserts from
            /// the same page cause no further change notices.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public new void AssertFaultBN0(IDevicePage devicePage)
			{
				var srcAddr = devicePage.Address.AddressWithReadBit.ToString();
				var l = mFaultBN0Sources(devicePage);
				if (!l.Contains(srcAddr))
				{
					l.Add(srcAddr);
					mFaultBChanged = true;
				}
			}

            /// <summary>
            /// Removes the page's read-bit address string from its fault group's source list.
            /// mFaultBChanged is set only if the string was present, so de-asserting a page that
            /// never asserted leaves the flag untouched.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public new void DeAssertFaultBN0(IDevicePage devicePage)
			{
				var srcAddr = devicePage.Address.AddressWithReadBit.ToString();
				var l = mFaultBN0Sources(devicePage);
				if (l.Contains(srcAddr))
				{
					l.Remove(srcAddr);
					mFaultBChanged = true;
				}
			}



            /// <summary>
            /// Chooses the source list for a page: ChanFaultGroup 0 maps to mFaultB00Sources and
            /// every other value maps to mFaultB10Sources. Assert and de-assert both go through
            /// here, so a page is always added to and removed from the same list.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			List<string> mFaultBN0Sources(IDevicePage devicePage)
			{
				return devicePage.ChanFaultGroup == 0 ? mFaultB00Sources : mFaultB10Sources;
			}


            /// <summary>
            /// Rebuilds a chip from persisted structure, using the persisted address with simulate
            /// and connect both false. persist is dereferenced here, so it must not be null.
            /// Because it is passed on as non-null, the page loop in the full overload is skipped
            /// and no devices are created.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static IChip CreateSingleChipSystem(IChipStructurePersistence persist)
            {
                return CreateSingleChipSystem(persist.Address, false, false, persist);
            }

            /// <summary>
            /// Creates a fresh chip with no persisted structure. Passing null persist makes the
            /// full overload create one device per page.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static IChip CreateSingleChipSystem( PmBusAddress mAddress, bool simulate, bool connect )
			{
				return CreateSingleChipSystem(mAddress, simulate, connect, null);
			}

            /// <summary>
            /// Builds and returns the chip; see the inline steps for how simulate, connect and
            /// persist change the result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static IChip CreateSingleChipSystem( PmBusAddress mAddress, bool simulate, bool connect, IChipStructurePersistence persist)
			{
				// Stored in the static field before anything else, so it reflects the latest call
				// for every chip. The transport choice and the page loop below read it.
				mSimulated = simulate;
				IChip newChip = null;

                // Persisted chip info overwrites the global manufacturer-type preference. This
                // shapes the class chosen below, the page count read further down, and any later
                // caller that reads the same preference.
                if (persist != null && persist.ChipInfo != null)
                {
                    AppPreferences.Instance.SingleSupportedMfrType = persist.ChipInfo.MfrType;
                }
                // The simulated system is the default. Only the non-simulated branch replaces it,
                // so in simulation the manufacturer type does not affect the chip class.
                newChip = new CltPmbusSimulatedSystem();
                if (!simulate)
                {
                    // Tested in order, and the first match wins. Several manufacturer types share
                    // one chip class, and a type with no match falls through to the generic
                    // CPmbusChipBase at the end.
                    if      (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2970) newChip = new CObderen2970Chip(persist);
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4708) newChip = new CLtm4708Chip(persist);
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2933) newChip = new CObderen2933Chip(persist);
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2936) newChip = new CObderen2936Chip(persist);
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2937) newChip = new CObderen2937Chip(persist);
                    else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4282) ||
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4281))
                    {
                        // Both Obderen4281 and Obderen4282 are handled by the 4282 chip class.
                        newChip = new CObderen4282Chip(persist);
                    }
                    else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8800)		||
				  		     (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8800_1A)	||
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8800_2)		||
					  	     (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8800_3)		||
				  		     (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8800_4A)	||
						     (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8801)		||
						     (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8802)		||
				  		     (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8802A)		||
				  		     (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8802A_1B)	||
						     (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8803)		||
						     (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltp8803_1A)	)
					{
						// Every LTP8800 variant listed above, and the 8801, 8802 and 8803 types,
						// share this class. It unlocks EEPROM before a store.
						newChip = new CLtp8800Chip(persist);
                    }
                    else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4284) || 
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4283))
                    {
                        // Both Obderen4283 and Obderen4284 map to this class.
                        newChip = new CObderen4283__SLASH__4Chip(persist);
                    }
                    else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4286) || 
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4287))
                    {
                        newChip = new CObderen4286Chip(persist);
                    }
                    else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen3337) || 
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4719))
                    {
                        // Obderen3337 and Ltm4719 share the Ltm4719 chip class.
                        newChip = new CLtm4719Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.LT4201)
                    {
                        newChip = new CLT4201Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt3074)
                    {
                        newChip = new CLt3074Chip(persist);
                    }
                    else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt7184S) ||
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4714))
                    {
                        // Lt7184S and Ltm4714 share this class.
                        newChip = new CLt7184sChip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Lt7182S)
                    {
                        newChip = new CLt7182sChip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm3360A)
                    {
                        newChip = new CLtm3360Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max20860A)
                    {
                        newChip = new Max20860AChip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max20860B)
                    {
                        newChip = new CMax20860BChip(persist);
                    }
                    else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max16550) ||
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max16551))
                    {
                        // Max16550 and Max16551 share this class.
                        newChip = new CMax16550Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max16545)
                    {
                        newChip = new CMax16545Chip(persist);
                    }
                    else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max17616)  ||
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Max17616A))
                    {
                        newChip = new CMax17616Chip(persist);
                    }
                    else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Adm1272) || 
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Adm1273))
                    {
                        // Adm1272 and Adm1273 share this class.
                        newChip = new CAdm1272Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Adm1275)
                    {
                        newChip = new CAdm1275Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Adm1276)
                    {
                        newChip = new CAdm1276Chip(persist);
                    }
                    else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Adm1278) || 
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Adm1281))
                    {
                        // Adm1278 and Adm1281 share this class.
                        newChip = new CAdm1278Chip(persist);
                    }
                    else if ((AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7106) ||
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Ltm4710)  ||
                             (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen7842))
                    {
                        // Three types map to the 7106 class: Obderen7106, Ltm4710 and Obderen7842.
                        newChip = new CObderen7106Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4305)
                    {
                        newChip = new CObderen4305Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4306)
                    {
                        newChip = new CObderen4306Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.TCA9545)
                    {
                        newChip = new CTca9545Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.TCA9548)
                    {
                        newChip = new CTca9548Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4215)
                    {
                        newChip = new CObderen4215Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen9899)
                    {
                        newChip = new CObderen9899Chip(persist);
                    }
					else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4260)
					{
						newChip = new CObderen4260Chip(persist);
					}
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4280)
                    {
                        newChip = new CObderen4280Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4261)
                    {
                        newChip = new CObderen4261Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4151)
                    {
                        newChip = new CObderen4151Chip(persist);
                    }
                    else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.XmlDefinedDevice)
                    {
                        // This is the only branch that ignores persist. It builds the chip from
                        // the selected manufacturer description in the preferences.
                        newChip = new XmlFileDefinedChip(AppPreferences.Instance.SelectedMfrDescription);
                    }
                    else
                    {
                        // Fallback for any type not matched above.
                        newChip = new CPmbusChipBase(persist);
                    }
                }

                // Reads the static flag set at the top of this method, which here always equals
                // simulate.
                if (mSimulated)
                {
                    newChip.Transport = CltPmbusTransportFactory.CreateSimulation(newChip);
                }
                else
                {
                    // The real transport needs an IPmbusChip, which every IChip is.
                    newChip.Transport = CltPmbusTransportFactory.CreateRealTransport(newChip);
                }

                // Device addresses are built from the write-bit form of the chip address.
                byte writeAddr = mAddress.AddressWithWriteBit;
                // The page count comes from the manufacturer type, which may just have been
                // overwritten from persist. A result of 0 or less is raised to 1 below, so the
                // loop always runs at least once.
                int numPages = AppPreferences.Instance.GetDeviceNumPages(AppPreferences.Instance.SingleSupportedMfrType);
                int pagesPerChip = simulate ? numPages : numPages;
                pagesPerChip = Math.Max(1, pagesPerChip);		// at least one page/device/wpin

                // Device creation only happens for a new chip. Each device's OfflineMode is the
                // inverse of connect.
                if (persist == null)	// when a persist is supplied, no need to create devices, just assoc persist to device
                {
                    byte pageNum = 0;
                    for (int pg = 0; pg < pagesPerChip; pg++)
                    {
                        PmBusAddress pmba = new PmBusAddress(writeAddr, pageNum);
                        // The simulated system is passed as the third argument. In a real chip the
                        // as-cast yields null.
                        newChip.CreateDevice(pmba, mSimulated, newChip as CltPmbusSimulatedSystem).OfflineMode = !connect;
                        // Simulation and real hardware enumerate pages differently. For example,
                        // with write address 0x40 and 3 pages, simulation creates devices at 0x40,
                        // 0x42 and 0x44, all on page 0, while real hardware creates 0x40 on pages
                        // 0, 1 and 2.
                        if (simulate)
                        {
                            writeAddr += 2;					// pmbus simulator relies on an odd/even paradigm to determine channel
                        }
                        else
                        {
                            pageNum++;
                        }
                    }
                }

                newChip.GetDevice(mAddress);

                return newChip;
            }
        }

        /// <summary>
        /// OBDEREN2937
        /// </summary>
        [Serializable]
        public class CObderen2937Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Created lazily from _chipModel in createModelAndBuilder. PopulatePropGrid iterates
            /// its Properties.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CObderen2937Chip(IChipStructurePersistence persist)
                : base(persist)
            {
            }

            /// <summary>
            /// Builds a chip with no persisted structure and creates its model and view builder
            /// from the bag. Unlike ConnectToPropBag, it does not connect the model to the bag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CObderen2937Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CObderen2937Chip chipobj = new CObderen2937Chip(null);

                chipobj.createModelAndBuilder(bag);

                return chipobj;
            }

            /// <summary>
            /// Ensures the model and builder exist before connecting. Calling
            /// _chipModel.ConnectToPropBag without this would hit a null model on a chip that has
            /// not been built from a bag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);

                _chipModel.ConnectToPropBag(bag);
            }

            /// <summary>
            /// Sends the store command, then optionally blocks the calling thread for a fixed 200
            /// ms. No completion status is polled.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL(bool waitUntilComplete)
            {
                STORE_USER_ALL();
                if (waitUntilComplete)
                {
                    System.Threading.Thread.Sleep(200);
                }
            }

            /// <summary>
            /// A single SMBus send-byte of command code 0x2C to this chip's address.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL()
            {
                mTransport.SmBusTransport.SendByte(Address, 0x2C);
            }

            /// <summary>
            /// Same pattern as the store: send the restore command, then optionally sleep 200 ms.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RESTORE_USER_ALL(bool waitUntilComplete)
            {
                RESTORE_USER_ALL();
                if (waitUntilComplete)
                {
                    System.Threading.Thread.Sleep(200);
                }
            }

            /// <summary>
            /// A single SMBus send-byte of command code 0x2D.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RESTORE_USER_ALL()
            {
                mTransport.SmBusTransport.SendByte(Address, 0x2D);
            }

            /// <summary>
            /// Sends command code 0x2E. The follow-up read is controlled by a preference.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void CLEAR_FAULTS()
            {
                mTransport.SmBusTransport.SendByte(Address, 0x2E);

                //optionally clear the GPIO ALERT, since the pin is attached
                if (AppPreferences.Instance.IssueClearAlertbOnClearObderen2937)
                {
                    // The returned word is discarded; only the bus read itself matters here.
                    mTransport.SmBusTransport.ReadWord(Address, new Domain.Protocols.SmBus.SmBusCommand(0x28));
                }
            }

            /// <summary>
            /// Fills the grid with this chip's registers, grouped into root categories.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(VisualHint.SmartPropertyGrid.PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                // If there is no page bag for the global page, the method returns before touching
                // the grid, so the grid keeps whatever it showed before.
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                {
                    return;
                }

                PagePropertyBag chipBag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(chipBag);

                // A non-empty category that does not start with "##" limits the grid to registers
                // whose category maps to that tab name. An empty category or one starting with
                // "##" shows every tab.
                bool specificCategoryFilter = !string.IsNullOrEmpty(category) && !category.StartsWith("##");
                grid.BeginUpdate();
                grid.Clear();
                grid.SelectedObject = null;
                // One counter supplies ids for both categories and properties, so all ids are
                // unique. For example, a first register in category A gives A id 1 and the
                // register id 2, and a next register in a new category B gives B id 3 and the
                // register id 4.
                int plot_category_property_id = 1;

                Dictionary<string, CategoryList> categoryLookup = new Dictionary<string, CategoryList>();

                foreach (RegisterModelBase r in _viewBuilder.Properties)
                {
                    string catName = _chipModel.GetRegCategory(r);

                    var tabName = TabNames.GetTabNameForCategory(catName);
                    if (specificCategoryFilter && !tabName.Equals(category))
                    {
                        continue;
                    }

                    // These two checks split the registers by status flag. Telemetry mode shows
                    // only status registers, and the normal mode shows only the rest, so each
                    // register appears in exactly one mode.
                    if (showTelemetryOnly && !r.Fvp.IsStatus)
                    {
                        continue;
                    }
                    if (!showTelemetryOnly && r.Fvp.IsStatus)
                    {
                        continue;
                    }

                    // Categories are created on the first register that passes the filters, so a
                    // category with no visible registers never appears in the grid.
                    if (!categoryLookup.ContainsKey(catName))
                    {
                        VisualHint.SmartPropertyGrid.PropertyEnumerator o = grid.AppendRootCategory(plot_category_property_id++, catName);
                        categoryLookup.Add(catName, new CategoryList(catName, o));
                    }
                    categoryLookup[catName].RegisterList.Add(r);

                    // Each property row is bound to _chipModel under the register name, so the
                    // grid reads and writes values through the model.
                    VisualHint.SmartPropertyGrid.PropertyEnumerator newProperty = grid.AppendProperty(categoryLookup[catName].CategoryPropertyEnum, plot_category_property_id++,
                                r.RegName, _chipModel, r.RegName, "");

                    grid.EnableProperty(newProperty, true);
                }
                grid.EndUpdate();
            }

            /// <summary>
            /// Builds each object only if it is still null, so only the first bag given creates the
            /// model. The view builder is made from the model, which is why the model is built
            /// first.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                if (_chipModel == null)
                {
                    _chipModel = Obderen2937ChipModel.BuildModelFromBag(bag);
                }

                if (_viewBuilder == null)
                {
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
                }
            }

            /// <summary>
            /// Returns null if no model has been created yet, or if _chipModel holds a different
            /// model type.
            /// </summary>
            public Obderen2937ChipModel Model
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _chipModel as Obderen2937ChipModel;
                }
            }
        }


        [Serializable]
        public class CLtp8800Chip : CPmbusChipBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CLtp8800Chip(IChipStructurePersistence persist) : base (persist)
            {
            }

            /// <summary>
            /// Writes 0xFF to command 0xD5 twice, then reads the word at command 0xFE93 and reports
            /// success only when bit 15 is set. For example, 0x8001 &amp; 0x8000 gives 0x8000,
            /// which is true, while 0x7FFF gives 0, which is false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool unlockEEPROM()
            {
                mTransport.SmBusTransport.WriteByte(Address, new SmBusCommand(0xD5), 0xFF);
                mTransport.SmBusTransport.WriteByte(Address, new SmBusCommand(0xD5), 0xFF);
                return ((mTransport.SmBusTransport.ReadWord(Address, new SmBusCommand(0xFE93))).EntireWord & 0x8000) == 0x8000;
            }

            /// <summary>
            /// Always calls the base store with true, whatever waitUntilComplete holds. If the
            /// unlock check fails, no store is sent, and the user sees a modal error box instead of
            /// an exception.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL(bool waitUntilComplete)
            {
                if (unlockEEPROM())
                {
                    base.STORE_USER_ALL(true);
                }
                else
                {
                    MessageBox.Show("Could not unlock EEPROM, cannot store all to user", 
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        [Serializable]
        public partial class CObderen4282Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Created lazily with the model in createModelAndBuilder, inherited from the base
            /// class.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CObderen4282Chip(IChipStructurePersistence persist)
                : base(persist)
            {
            }

            /// <summary>
            /// Builds a chip with no persisted structure and creates its model and view builder
            /// from the bag, without connecting the model to it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CObderen4282Chip BuildFromPropBag(PagePropertyBag bag)
            {
                CObderen4282Chip chipobj = new CObderen4282Chip(null);

                chipobj.createModelAndBuilder(bag);

                return chipobj;
            }

            /// <summary>
            /// Ensures the model and builder exist before the model is connected to the bag.
            /// Otherwise _chipModel could still be null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);

                _chipModel.ConnectToPropBag(bag);
            }

            /// <summary>
            /// The begin step runs the full store synchronously. That is why the matching wait
            /// method has nothing left to do.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_STORE_USER_ALL()
            {
                STORE_USER_ALL();
            }

            /// <summary>
            /// The begin step runs the full restore synchronously, as with the store.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_RESTORE_USER_ALL()
            {
                RESTORE_USER_ALL();
            }

            /// <summary>
            /// Returns immediately. The restore already ran inside BEGIN_RESTORE_USER_ALL, so a
            /// begin/wait pair amounts to one restore call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_RESTORE_USER_ALL_COMPLETE()
            {

            }

            /// <summary>
            /// Returns immediately. The store already ran inside BEGIN_STORE_USER_ALL.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {

            }

            /// <summary>
            /// Returns null if the model is missing or is not an Obderen4282ChipModel.
            /// </summary>
            public Obderen4282ChipModel Model
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _chipModel as Obderen4282ChipModel;
                }
            }
        }


    }
}

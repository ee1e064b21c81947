/*
 * Nested types of the PMBus system factory. They tie property-grid entries to chip registers and
 * model the register-backed chips that fill that grid. A presenter reads a value from its view and
 * writes it through a whole-register bit field. It then copies the register back into the shared
 * FieldValuePair and refreshes the view. The chip classes build their chip model and grid view
 * builder from a page property bag, and this must happen before the grid is populated or the model
 * is used. The base chip class holds per-chip display settings, scale and offset factors, device
 * pages and connection state, and derives status flags from bag values.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using System.Linq.Expressions;
using System.IO;
using System.Xml.Serialization;
using Linear.Common.RegisterMapping;
using Linear.Common.Interfaces;
using Linear.Common;
using OBDEREN.PRINOMEX.Engine;
using VisualHint.SmartPropertyGrid;
using Linear.Common.GenericModel;
using System.Globalization;
using System.Diagnostics;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.Windows.Forms;

    public partial class CltPmbusSystemFactory
    {

        #region test chip

        public partial class XmlFileDefinedChip : CPmbusChipBase
        {
            // represents one entry in the property grid
            public abstract partial class RegFieldPropGridPresenterBase<T> : RegFieldPropGridPresenterBaseBase
            {
                #region Bottleneck Helper Functions
                /// <summary>
                /// Parses str as plain hex digits with the current culture. A "0x" prefix is
                /// rejected, so "1F" gives 31 but "0x1F" gives false. A value above FFFF, such as
                /// "10000", overflows and also gives false. When false is returned, result is left
                /// at 0 by TryParse.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                protected bool parseAsHex(string str, int numBytes, out ushort result)
                {
                    if (UInt16.TryParse(str,
                                        System.Globalization.NumberStyles.HexNumber,
                                        null,
                                        out result))
                    {
                        return true;
                    }
                    return false;
                }

                #endregion Bottleneck Helper Functions

                /// <summary>
                /// Runs the view-to-model path: view value, then register, then FieldValuePair,
                /// then a redraw of the view. Loading the register from the fvp before SetValue
                /// means the write starts from the latest stored bits, not from whatever the
                /// register last held.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private void templateUpdateModelFromView()
                {
                    // The view value is captured before the register is touched, so the later
                    // refresh cannot change what is written.
                    T viewValue = _view.ViewValue;
                    // set the imutant's value equal to the equivalent view value
                    _wholeRegField.Register.CopyFrom(_fvp.CurrentValue);
                    // SetValue changes only the Register object. Without the CopyTo that follows,
                    // the fvp and anything else reading it would keep the old value.
                    _wholeRegField.SetValue(null, viewValue);
                    // Coherency - so ask for it
                    _wholeRegField.Register.CopyTo(_fvp.CurrentValue);
                    // call the template method for updating other view components, etc.
                    templateUpdateViewFromModel();
                }

                #region Event Callbacks

                /// <summary>
                /// The fvp argument is not read. Any change to the pair is reported onward as a
                /// view-value change.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private void fvp_OnValueChanged(FieldValuePair fvp)
                {
                    // inform the client class that the view value is changed
                    OnViewValueChanged();
                }
                /// <summary>
                /// The subclass's updateViewFromModel must assign ViewValue before RefreshView
                /// runs, or the grid would redraw the stale value.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private void templateUpdateViewFromModel()
                {
                    updateViewFromModel();
                    _view.RefreshView();
                }
                /// <summary>
                /// A GUI edit runs the whole round trip, so the view ends up showing the value as
                /// the register field accepted it.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private void handleViewValueChanged()
                {
                    templateUpdateModelFromView();
                }
                /// <summary>
                /// Writes straight into the fvp and skips the register field and the view refresh.
                /// Convert.ToUInt16 widens a byte such as 0xA5 to 165 and leaves a ushort
                /// unchanged.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private void copyViewValueToFvp()
                {
                    T viewValue = _view.ViewValue;
                    _fvp.CurrentValue.SetInternalValue(Convert.ToUInt16(viewValue));
                }
                #endregion Event Callbacks
            }

            /// <summary>
            /// Presenter for registers shown as one byte. It rebuilds the register from the fvp
            /// before each read.
            /// </summary>
            public class ByteRegFieldPropGridPresenter : RegFieldPropGridPresenterBase<byte>
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public ByteRegFieldPropGridPresenter(
                                    IRegisterView<byte> view,
                                    RegisterBitFieldBase wholeRegField,
                                    FieldValuePair fvp)
                    : base(view, wholeRegField, fvp)
                {
                }

                #region IPresenter Stuff

                /// <summary>
                /// The fvp may have changed since the last write, for example from a bus read, so
                /// the register is reloaded from it first. Otherwise GetValue would return the
                /// register's older contents.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                protected override void updateViewFromModel()
                {
                    // must update the coherent view first
                    _wholeRegField.Register.CopyFrom(_fvp.CurrentValue);
                    byte wholeRegRawValue = (byte)_wholeRegField.GetValue();
                    _view.ViewValue = wholeRegRawValue;
                }

                #endregion IPresenter Stuff
            }

            /// <summary>
            /// Presenter for 16-bit registers. Its view value is the fvp's raw word taken as it
            /// stands.
            /// </summary>
            public class WordRegFieldPropGridPresenter : RegFieldPropGridPresenterBase<ushort>
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public WordRegFieldPropGridPresenter(
                                    IRegisterView<ushort> view,
                                    RegisterBitFieldBase wholeRegField,
                                    FieldValuePair fvp)
                    : base(view, wholeRegField, fvp)
                {
                }

                #region IPresenter Stuff

                /// <summary>
                /// Reads RawUShortVal directly and skips the register object, unlike the byte
                /// presenter.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                protected override void updateViewFromModel()
                {
                    // don't bother to sync with wholeRegField because
                    //   it's the same as fvp.CurrentValue
                    ushort wholeRegRawValue = _fvp.CurrentValue.RawUShortVal;
                    _view.ViewValue = wholeRegRawValue;
                }

                #endregion IPresenter Stuff
            }

            /// <summary>
            /// Notifications that a view sends to its presenter: once when it has loaded, and on
            /// each value change.
            /// </summary>
            public interface IPresenter
            {
                #region Events Raised by Client Classes, Handled Here

                void OnViewLoaded();
                void OnViewValueChanged();
                #endregion Events Raised by Client Classes, Handled Here
            }
            /// <summary>
            /// Contract a grid entry implements so a presenter can get and set its typed value and
            /// force a redraw.
            /// </summary>
            public interface IRegisterView<T>
            {
                #region Accessors
                /// <summary>
                /// This getter just returns the _viewValue.
                /// This setter does a full check for a valid setting
                ///   on the prop grid.
                /// </summary>
                T ViewValue
                {
                    get;
                    set;
                }
                #endregion

                #region Events
                /// <summary>
                /// Raised by the view when the user changes the value in the GUI.
                /// </summary>
                event EventHandler OnGUIValueChanged;

                #endregion Events

                /// <summary>
                /// Called by the presenter after ViewValue has been set, so the grid shows the new
                /// value.
                /// </summary>
                void RefreshView();
            }
        }
        #endregion test chip

        /// <summary>
        /// Describes the family of chip
        /// </summary>
        /// <remarks>Henceforth, entirely new chips will have
        /// a static Model from which you can create the object.
        /// The Legacy (Old/Nonew) chips will need a separate 
        /// system in which
        /// 1) you can set the chip to nothing at first
        /// 2) describe the pages
        /// 3) select the chip, and THEN populate with registers and chip attributes.
        /// </remarks>
        [System.Serializable]
        public abstract class CObderen293xChip : CltPmbusSystemFactory.ChipModelDefinedChip
        {
            /// <summary>
            /// Each chip instance gets its own store, created with the object.
            /// </summary>
            private RegisterValueStore _store = new RegisterValueStore();
            /// <summary>
            /// Stays null until createModelAndBuilder runs. PopulatePropGrid reads its Properties,
            /// so a chip must be connected to a bag first.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder = null;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CObderen293xChip(IChipStructurePersistence persist) : base(persist)
            {
            }


            #region Mandatory And Especially Interesting Overrides
            /// <summary>
            /// The as-cast gives null when _chipModel is unset or is a model of another type.
            /// Callers such as AllWritesLocked then fail on dereference.
            /// </summary>
            public Obderen293xChipModel Model
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _chipModel as Obderen293xChipModel; }
            }
            /// <summary>
            /// Each read of this property reads WRITE_PROTECT_OBDEREN2933 through GlobalPage, so
            /// the getter goes to the bus every time. Model must be a Obderen293xChipModel;
            /// otherwise Model is null and the first line throws NullReferenceException.
            /// </summary>
            public override bool AllWritesLocked
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // A copy is used so that the fresh bus value never overwrites the
                    // write-protect value held in the model.
                    FieldValuePair wp2933Copy = Model.WRITE_PROTECT.Fvp.Copy();
                    // The whole 16-bit word read from the bus replaces the copy's raw value.
                    wp2933Copy.CurrentValue.RawUShortVal = GlobalPage.ReadCommandValueRaw(CltPmbusCommand.WRITE_PROTECT_OBDEREN2933).WordValue.EntireWord;
                    // Wraps the copy in a write-protect register model so the lock bit can be
                    // decoded from the word just read.
                    Obderen2933WriteProtectRegModel _2933Copy = Obderen2933WriteProtectRegModel.Create(wp2933Copy);
                    return _2933Copy.LockBit;

                }
            }
            /// <summary>
            /// Builds the model and builder first, because the next line calls into _chipModel.
            /// Repeated calls reuse any model and builder that already exist and only reconnect
            /// them to the bag.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                _chipModel.ConnectToPropBag(bag);

            }
            /// <summary>
            /// Rebuilds the grid from the view builder's registers. They are filtered by tab
            /// category and by telemetry versus configuration mode, and grouped under one root per
            /// register category. If no bag is registered for the global page, the grid is left
            /// unchanged.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(VisualHint.SmartPropertyGrid.PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                {
                    return;
                }
                // Connecting here makes sure _chipModel and _viewBuilder exist before the loop
                // below uses them.
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                ConnectToPropBag(bag);

                // When category is null, empty or starts with "All" (for example "All Registers"),
                // hasCat is false and every register passes the category test.
                bool hasCat = !String.IsNullOrEmpty(category) && !category.StartsWith("All");

                // BeginUpdate and EndUpdate batch the clear and all the appends into one redraw.
                grid.BeginUpdate();

                grid.Clear();
                grid.SelectedObject = null;

                // Root categories and properties share one counter, so every grid entry gets its
                // own id. Example: first category 1, its two properties 2 and 3, the next new
                // category 4.
                int uniqueIndex = 1;
                // Keyed by the register's own category, not the tab name, so each root category is
                // appended once, however many registers it holds.
                Dictionary<string, CltPmbusSystemFactory.CategoryList> regListByCat = new Dictionary<string, CltPmbusSystemFactory.CategoryList>();

                {
                    foreach (RegisterModelBase regModel in _viewBuilder.Properties)
                    {
                        // note: currently, the Chip Knows the Category.  May refactor further on this...
                        //          not sure if I want that to be the case
                        String cat = _chipModel.GetRegCategory(regModel);
                        // Only the tab name is compared with the requested category. Several
                        // register categories can map to one tab and then all show together.
                        String catTmp = TabNames.GetTabNameForCategory(cat);

                        if (!hasCat ||                                                      //empty string was passed: select all
                            catTmp.Equals(category))
                        {
                            // In telemetry mode only status fields are listed. The next test does
                            // the reverse for configuration mode, so each register shows in
                            // exactly one of the two modes.
                            if (showTelemetryOnly && !regModel.Fvp.IsStatus)                //while showiung telemetry, dont show non-transient
                                continue;
                            if (!showTelemetryOnly && regModel.Fvp.IsStatus)                //while configuring, dont show transient
                                continue;

                            PropertyEnumerator parentEnum;
                            // A root category is added only the first time a register of that
                            // category passes the filters. Empty categories never get a root.
                            if (!regListByCat.ContainsKey(cat))
                            {
                                parentEnum = grid.AppendRootCategory(uniqueIndex++, cat);
                                regListByCat.Add(cat, new CltPmbusSystemFactory.CategoryList(cat, parentEnum));
                            }
                            regListByCat[cat].RegisterList.Add(regModel);

                            // The register name serves as both the displayed label and the
                            // property name, and _chipModel is the target object. The grid
                            // therefore reads and writes a property of that name on the chip
                            // model.
                            PropertyEnumerator propEnum = grid.AppendProperty(regListByCat[cat].CategoryPropertyEnum,
                                                                            uniqueIndex++,
                                                                            regModel.RegName,
                                                                            _chipModel,
                                                                            regModel.RegName,           // propName
                                                                            "●");
                            grid.EnableProperty(propEnum, true);
                        }
                    }
                }
                grid.EndUpdate();
            }
            /// <summary>
            /// Sends the single command byte 0x1c to the chip address with no data, and returns
            /// without waiting.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL()
            {
                mTransport.SmBusTransport.SendByte(Address, 0x1c);
            }
            /// <summary>
            /// Sends the same 0x1c command. When waitUntilComplete is true, it blocks the calling
            /// thread for a fixed 1000 ms rather than polling the chip for completion.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL(bool waitUntilComplete)
            {
                mTransport.SmBusTransport.SendByte(Address, 0x1c);
                if (waitUntilComplete)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
            /// <summary>
            /// Sends the single command byte 0x1d with no data, and returns at once.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void RESTORE_USER_ALL()
            {
                mTransport.SmBusTransport.SendByte(Address, 0x1d);
            }
            /// <summary>
            /// Same 0x1d command. A true waitUntilComplete adds a fixed one-second sleep on the
            /// calling thread.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void RESTORE_USER_ALL(bool waitUntilComplete)
            {
                mTransport.SmBusTransport.SendByte(Address, 0x1d);
                if (waitUntilComplete)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
            /// <summary>
            /// Sends the single command byte 0x1b to the chip address, with no data and no wait.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void CLEAR_FAULTS()
            {
                mTransport.SmBusTransport.SendByte(Address, 0x1b);
            }
            #endregion Mandatory And Especially Interesting Overrides
        }
        /// <summary>
        /// Concrete chip whose model is built by Obderen2933ChipModel from a page property bag.
        /// </summary>
        [System.Serializable]
        public class CObderen2933Chip : CObderen293xChip
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CObderen2933Chip(IChipStructurePersistence persist) : base(persist)
            {
            }
            /// <summary>
            /// This Build is used when the page is connected
            /// to the bag, and thus, there is 
            /// - an existing, current model in the PageBag
            /// - possibly an existing viewBuilder
            /// </summary>
            /// <param name="bag"></param>
            /// <returns></returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static CltPmbusSystemFactory.CObderen2933Chip BuildFromPropBag(PagePropertyBag bag)
            {
                // A null persist makes the base constructor skip name, id and page setup. The chip
                // keeps its fresh Guid and has no device pages.
                CltPmbusSystemFactory.CObderen2933Chip chip = new CltPmbusSystemFactory.CObderen2933Chip(null);
                chip.createModelAndBuilder(bag);
                return chip;
            }

            /// <summary>
            /// This method allows the possibility of the model to still be changing,
            /// so if the bag has a model, this attempts to do a bunch of updates
            /// on this brand new model.
            /// 
            /// </summary>
            /// <param name="bag"></param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                // An existing model is kept. A later call with a different bag does not rebuild
                // it.
                if (_chipModel == null)
                {
                    _chipModel = Obderen2933ChipModel.BuildModelFromBag(bag);
                }
                // The builder wraps whatever model exists at the moment of its creation. If
                // _chipModel is later replaced, the builder still refers to the earlier one.
                if (this._viewBuilder == null)   //create a handle to the property view builder
                {
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
                }
            }
        }
        /// <summary>
        /// Concrete chip whose model is built by Obderen2936ChipModel. Apart from that model type
        /// it follows the same steps as CObderen2933Chip.
        /// </summary>
        [System.Serializable]
        public class CObderen2936Chip : CObderen293xChip
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CObderen2936Chip(IChipStructurePersistence persist) : base(persist)
            {
            }
            /// <summary>
            /// This Build is used when the page is connected
            /// to the bag, and thus, there is 
            /// - an existing, current model in the PageBag
            /// - possibly an existing viewBuilder
            /// </summary>
            /// <param name="bag"></param>
            /// <returns></returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static CltPmbusSystemFactory.CObderen2936Chip BuildFromPropBag(PagePropertyBag bag)
            {
                // With a null persist the chip has a new Guid and no device pages. Only its model
                // and builder come from the bag.
                CltPmbusSystemFactory.CObderen2936Chip chip = new CltPmbusSystemFactory.CObderen2936Chip(null);
                chip.createModelAndBuilder(bag);
                return chip;
            }
            /// <summary>
            /// Same steps as ConnectToPropBag in CObderen293xChip; this one runs when the call is
            /// made through a CObderen2936Chip reference, and both reach the same result.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void ConnectToPropBag(PagePropertyBag bag)
            {
                createModelAndBuilder(bag);
                _chipModel.ConnectToPropBag(bag);
            }
            /// <summary>
            /// This method allows the possibility of the model to still be changing,
            /// so if the bag has a model, this attempts to do a bunch of updates
            /// on this brand new model.
            /// 
            /// </summary>
            /// <param name="bag"></param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override void createModelAndBuilder(PagePropertyBag bag)
            {
                // The model is only built when missing, so calling again keeps the first model.
                if (_chipModel == null)
                {
                    _chipModel = Obderen2936ChipModel.BuildModelFromBag(bag);
                }
                // Creates the builder once, over the model present at that moment.
                if (this._viewBuilder == null)   //create a handle to the property view builder
                {
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);
                }
            }
        }

        [System.Serializable]
        public partial class CPmbusChipBase :
                TaggedLeaf,
                IChip,
                IPmbusChip,
                ILeaf,
                IDevicePageHolder,
                IRegisterHolder
        {
            /// <summary>
            /// Static, so one transport is shared by every chip instance. All store, restore and
            /// clear commands go through it, addressed by each chip's own Address.
            /// </summary>
            [System.NonSerialized]
            protected static IPmbusTransport mTransport;
            private string _customerPartNumber;
            /// <summary>
            /// The four scale factors default to 1.0 and the four offsets below default to 0.0. The
            /// setters take any double without checks.
            /// </summary>
            private double _item0ScaleFactor = 1.0;
            private double _item1ScaleFactor = 1.0;
            private double _item2ScaleFactor = 1.0;
            private double _item3ScaleFactor = 1.0;
            private double _item0OffsetFactor;
            private double _item1OffsetFactor;
            private double _item2OffsetFactor;
            private double _item3OffsetFactor;
            /// <summary>
            /// All four item unit names start as "Volts" until set.
            /// </summary>
            private string _item0UnitName = "Volts";
            private string _item1UnitName = "Volts";
            private string _customerReferenceDesignator;
            private string _customerComment;
            private Stopwatch _storeUserStopwatch = new Stopwatch();
            private string _item2UnitName = "Volts";
            private string _item3UnitName = "Volts";
            /// <summary>
            /// Replaced by a new list on every read of AdcChans.
            /// </summary>
            private List<bool> _adcChans = null;
            /// <summary>
            /// Sense resistor values default to 0.0001, and the monitor value below defaults to
            /// 0.020.
            /// </summary>
            private double _hsPowerRSenseValue = 0.0001;
            private double _hsRSense1Value = 0.0001;
            private double _hsRSense2Value = 0.0001;
            private double _monitorRSenseValue = 0.020;
            private string _muxChan = String.Empty;
            /// <summary>
            /// Polling and communication both start enabled.
            /// </summary>
            private bool _enablePolling = true;
            private bool _enableCommunication = true;
            /// <summary>
            /// GPIO scale factors default to 1 and their offsets to 0.
            /// </summary>
            private double _gpio2ScaleFactor = 1;
            private double _gpio2OffsetValue;
            private double _gpio3ScaleFactor = 1;
            private double _gpio3OffsetValue;

            #region IChip Members

            private IProjectHierarchy mProjectHierarchy;

            private bool mSystemResponded = false;

            private IDevicePage mTelemetryDevicePage = null;
            /// <summary>
            /// Holds one device page per PMBus address.
            /// </summary>
            protected Dictionary<PmBusAddress, IDevicePage> mDevicePages = new Dictionary<PmBusAddress, IDevicePage>();

            /// <summary>
            /// Each new instance gets a new Guid. The persist constructor then replaces it with the
            /// stored ChipId.
            /// </summary>
            protected Guid _chipId = Guid.NewGuid();
            #endregion IChip Members

            private ObservableModelParameter<eChipConnectionState> mConnectionState;
            private ObservableModelParameter<eChipConnectionMode> mConnectionMode;

            private bool _found = false;
            private bool _remoteDeviceIsPecEnabled;
            private bool _updateCacheWritesNeeded;
            private bool _online;
            private Byte _oldPage;
            private int _moduleIndex;
            private int _subModuleIndex;
            private bool _isTestBench;
            private BusMuxConnection _busMuxConnection;

            /// <summary>
            /// A new chip starts with connection mode Offline and state StayingOffline. The persist
            /// constructor runs this first.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CPmbusChipBase()
            {
                mConnectionMode = new ObservableModelParameter<eChipConnectionMode>();
                mConnectionMode.Value = eChipConnectionMode.Offline;
                mConnectionState = new ObservableModelParameter<eChipConnectionState>();
                mConnectionState.Value = eChipConnectionState.StayingOffline;
            }
            /// <summary>
            /// Restores name, id and pages from persist. With a null persist the chip stays as the
            /// parameterless constructor left it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CPmbusChipBase(IChipStructurePersistence persist) : this()
            {
                if (persist != null)
                {
                    base.Name = persist.NameWithoutAddress;
                    _chipId = persist.ChipId;

                    // If the stored chip has no pages, one default page named "<name> Page Zero"
                    // is created, so the chip always gets at least one device.
                    if (persist.DevicePages.Length == 0)    /* we have a chip model, but no page? */
                    {
                        CreateDevice(
                            persist,
                            PageStructurePersistence.CreateSinglePage(persist.ChipId,
                                                                    string.Format("{0} Page Zero", persist.NameWithoutAddress)));
                    }
                    // Creates one device for each stored page. When the stored list is empty, this
                    // loop adds nothing beyond the default page created above.
                    foreach (IPageStructurePersistence page in persist.DevicePages)
                    {
                        CreateDevice(persist, page);
                    }
                }
            }

            #region Primary Accessors
            /// <summary>
            /// Gets the Customer_ Part _ Number
            /// </summary>
            public string CustomerPartNumber
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _customerPartNumber; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _customerPartNumber = value; }
            }

            /// <summary>
            /// This property and the other item scale, offset and unit-name properties are plain
            /// wrappers over the fields above. They do no validation and raise no events.
            /// </summary>
            public double Item0ScaleFactor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item0ScaleFactor; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item0ScaleFactor = value; }
            }
            public double Item1ScaleFactor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item1ScaleFactor; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item1ScaleFactor = value; }
            }
            public double Item2ScaleFactor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item2ScaleFactor; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item2ScaleFactor = value; }
            }
            public double Item3ScaleFactor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item3ScaleFactor; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item3ScaleFactor = value; }
            }
            public double Item0OffsetFactor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item0OffsetFactor; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item0OffsetFactor = value; }
            }
            public double Item1OffsetFactor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item1OffsetFactor; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item1OffsetFactor = value; }
            }
            public double Item2OffsetFactor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item2OffsetFactor; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item2OffsetFactor = value; }
            }
            public double Item3OffsetFactor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item3OffsetFactor; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item3OffsetFactor = value; }
            }
            public string Item0UnitName
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item0UnitName; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item0UnitName = value; }
            }
            public string Item1UnitName
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item1UnitName; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item1UnitName = value; }
            }
            public string Item2UnitName
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item2UnitName; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item2UnitName = value; }
            }
            public string Item3UnitName
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _item3UnitName; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _item3UnitName = value; }
            }


            /// <summary>
            /// This accessor provides an easy way to temporarily confgure the ConnectionClass to be
            ///    the device in question.  It's intended to be used via the 'Using' idiom.
            /// </summary>
            public TemporaryConnection UsingTemporaryConnection
            {
                // Each read builds a new ConnectionStackManager and connection, so reading the
                // property twice gives two connections. Read it once and dispose it.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    ConnectionStackManager csm = new ConnectionStackManager();
                    csm.ProcessChip(this);
                    return new TemporaryConnection(csm, 0);
                }
            }
            /// <summary>
            /// Gets a new shared/locked connected mux.
            /// </summary>
            public DisposableTempMuxConnection UsingTemporaryMuxConnection
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // Each read returns a new mux connection object that must be disposed. The
                    // true flag is the one difference from
                    // UsingTemporaryMuxConnectionWithoutClose.
                    return new DisposableTempMuxConnection(this, true);
                }
            }

            /// <summary>
            /// Gets a new shared/locked connected mux.  This one leaves the reservation
            /// even when you dispose of it (i.e. the "without close" aspect :-)
            /// </summary>
            public DisposableTempMuxConnection UsingTemporaryMuxConnectionWithoutClose
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // Same as UsingTemporaryMuxConnection, but built with false.
                    return new DisposableTempMuxConnection(this, false);
                }
            }
            /// <summary>
            /// Stops at the first page whose working config reports an enabled output. A chip with
            /// no device pages gives true.
            /// </summary>
            public bool AllOutputsOff
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    bool result = true;
                    foreach (IDevicePage pg in DevicePages)
                    {
                        if (pg.WorkingConfig.IsOutputEnabled())
                        {
                            result = false;
                            break;
                        }
                    }
                    return result;
                }
            }
            /// <summary>
            /// Gets The Customer Reference Designator
            /// </summary>
            public string CustomerReferenceDesignator
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _customerReferenceDesignator; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    _customerReferenceDesignator = value;
                    // Publishes a HierarchyChanged event on every set, even when the value is
                    // unchanged.
                    ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(Hierarchy));
                }
            }
            /// <summary>
            /// Gets The Customer Comment
            /// </summary>
            public string CustomerComment
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _customerComment; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _customerComment = value; }
            }

            /// <summary>
            /// Indicates whether there is a fault log page on this chip
            /// </summary>
            public bool FaultLogPresent
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // Looks up the chip's bag on each read, so the answer follows the bag's
                    // current contents.
                    PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                    return bag.FaultLogPresent();
                }
            }

            public int SubModuleIndex
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _subModuleIndex; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _subModuleIndex = value; }
            }

            public IDevicePage MostRecentUpdatedPage
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // The search starts at tick 0. Because the test uses >=, a page whose
                    // LastReadTime is also tick 0 can still be chosen.
                    DateTime mostRecentTime = new DateTime(0, DateTimeKind.Unspecified);
                    IDevicePage mostRecentPage = null;
                    foreach (IDevicePage page in DevicePages)
                    {
                        // With >=, ties go to the later page in enumeration order. Example: two
                        // pages both read at time T gives the second page. With no pages the
                        // result is null.
                        if (page.LastReadTime >= mostRecentTime)
                        {
                            mostRecentPage = page;
                            mostRecentTime = page.LastReadTime;
                        }

                    }

                    return mostRecentPage;
                }
            }

            /// <summary>
            /// Only a Obderen2937 chip can return true; any other MfrType gives false without
            /// touching the bag. Both words come from the values held in the chip's
            /// PagePropertyBag, not from a new bus read, so the result is only as current as the
            /// last update of that bag.
            /// </summary>
            public bool Obderen2937NotSequencedOff
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {

                    if (MfrAndRev.MfrType == eMfrType.Obderen2937)
                    {
                        PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

                        // ON_OFF control word taken from the bag's stored value.
                        ushort tmpOnOffControl = bag.GetFieldValue(CltPmbusCommand.STATUS_ON_OFF_CONTROL_OBDEREN2937.Name).CurrentValue.WordValue.EntireWord;

                        // Status information word taken from the bag's stored value.
                        ushort tmpStatusInformation = bag.GetFieldValue(CltPmbusCommand.STATUS_INFORMATION_OBDEREN2937.Name).CurrentValue.WordValue.EntireWord;

                        //Returns true bc not committed to ramping
                        bool notCommitted = (tmpStatusInformation & 0x0F00) == 0;
                        // Bit 7 (0x80) of the on/off control word.
                        bool onOffEnabled = ((tmpOnOffControl & 0x80) != 0);
                        // True when bit 2 (0x0004) is set or bits 8 to 11 are clear.
                        bool noFaults = (((tmpStatusInformation & 0x0004) != 0) || notCommitted);

                        //Place in reverse order so chip not controlling FET or PEC overrides faultStatus page open
                        if (onOffEnabled || !noFaults)
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }

            /// <summary>
            /// As with Obderen2937NotSequencedOff, every other chip type gives false, and the
            /// value is read from the bag, not from the bus.
            /// </summary>
            public bool Obderen2937NotSpZero
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    if (MfrAndRev.MfrType == eMfrType.Obderen2937)
                    {
                        // Reads the stored bag value, not the bus.
                        PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                        ushort tmpSeqPositionCount = bag.GetFieldValue(CltPmbusCommand.SEQ_POSITION_COUNT_OBDEREN2937.Name).CurrentValue.WordValue.EntireWord;

                        // Only the low 10 bits count. Example: 0x0400 gives false, while 0x0401
                        // gives true.
                        return ((tmpSeqPositionCount & 0x03FF) != 0);
                    }

                    return false;
                }
            }

            public bool ShouldShow
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // Asks the project configuration state whether this chip belongs to the
                    // currently selected set.
                    return ObjectFactory.GetInstance<IProjectConfigState>().DeviceInSelectedSet(this);
                }
            }

            public List<bool> AdcChans
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // A new list on each read holds one flag per device page, in DevicePages
                    // order. Changing the returned list does not change the pages.
                    _adcChans = new List<bool>();
                    foreach (IDevicePage devicePage in DevicePages)
                    {
                        _adcChans.Add(devicePage.ADCEnablePolling);
                    }

                    return _adcChans;
                }
            }

            public int ModuleIndex
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _moduleIndex; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _moduleIndex = value; }
            }

            /// <summary>
            /// Defaults to 0.0001 and accepts any double.
            /// </summary>
            public double HS_PowerRSenseValue
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _hsPowerRSenseValue; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { _hsPowerRSenseValue = value; }
            }
            /// <summary>
            /// Alias of Item0ScaleFactor, so setting either changes both.
            /// </summary>
            public double HS_K1RtnsScaleFactor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return Item0ScaleFactor; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    Item0ScaleFactor = value;
                }
            }
            /// <summary>
            /// Alias of Item1ScaleFactor, so setting either changes both.
            /// </summary>
            public double HS_K2DrnsScaleFactor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return Item1ScaleFactor; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { Item1ScaleFactor = value; }
            }
            #endregion Primary Accessors

        }
    }
}

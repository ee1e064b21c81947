/*
 * Exposes controller state such as demo mode, GUI mode and run time, and holds the routine that
 * finds demo-board multiplexers on an SMBus transport, lists the devices behind each one, and
 * reprograms rail and channel addresses when boards overlap. detecAndConfigureDemoMuxes drives
 * that path: pingDemoMuxes picks the muxes, each mux is opened alone while enumerateDemoBoard
 * lists its devices, and resolveAddressConflicts uses anyBoardConflicts and
 * modifyBoardRailAddresses to move overlapping addresses before every mux is reopened. AddNewChip
 * builds a single chip or a module group under the hierarchy lock with events suspended, then
 * publishes hierarchy events. Small nested helpers cache a transport for temporary connections and
 * change the display animation rate for the length of a using block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using Microsoft.Win32;
using WeifenLuo.WinFormsUI.Docking;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using System.Runtime.CompilerServices;
using PRINOMEX.PropertyStuff;
using System.Diagnostics.CodeAnalysis;
using Microsoft.ApplicationBlocks.Updater;
using Linear.Common.Utilities;
using PRINOMEX;
using Prodige.Drawing;
using ChipDef = PRINOMEX.Domain.ChipDef;

namespace OBDEREN.PRINOMEX.UserInterface
{
    ///<summary>
    /// ApplicationController - The central controller and coordinator class for the 
    /// program. A wrapper around ApplicationShell to coordinate the menu items via
    /// chip command objects and isolate ApplicationShell from the rest of the world.
    /// 
    /// All menu items should go through this class via command objects.  All other
    /// system services that a menu item might need should also go through this class.
    /// Internal state the menu items might also need would go here, settings, for example.
    /// Event publication, subscription and coordination would be handled here as well.  
    ///</summary>
    public partial class ApplicationController : Commands.IApplicationController, IStartable, ISystemObserver, Dialogs.IProjectOpener, Dialogs.IProjectSaver, Dialogs.IProjectExporter, IListener<HierarchyChanged>
    {
        #region Public Properties

        /// <summary>
        /// Turns false as soon as ShuttingDown is set; no other state takes part.
        /// </summary>
        public bool IsFullyOnline
        {
            get { return !ShuttingDown; }
        }

        public string LoadedProjectFileName
        {
            get { return _loadedProjectFilename; }
        }

        public int NumDataPlotters
        {
            get { return _numDataPlotters; }
            set { _numDataPlotters = value; }
        }

        /// <summary>
        /// Resolves the registered IApplicationShell on every read; the as-cast yields null when
        /// the registered shell is not an ApplicationShell.
        /// </summary>
        public Form MainWindowsForm
        {
            get { return ObjectFactory.GetInstance<IApplicationShell>() as ApplicationShell; }
        }

        /// <summary>
        /// The grouping lives on the hierarchy, so both accessors go straight through to
        /// _hierarchy, which must already be set.
        /// </summary>
        public eGroupBy GroupBy
        {
            get { return _hierarchy.GroupBy; }
            set { _hierarchy.GroupBy = value; }
        }

        /// <summary>
        /// True only inside the DemoMode setter while demo mode is being switched off, so code
        /// reached from Shell.DemoMode or the menu manager can tell an exit from an entry.
        /// </summary>
        public bool ExitingDemoMode
        {
            get { return _exitingDemoMode; }
        }

        public bool DemoMode
        {
            get
            {
                return _demoMode;
            }
            set
            {
                // The mode-change work is skipped when the value is unchanged, but the
                // prefs-changed notification at the end still fires on every assignment.
                if (_demoMode != value)
                {
                    // Set before the flip: switching from true to false makes this true for the
                    // duration of the try, while entering demo mode leaves it false.
                    _exitingDemoMode = !value;
                    try
                    {
                        // The field is written before the shell and menus are told, so anything
                        // they read back through DemoMode or GuiMode already sees the new mode.
                        _demoMode = value;
                        Shell.DemoMode = value;
                        // The explorer can be null; in that case only the shell is updated.
                        if (_hierarchyExplorer != null)
                        {
                            _hierarchyExplorer.MenuManager.GuiModeChanged(GuiMode);
                            _hierarchyExplorer.UpdateValid();
                        }
                    }
                    finally
                    {
                        // The finally puts ExitingDemoMode back to false even if the shell or menu
                        // update throws.
                        _exitingDemoMode = false;
                    }
                }

                // Published whether or not the mode actually changed.
                ObjectFactory.GetInstance<IEventPublisher>().SyncNotifyPrefsChanged();
            }
        }

        public bool DisallowChangeSelected
        {
            get { return _disallowChangeSelected; }
            set { _disallowChangeSelected = value; }
        }

        public double RunTimeInSeconds
        {
            // Fractional seconds from _runtimer, e.g. 1.5 after 1500 ms.
            get { return _runtimer.Elapsed.TotalSeconds; }
        }


        public MenuRegistry.eGuiMode GuiMode
        {
            // Only DemoMode true maps to Demo; false reads as Normal.
            get { return DemoMode ? MenuRegistry.eGuiMode.Demo : MenuRegistry.eGuiMode.Normal; }
            // Unlike the DemoMode setter, this changes only the field; the shell, menus,
            // ExitingDemoMode and the preference notification are left alone. Any value other than
            // Demo or Normal throws ArgumentOutOfRangeException before the field changes.
            set
            {
                switch (value)
                {
                    case MenuRegistry.eGuiMode.Demo:
                        _demoMode = true;
                        break;
                    case MenuRegistry.eGuiMode.Normal:
                        _demoMode = false;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException( "value" );
                }
            }
        }

        public bool DisableUserInteraction
        {
            get { return _disableUserInteraction; }
            set { _disableUserInteraction = value; }
        }


        #endregion

        /// <summary>
        /// avoidPingingAddresses is handed to every bus enumeration so those addresses are never
        /// pinged, both here and in the helpers this method calls.
        /// </summary>
        private void detecAndConfigureDemoMuxes( ISmBusTransport transport, List<byte> avoidPingingAddresses, byte DAC_ADDR, byte ADC_ADDR )
        {
            // With no muxes found the loops below do nothing and resolveAddressConflicts receives
            // an empty dictionary, for which anyBoardConflicts reports no conflict.
            List<PmBusAddress> muxList = pingDemoMuxes( transport, avoidPingingAddresses );

            if( muxList.Count > 0 )
            {
                Trace.WriteLine( string.Format( "Found the following Mux addresses on the bus:" ) );
                foreach( PmBusAddress addr in muxList )
                {
                    Trace.WriteLine( string.Format( "Mux {0}", addr.SevenBitAddress ) );
                }
            }


            List<int> addrsToSkip = new List<int>( new int[] { 12 } );

            if( AppPreferences.Instance.ShowDacAndADCDemoWidgets )
            {
                addrsToSkip.Add( DAC_ADDR );
                addrsToSkip.Add( ADC_ADDR );
            }

            int cnt = 0;

            Trace.WriteLine( string.Format( "Enabling all muxes" ) );
            // Each mux is closed first by writing 0x00 to its enable register, the same value the
            // next loop uses to close a mux after listing it, so during each enumeration only one
            // board is reachable and every acked address can be tied to its mux. PAGE is set to
            // 0xFE before the enable byte.
            foreach( PmBusAddress muxAddr in muxList )
            {
                transport.WriteByte( muxAddr, CltPmbusCommand.PAGE, 0xFE );
                transport.WriteByte( muxAddr, SmBusCommand.SelectorMuxEnable, 0x00 );
            }

            Dictionary<int, DemoBoardEnumResults> allBoardEnumResults = new Dictionary<int, DemoBoardEnumResults>();

            // Per mux: open it alone, enumerate, store the results under its seven-bit address,
            // then close it again. Dictionary.Add throws ArgumentException on a repeated key, so
            // two entries with the same seven-bit address would stop the scan.
            foreach( PmBusAddress muxAddr in muxList )
            {
                Trace.WriteLine( "" );
                Trace.WriteLine( string.Format( "Temporarily enabling only Mux {0}, and enumerating all the addresses seen by this Mux", muxAddr.SevenBitAddress ) );
                transport.WriteByte( muxAddr, CltPmbusCommand.PAGE, 0xFE );
                transport.WriteByte( muxAddr, SmBusCommand.SelectorMuxEnable, 0x01 );

                Trace.WriteLine( string.Format( "Now temporarily enumerating Mux {0}", muxAddr.SevenBitAddress ) );

                DemoBoardEnumResults demoboardEnumResults = enumerateDemoBoard( transport, avoidPingingAddresses );

                allBoardEnumResults.Add( muxAddr.SevenBitAddress, demoboardEnumResults );

                transport.WriteByte( muxAddr, SmBusCommand.SelectorMuxEnable, 0x00 );
            }

            // Runs with every mux closed; resolveAddressConflicts opens and closes each mux
            // itself.
            DemoBoardAddressResolutionResults addressConflictResults = resolveAddressConflicts( transport, allBoardEnumResults, avoidPingingAddresses );

            Trace.WriteLine( string.Format( "Now Re-Enabling all Muxes" ) );
            // Reopens each mux by writing 0x01; unlike the earlier loops, no PAGE write precedes
            // the enable byte here.
            foreach( PmBusAddress muxAddr in muxList )
            {
                transport.WriteByte( muxAddr, SmBusCommand.SelectorMuxEnable, 0x01 );
            }
        }

        /// <summary>
        /// Lists whatever is reachable right now, so the result reflects only the muxes currently
        /// open; callers open exactly one first. Fixed addresses from the skip list are dropped,
        /// the rest become a DemoBoardEnumResults, and identifyChipTypes then works on that object.
        /// Example: acks at 12 and 64 with the preference off keep only 64.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private DemoBoardEnumResults enumerateDemoBoard( ISmBusTransport transport, List<byte> avoidPingingAddresses )
        {
            // Address 12 is always dropped; 34 and 20 are dropped as well when
            // ShowDacAndADCDemoWidgets is set.
            List<int> addrsToSkip = new List<int>( new int[] { 12 } );

            if( AppPreferences.Instance.ShowDacAndADCDemoWidgets )
            {
                addrsToSkip.Add( 34 );
                addrsToSkip.Add( 20 );
            }

            // Addresses in avoidPingingAddresses are left out of the ping.
            List<PmBusAddress> ackedAddresses = transport.EnumerateBus( avoidPingingAddresses );

            if( ackedAddresses.Count > 0 )
            {
                Trace.WriteLine( string.Format( "Found the following I2C/SMB/PMB addresses on the bus:" ) );
            }
            for( int i = 0; i < ackedAddresses.Count; i++ )
            {
                Trace.WriteLine( string.Format( "Address {0}", ackedAddresses[i] ) );
            }

            // Remove the addresses we are supposed to skip

            List<int> legitShownAddresses = new List<int>();
            foreach( PmBusAddress addr in ackedAddresses )
            {
                if( false == addrsToSkip.Contains( addr.SevenBitAddress ) )
                {
                    legitShownAddresses.Add( addr.SevenBitAddress );
                }
                else
                {
                    Trace.WriteLine( string.Format( "Address {0} acked, but will be ignored because this is an expected address that should always have acked", addr.SevenBitAddress ) );
                }
            }

            var demoboardEnumResults = new DemoBoardEnumResults( legitShownAddresses );

            // Identify the types, if we can
            identifyChipTypes( transport, demoboardEnumResults );

            return demoboardEnumResults;
        }

        /// <summary>
        /// When anyBoardConflicts reports overlap, each mux in turn is opened alone, its devices
        /// get a block of 16 addresses, the board is listed again, and the new listings are checked
        /// once more; the user sees a message box for either outcome. Without overlap only a trace
        /// line is written. The returned object is built from the first-pass results before any
        /// reprogramming.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private DemoBoardAddressResolutionResults resolveAddressConflicts( ISmBusTransport transport, Dictionary<int, DemoBoardEnumResults> allBoardEnumResults, List<byte> avoidPingingAddresses )
        {
            int cnt = 0;

            DemoBoardAddressResolutionResults addressConflictResults = new DemoBoardAddressResolutionResults( allBoardEnumResults );

            bool anyConflicts = false;

            anyConflicts = anyBoardConflicts( allBoardEnumResults );
            if( anyConflicts )
            {
                Trace.WriteLine( "" );
                Trace.WriteLine( string.Format( "PROBLEM: Demo Boards are known to be strapped to a common set of addresses.  Therefore, there are now conflicts in addresses between the Demo Baords.  Solution: Now want to reprogram various addresses." ) );

                Dictionary<int, DemoBoardEnumResults> resultsPostAddressChange = new Dictionary<int, DemoBoardEnumResults>();

                foreach( int muxAddr in allBoardEnumResults.Keys )
                {
                    Trace.WriteLine( "" );
                    Trace.WriteLine( string.Format( "Temporarily enabling only Mux {0}, and enumerating all the addresses seen by this Mux", muxAddr ) );

                    // Keys hold seven-bit addresses; they are shifted left one bit to build the
                    // SmBusAddress, in the same way modifyBoardRailAddresses builds chip
                    // addresses.
                    SmBusAddress thisMux = new SmBusAddress( (byte)(muxAddr << 1) );

                    transport.WriteByte( thisMux, CltPmbusCommand.PAGE, 0xFE );
                    transport.WriteByte( thisMux, SmBusCommand.SelectorMuxEnable, 0x01 );

                    PmBusAddress allMuxesAddress = new PmBusAddress( 0xB6 ); // address all MUXes
                    // Block base per pass: cnt 0 gives 0x30 (48), cnt 1 gives 64, cnt 2 gives 80.
                    // The byte cast wraps from cnt 13 on, since 0x30 + 13*16 = 256 becomes 0.
                    byte newCnt = (byte)(0x30 + ( cnt * 16 ));
                    // The write goes through the shared address rather than thisMux, so every
                    // device answering that address receives newCnt.
                    transport.WriteByte( allMuxesAddress, CltPmbusCommand.MFR_ADDRESS_OBDEREN, newCnt );

                    Trace.WriteLine( string.Format( "Since we are now using address {0} for Mux {1}, now during this 2nd pass we need to not enumerate this Mux at its default address in order to not confuse the bus.", newCnt, muxAddr ) );

                    Trace.WriteLine( string.Format( "Now enumerating the buses again in a second pass.", muxAddr ) );
                    // This listing, taken with only this mux open, supplies the old rail or
                    // channel addresses that the adjustment table is built from.
                    DemoBoardEnumResults demoboardEnumResults = enumerateDemoBoard( transport, avoidPingingAddresses );

                    if( demoboardEnumResults.RailOrChannelAddresses.Count > 0 )
                    {
                        demoboardEnumResults.RailOrChannelAddresses.Sort();
                        // Worked example with newCnt 48: max is 63, and sorted addresses [16, 17,
                        // 18] map to 63, 62 and 61, so the lowest old address gets the highest new
                        // one. More than 16 addresses would run below newCnt into the previous
                        // board's block.
                        int max = newCnt + 16 - 1;
                        Dictionary<int, int> adjustments = new Dictionary<int, int>();

                        int diff = 0;
                        foreach( int addr in demoboardEnumResults.RailOrChannelAddresses )
                        {
                            adjustments[addr] = max - diff;
                            diff++;
                        }

                        // muxAddr is passed only for the trace text inside
                        // modifyBoardRailAddresses.
                        modifyBoardRailAddresses( transport, (byte)muxAddr, demoboardEnumResults, adjustments );

                    }

                    // Listing again after the rewrite records the addresses as they now stand;
                    // these, not the first-pass results, are what the recheck below compares.
                    demoboardEnumResults = enumerateDemoBoard( transport, avoidPingingAddresses );
                    resultsPostAddressChange.Add( muxAddr, demoboardEnumResults );

                    // Closing this mux before moving on keeps the next board's enumeration
                    // isolated.
                    transport.WriteByte( thisMux, SmBusCommand.SelectorMuxEnable, 0 );

                    cnt++;
                }

                anyConflicts = anyBoardConflicts( resultsPostAddressChange );
                if( anyConflicts )
                {
                    MessageBox.Show( "PROBLEM: Either incompatibile firmware or something is wrong.  Demo Baords addresses could not be re-assigned to elliminate conflicts.  Some features may not work correctly." );
                }
                else
                {
                    MessageBox.Show( "The Demo Baord addresses seem to have have been re-assigned to elliminate conflicts.  All features may not work correctly." );
                }
            }
            else
            {
                Trace.WriteLine( string.Format( "BENEFICENT: No need to reassign Demo Board Mux addresses since they have no conflicts." ) );
            }


            return addressConflictResults;
        }

        /// <summary>
        /// Walks every identified chip whose type passes ChipInfo.MfrIs388x, except those at
        /// seven-bit 0x5A and 0x5B, and for each channel page reads the rail address and, when it
        /// is a key in railAdjustments, writes the mapped value. Types reporting a channel address
        /// get the same treatment for that register. Chips of other types are not touched.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void modifyBoardRailAddresses( ISmBusTransport transport, byte muxAddr, DemoBoardEnumResults demoboardEnumResults, Dictionary<int, int> railAdjustments )
        {
            Dictionary<int, eMfrType> chipTypes = demoboardEnumResults.ChipTypes;

            foreach( KeyValuePair<int, eMfrType> pair in chipTypes )
            {
                SmBusAddress smbAddr = new SmBusAddress( (byte)( pair.Key << 1 ) );

                if( ChipInfo.MfrIs388x( pair.Value ) && smbAddr.SevenBitAddress != 0x5A && smbAddr.SevenBitAddress != 0x5B ) // Skip the GLOBAL Address(es) 0x5A and 0x5B
                {

                    for( int chan = 0; chan < ChipInfo.MfrNumChans( pair.Value ); chan++ )
                    {
                        // PAGE selects the channel, so the rail and channel register reads and
                        // writes that follow apply to that channel only.
                        transport.WriteByte( smbAddr, CltPmbusCommand.PAGE, (byte)chan );

                        byte railAddr = transport.ReadByte( smbAddr, CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN );
                        if( railAdjustments.ContainsKey( railAddr ) )
                        {
                            // Table values are built as newCnt + 15 minus a count and are narrowed
                            // to a byte here.
                            byte newAddr = (byte)railAdjustments[railAddr];


                            Trace.WriteLine( string.Format( "Demo Board Address Conflict Remediation: For Chip@{0}*16+{1}, Adjusting Rail Address from {2} to {3}", muxAddr, smbAddr.SevenBitAddress, chan, railAddr, newAddr ) );
                            transport.WriteByte( smbAddr, CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN, newAddr );
                        }

                        // Defaults to the rail address read above and is replaced only for types
                        // that report a separate channel address.
                        byte chanAddr = railAddr;
                        if( ChipInfo.MfrHasChannelAddress( pair.Value ) )
                        {

                            chanAddr = transport.ReadByte( smbAddr, CltPmbusCommand.MFR_CHANNEL_ADDRESS_OBDEREN );
                            // The lookup uses the value read from the chip, keyed like the rail
                            // lookup, so an old address maps to the same new value whichever
                            // register holds it.
                            if( railAdjustments.ContainsKey( chanAddr ) )
                            {
                                byte newAddr = (byte)railAdjustments[chanAddr];
                                Trace.WriteLine( string.Format( "Demo Board Address Conflict Remediation: For Chip@{0}*16+{1}, Adjusting Channel Address from {2} to {3}", muxAddr, smbAddr.SevenBitAddress, chan, railAddr, newAddr ) );
                                transport.WriteByte( smbAddr, CltPmbusCommand.MFR_CHANNEL_ADDRESS_OBDEREN, newAddr );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Select is deferred, so the chip names are read when AddExportLogEntry enumerates the
        /// sequence, not at this call.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void LogExportType( AppObservability.ExportType exportType )
        {
            AppObservability.Instance.AddExportLogEntry( exportType, _hierarchy.AllChips.Select( c => c.Name ) );
        }

        /// <summary>
        /// Returns true when any acked address either repeats an address already seen (earlier
        /// board or earlier in the same list) outside the tolerated range 32..39 and is not among
        /// that board's own global acks, or is a rail or channel address of some board and is held
        /// on this board by a chip whose type is not None and not 388x. Example: two boards both
        /// acking 64 conflict, while both acking 35 is tolerated.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private static bool anyBoardConflicts( Dictionary<int, DemoBoardEnumResults> allBoardEnumResults )
        {
            bool anyConflicts = false;

            Dictionary<int, int> seenBefore = new Dictionary<int, int>();

            // Count legitimate ones first
            var legitAddrs = new List<int>();
            var legitActualAcks = new List<int>();
            foreach( int muxAddr in allBoardEnumResults.Keys )
            {
                DemoBoardEnumResults thisBoard = allBoardEnumResults[muxAddr];
                legitAddrs.AddRange( thisBoard.RailOrChannelAddresses);
                legitActualAcks.AddRange( thisBoard.ActualGlobalAddressAcks);
            }

            // Now count all the addresses aside from legit ones, since those could be the problem cases
            foreach( int muxAddr in allBoardEnumResults.Keys )
            {
                DemoBoardEnumResults thisBoard = allBoardEnumResults[muxAddr];

                foreach( int addr in thisBoard.AckedAddresses )
                {
                    // if seen before, and not one of this board's own global address acks...
                    if( seenBefore.ContainsKey( addr ) && false == thisBoard.ActualGlobalAddressAcks.Contains( addr ) )
                    {
                        // ...a repeat inside the range 32..39 is acceptable
                        if( addr < 32 || addr > 39 )
                        {
                            anyConflicts = true;
                            // break leaves only the inner loop; the outer loop carries on, but the
                            // result stays true.
                            break;
                        }
                    }
                    // Warn of an issue also if this board has no chip at this address and is just seeing another board
                    else if( legitAddrs.Contains(addr) &&
                        thisBoard.ChipTypes[addr] != eMfrType.None &&
                        false == ChipInfo.MfrIs388x(thisBoard.ChipTypes[addr] ) )
                    {
                        anyConflicts = true;
                        break;
                    }

                    seenBefore[addr] = 1;
                }
            }

            return anyConflicts;
        }

        /// <summary>
        /// Only seven-bit addresses 32 through 47 are candidates; any other acked address is
        /// dropped without a trace line. Each candidate's PMBUS_REVISION byte is read, and 0x11,
        /// 0x12 or 0x22 marks it as a PMBus chip rather than a mux, as the trace text states; any
        /// other value accepts it. Example: an ack at 50 is ignored, and an ack at 40 reading 0x22
        /// is rejected.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private List<PmBusAddress> pingDemoMuxes( ISmBusTransport transport, List<byte> avoidPingingAddresses )
        {
            List<PmBusAddress> ackedMuxAddresses = new List<PmBusAddress>();
            List<PmBusAddress> actuallyLegitMuxAddresses = new List<PmBusAddress>();

            Trace.WriteLine( string.Format( "Pinging the bus, in order to automatically find demo board MUXes at addresses that are assigned per the wiring of the Demo Boards" ) );

            ackedMuxAddresses = transport.EnumerateBus( avoidPingingAddresses );

            foreach( PmBusAddress ackedMuxCandidateAddress in ackedMuxAddresses )
            {
                if( ackedMuxCandidateAddress.SevenBitAddress >= 32 && ackedMuxCandidateAddress.SevenBitAddress <= ( 32 + 16 - 1 ) )
                {
                    byte pmbRev = transport.ReadByte( ackedMuxCandidateAddress, CltPmbusCommand.PMBUS_REVISION );
                    if( pmbRev == 0x11 ||
                        pmbRev == 0x12 ||
                        pmbRev == 0x22 )
                    {
                        Trace.WriteLine( string.Format( "Address {0} appears to be a PMBus Chip that has a valid PMB revision, so this cannot be a DradaVia Demo Board Mux", ackedMuxCandidateAddress.SevenBitAddress ) );
                    }
                    else
                    {
                        actuallyLegitMuxAddresses.Add( ackedMuxCandidateAddress );
                        Trace.WriteLine( string.Format( "DradaVia Demo Board Mux found at address {0}", ackedMuxCandidateAddress.SevenBitAddress ) );
                    }
                }
            }

            return actuallyLegitMuxAddresses;
        }


        /// <summary>
        /// Adds either one chip or, for a multichip module type, a named group holding one chip per
        /// module member. Any exception is shown in a message box and not rethrown.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void AddNewChip()
        {
            try
            {
                // Captured before anything is added, so the first-chip events below fire only when
                // the hierarchy started with no chips.
                bool firstChip = _hierarchy.NumUnumberChips == 0;
                // Events stay suspended and the hierarchy stays locked while chips are built; both
                // are released at the end of the using block, before HierarchyChanged is
                // published, so subscribers get one notification for the finished change.
                using ( ObjectFactory.GetInstance<IEventPublisher>().SuspendAllEvents() )
                using ( _hierarchy.DisposableLock )
                {
                    if( ChipInfo.IsMultichipModule( AppPreferences.Instance.SingleSupportedMfrType ) )
                    {
                        int moduleNum = _hierarchy.NumUnumberChips;

                        GroupBase group = new ModuleGroup();
                        group.Hierarchy = _hierarchy;
                        group.SetOnline( _systemOnline );
                        // Example: module number 2 gives "Module-2(" plus the upper-cased type
                        // name plus ")[COL0]".
                        group.Name = string.Format( "Module-{0}({1})[COL0]", moduleNum, AppPreferences.Instance.SingleSupportedMfrType.ToString().ToUpper() );

                        int numChips = ChipInfo.MfrNumChipsInModule( AppPreferences.Instance.SingleSupportedMfrType );

                        List<byte> assignedMfrDerivedAddrs = new List<byte>();

                        // Taken with the list still empty; it supplies only the base name shared
                        // by the module's chips.
                        ChipDef singleChipDef = _hierarchy.NextAvailableChipDef( assignedMfrDerivedAddrs );

                        for( int i = 0; i < numChips; i++ )
                        {
                            // assignedMfrDerivedAddrs grows by each chip's seven-bit address, so
                            // every call sees the addresses already handed out within this module.
                            ChipDef chipDefMfr = _hierarchy.NextAvailableChipDef( assignedMfrDerivedAddrs );

                            // Construct the chip
                            List<IChip> chips = OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusSystemFactory.CreateSingleDeviceSystem( new PmBusAddress( chipDefMfr.Address.AddressWithWriteBit ),
                                                                                                                             false, false, false, false );
                            // Suffixes run from 'A': three chips are named base#A, base#B and
                            // base#C.
                            char ident = (char)( 'A' + i );
                            chips[0].Name = singleChipDef.Name + "#" + ident;
                            chips[0].Hierarchy = _hierarchy;
                            group.AddChip( chips[0] );

                            assignedMfrDerivedAddrs.Add( chipDefMfr.Address.SevenBitAddress );
                        }

                        AddGroup( group );
                    }
                    else
                    {
                        // Select the first available chipDef that has a valid name.
                        var chipDef = _hierarchy.NextAvailableChipDef();

                        // Construct the chip
                        List<IChip> chips = OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusSystemFactory.CreateSingleDeviceSystem( chipDef.Address,
                                                                                                                         false, false, false, false );
                        chips[0].Name = chipDef.Name;
                        chips[0].Hierarchy = _hierarchy;
                        AddChip( chips[0] );
                    }
                }
                // Published only after the lock and event suspension are released, on success of
                // either path.
                ObjectFactory.GetInstance<IEventPublisher>().PublishEvent( new HierarchyChanged( _hierarchy ) );
                if( firstChip )
                {
                    ObjectFactory.GetInstance<IEventPublisher>().PublishEvent( new FocusedSubjectChanged() );
                    ObjectFactory.GetInstance<IEventPublisher>().PublishEvent( new FirstTimeChipSelect() );
                }
            }
            catch( Exception x )
            {
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayException( "Unable to Add A new Tree Node Object (OBDEREN)", x );
            }

        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void SelectNextChip()
        {
            _hierarchyExplorer.SelectNextChip();
        }

        /// <summary>
        /// Process-wide singleton that lazily creates and keeps one real SMBus transport for short
        /// temporary connections.
        /// </summary>
        public class AutoConnect
        {
            private static AutoConnect _instance = new AutoConnect();
            private ISmBusTransport _transport;

            public static AutoConnect Instance
            {
                get { return _instance; }
            }

            /// <summary>
            /// The transport is created on first read and reused afterwards; each read returns a
            /// new TransportConnection over the hierarchy's CommsLocker, which the caller should
            /// dispose, typically with using.
            /// </summary>
            public IDisposable UsingTempConnection
            {
                get
                {
                    if( _transport == null )
                    {
                        _transport = CltPmbusTransportFactory.CreateRealTransport().SmBusTransport;
                    }
                    return new TransportConnection( ObjectFactory.GetInstance<IProjectHierarchy>().CommsLocker, _transport, 0 );
                }
            }
        }

        /// <summary>
        /// Slows the display animation to a 500 interval for the life of the object and restores
        /// the previous interval on Dispose; nested instances restore in reverse order.
        /// </summary>
        private class DisposableSlowAnimationForBlock : IDisposable
        {
            private int _oldAnimationRate;
            public DisposableSlowAnimationForBlock()
            {
                // The old interval is saved before the change so Dispose can put back whatever was
                // in force, not a fixed default.
                _oldAnimationRate = Display.AnimationInterval;
                Display.AnimationInterval = 500;
            }

            public void Dispose()
            {
                Display.AnimationInterval = _oldAnimationRate;
            }
        }

        private partial class DisposableDisableAnimationForBlock : IDisposable
        {
            private bool _oldAnimation;


        }
    }
}

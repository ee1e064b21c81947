using ICSharpCode.SharpZipLib.Zip;
using Linear.Common;
using Linear.Common.Hardware;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using PRINOMEX.PropertyStuff;
using Microsoft.ApplicationBlocks.Updater;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.BindingRuleManager;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Collections.Concurrent;
using DongleManager = Linear.Common.Hardware.DongleManager;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationController : IApplicationController, IStartable,
        ISystemObserver, IProjectOpener, IProjectSaver, IProjectExporter, IListener<HierarchyChanged>
    {
        /// <summary>
        /// Call this when the program is shutting
        /// down.   It's very important to set this flag, because turning off the binding
        /// rule manager must happen before FloatingDialog.HideSingleton() is called.
        /// One reason is that setting the RunTime flag to false in PropertyBase will
        /// prevent a grid cell refresh from causing property changes that cause the system
        /// to go into some infinite loop.   FloatingDialog.HideSingleton() would allow the
        /// constructor to call for a refresh of the grid in PropertyObject (!!!).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartShutdown()
        {
            // The flag is set before the binding rule manager is told to shut down, so anything
            // that checks ShuttingDown during that call already sees true.
            this._shuttingDown = true;

            // This must run before FloatingDialog.HideSingleton(), as the summary above explains.
            BindingRuleManager.Instance.StartShutdown();
        }

        /// <summary>
        /// This property is read-only. The flag can only be set through StartShutdown, and nothing
        /// shown here clears it.
        /// </summary>
        public bool ShuttingDown
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._shuttingDown; }
        }

        /// <summary>
        /// This rebuilds the project's device tree from the bus. It finds muxes, creates one chip
        /// per mux, scans the base board, then scans every mux channel that reports as usable.
        /// Errors are shown to the user and are not rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DetectAndAddChips(bool detectMuxes)
        {
            System.Diagnostics.Trace.WriteLine(String.Format("   DetectAndAddChips({0})", detectMuxes));

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // Tell all the listeners that the current hierarchy is about to AND has already changed.
            this._publisher.PublishEvent(new LoadingNewProject());

            // We must pause telemetry in order to set the default page, because we now
            // set the page asynchronusly, and therefore there was a race between the
            // setting of the page and the restoring of the page by the telemetry
            // after each parse operation.
            ObjectFactory.GetInstance<IApplicationController>().PauseTelemetry();

            // Also pause the connection checker.
            ObjectFactory.GetInstance<global::PRINOMEX.Engine.IConnectionWatcher>().Pause();
            // Queued window messages are processed here, before events and rules are suspended and
            // before any bus traffic starts.
            Application.DoEvents(); // Calls will all of the connection checkers.

            IEventPublisher Publisher = ObjectFactory.GetInstance<IEventPublisher>();
            // The two using blocks are nested, so on exit the rules are resumed before events are
            // resumed.
            using (Publisher.SuspendAllEvents())
            {
                // Rules stay suspended for the whole detection, so the clears below cannot set off
                // rule evaluation part way through.
                using (BindingRuleManager.Instance.UsingSuspendRules)
                {
                    // Deal with any leftover Prerequisites - we don't want
                    // any leftovers to lead to infinite loops in object hierarchy,
                    // especially when we go to detect a new system.
                    BindingRuleManager.Instance.SetupForNewProject();

                    // Each manager is reset before the ClearAll calls that follow. The order
                    // matches the comments: set up first, then clear.
                    CltParameterDataManager<String>.Instance.SetupForNewProject();

                    // Hard reset the hardware configuration data objects for a new project
                    ObjectFactory.GetInstance<IProjectConfigState>().SetupForNewProject();

                    // Clear out all prerequisites, manualProrequisites, and references.
                    BindingRuleManager.Instance.ClearAll();

                    // Clear out hardware/firmware in hardware configuration data objects
                    ObjectFactory.GetInstance<IProjectConfigState>().ClearAll();

                    // The registry is cleared last. All chips added later register their physical
                    // pages into an empty table.
                    System.Diagnostics.Trace.WriteLine("   call physicalPageRegistry.ClearAll()");

                    // The physical page hash table is static and has to be reset manually.
                    ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPhysicalPageRegistry>().ClearAll();

                    // The transport starts as null so the finally block can skip Disconnect when
                    // creating or connecting the transport throws.
                    ISmBusTransport I2CTransport = null;
                    // Any exception from here to the end of detection ends up in one message box.
                    // The method then returns normally.
                    try
                    {
                        // This stays false when every attempt in the 4 second window throws.
                        Boolean dc1613_connected = false;
                        // This is only made true in two ways: the hierarchy was empty when a mux
                        // chip was created, or a plain scan with no muxes returned true.
                        Boolean need_to_detect_muxes = false;

                        // The clock is restarted here. Both the 4000 ms retry window and the
                        // elapsed time logged at the end are measured from this point, not from
                        // when the method started.
                        stopwatch.Reset();
                        stopwatch.Start();  // also stops the clock on the elapsed time for detecting if the dongle is connected

                        // The very first I2C call after the dongle is enumerated seems to fail when the API is
                        // queried for the device description.
                        // So just don't let that call fail, and continue to ping it until there's a response or
                        // 4 seconds goes by, and give up. [Note that later on, we read the chip's hardware and
                        // firmware revisions as part of device detection, and there's no difficulty getting those :(]
                        do
                        {
                            // A do-while loop, so there is always at least one attempt, even if
                            // the clock has already passed 4000 ms.
                            try
                            {
                                // The loop ends on the first call that doesn't throw, even if that
                                // call returns false. Only exceptions cause a retry.
                                dc1613_connected = DongleManager.Instance.Dc1613Connected(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DongleSerialNum);
                                break;
                            }
                            catch (Exception)
                            {
                            }
                        } while (stopwatch.ElapsedMilliseconds < 4000);


                        // When connected, the DC1613 transport reuses the real transport's I2C
                        // handle. When not connected, the real transport is used directly.
                        if (dc1613_connected == true)
                        {
                            // If the dongle is connected then remember it, but also create a new
                            // instance of I2CTransport.
                            ISmBusTransport real = CltSmbusTransportFactory.CreateReal();
                            // first connect to the SM BUS
                            I2CTransport = CltSmbusTransportFactory.CreateDC1613();
                            // now associate the USB Handle from the PMBUS transport to the I2C transport so it doesn't have to reconnect to the USB handle
                            I2CTransport.SetI2CTransport(real.I2CTransport);
                        }
                        else
                        {
                            // Otherwise we're done with the transport.
                            I2CTransport = CltSmbusTransportFactory.CreateReal();
                        }

                        // NACKs raise an error and are not retried. So a missing device or a mux
                        // that doesn't answer aborts the whole detection through the catch block
                        // below.
                        I2CTransport.FailOnNack = true;
                        I2CTransport.RetryOnNack = false;
                        // 5000 is passed as the connect argument. If connecting fails, it is
                        // handled by the catch block, and the finally block still disconnects.
                        I2CTransport.Connect(5000);

                        // Add a few addresses of things that we know are not part of the system
                        // SENSE resistors are bad they don't like to not be acknowledge

                        // These addresses are always manually added to the avoidPingAddress list
                        List<byte> avoidPingingAddresses = new List<byte>();

                        // The strings are parsed as decimal, so "55" becomes 55 (0x37), not 0x55.
                        avoidPingingAddresses.Add(byte.Parse("12"));
                        avoidPingingAddresses.Add(byte.Parse("55"));

                        // These extra addresses are only skipped when the DAC/ADC demo widgets are
                        // enabled.
                        if (AppPreferences.Instance.ShowDacAndADCDemoWidgets == true)
                        {

                            avoidPingingAddresses.Add(byte.Parse("20"));
                            avoidPingingAddresses.Add(byte.Parse("34"));
                            avoidPingingAddresses.Add(byte.Parse("83"));
                            avoidPingingAddresses.Add(byte.Parse("115"));
                            avoidPingingAddresses.Add(byte.Parse("119"));
                        }

                        // DC1926 & DC1784A need to know the following addresses so that it doesn't detect chip with address 0x30 and 0x1
                        // 0x30 is the DAC/ADC address in DC1926 (if it's stacked)
                        // 1 is a glitch address on DC1784A
                        //. Since these aren't necessarily hex files for these boards (or they may not even be connected), let's try
                        // and not ping them.
                        // They say 34 and 20, but that's too late since we can't wait until DetectSegment() begins.
                        // We have to define it here up front.
                        List<int> I2CLTC430XMuxAdressesList = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.I2CLTC430XMuxAdressesList;
                        // Every address on the TCA lists is treated as a TCA mux. Any other found
                        // address on the first list is driven through the OBDEREN4305 registers.
                        List<int> TCA9545MuxAdressesList = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.I2CTCA9545MuxAdressesList;
                        List<int> TCA9548MuxAdressesList = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.I2CTCA9548MuxAdressesList;
                        List<int> foundMuxAdresses = new List<int>();

                        // Bus enumeration for muxes only happens when at least one list has
                        // entries. When all are empty, foundMuxAdresses stays empty and the plain
                        // scan further down runs instead.
                        if ( (I2CLTC430XMuxAdressesList.Count>0)||(TCA9545MuxAdressesList.Count>0)||(TCA9548MuxAdressesList.Count>0) )
                        {
                            Trace.WriteLine(string.Format
                                     ("Enumerating bus looking for all I2C Muxes at addresses {0} (from App.config), and addresses {1} and {2} (from settings)",
                                     AppPreferences.Instance.I2CMuxAdresses,
                                     AppPreferences.Instance.TCA9545I2CMuxAdresses,
                                     AppPreferences.Instance.TCA9548I2CMuxAdresses));

                            // The casts to byte keep only the low 8 bits, so each configured
                            // address must be 0 to 255.
                            List<byte> AllTCAMuxAdressesBytes = TCA9545MuxAdressesList.ConvertAll(i => (byte)i);
                            List<byte> AllTCA9548MuxAdressesBytes = TCA9548MuxAdressesList.ConvertAll(i => (byte)i);
                            IEnumerable<byte> conc = AllTCAMuxAdressesBytes.Concat(AllTCA9548MuxAdressesBytes);

                            // 8-bit right-shifted address. The +/- code is handled in the API code.
                            List<PmBusAddress> allFoundSM_BUS_Chips = I2CTransport.EnumerateBus(avoidPingingAddresses, AllTCAMuxAdressesBytes);
                            foreach (PmBusAddress pmBus_chip in allFoundSM_BUS_Chips)
                            {
                                // A device counts as a mux only if its seven-bit address is on one
                                // of the three lists. Everything else found here is just logged,
                                // and is picked up by the segment scans later.
                                if (I2CLTC430XMuxAdressesList.Contains(pmBus_chip.SevenBitAddress) ||
                                    TCA9545MuxAdressesList.Contains(pmBus_chip.SevenBitAddress) ||
                                    TCA9548MuxAdressesList.Contains(pmBus_chip.SevenBitAddress))
                                {
                                    foundMuxAdresses.Add(pmBus_chip.SevenBitAddress);
                                    Trace.WriteLine(string.Format("Found I2C Mux, Address={0}", pmBus_chip.SevenBitAddress));
                                }
                                else
                                {
                                    Trace.WriteLine(string.Format("Found non-I2C Mux device at address {0}", pmBus_chip.SevenBitAddress));
                                }

                            }
                            if(foundMuxAdresses.Count==0)
                            {
                                Trace.WriteLine(string.Format("Didn't find any I2C Mux from the given addresses list, proceed without them"));
                            }
                        }

                        // From here on, every found mux becomes a chip in the hierarchy, and its
                        // channels are scanned one at a time.
                        if (foundMuxAdresses.Count > 0)
                        {

                            //This works for the TCA9545A.
                            //May need changing for other I2C Muxes
                            // a TCA9545A can have only one channel ON at the time, so we will need to parse both to avoid missing any chip
                            List<IChip> foundTCA9545AMuxAdressesChip = new List<IChip>();
                            foreach (int mux_addr in foundMuxAdresses)
                            {
                                Trace.WriteLine(string.Format("Configuring I2C Mux at Address={0}", mux_addr));
                                // selected_channel_count is only counted up and set here. The mux
                                // type below is decided by ch alone.
                                int selected_channel_count = 0;
                                // ch holds the index of the last channel that passed the probe,
                                // and stays 0 if none did. For the TCA muxes it is forced to 4.
                                int ch=0;
                                // The seven-bit address is shifted to the 8-bit write form. For
                                // example, 0x70 becomes 0xE0.
                                SmBusAddress mux_address = new SmBusAddress((byte)(mux_addr << 1));
                                // Register 2 is only written on the OBDEREN430x muxes. Writes to
                                // the TCA muxes are single command bytes with no register.
                                if ((!TCA9545MuxAdressesList.Contains(mux_addr)) && (!TCA9548MuxAdressesList.Contains(mux_addr)))
                                {
                                    //enable 400kHz and the PEC?
                                    //Write the above byte to register 2
                                    //REG2.0 = SCL frequency, 0 = 100KHz, 1 = 400KHz
                                    //REG2.7 = PEC Enable, 0 = Disabled, 1: Enabled
                                    I2CTransport.WriteByte(mux_address, CltPmbusCommand.REG2_OBDEREN4305, 0xC1);
                                }

                                // Four channels are probed. The select byte is 0x80 >> i: channel
                                // 0 gives 0x80, channel 3 gives 0x10.
                                for (int i = 0; i < 4; i++)
                                {
                                    if ((!TCA9545MuxAdressesList.Contains(mux_addr)) && (!TCA9548MuxAdressesList.Contains(mux_addr)))
                                    {
                                        byte data = (byte)(0x80 >> i);
                                        // Register 0 is cleared before each channel is selected,
                                        // so the status read below reflects only this channel.
                                        I2CTransport.WriteByte(mux_address, CltPmbusCommand.REG0_OBDEREN4305, 0x00);
                                        I2CTransport.WriteByte(mux_address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305, data);
                                        byte reg3 = I2CTransport.ReadByte(mux_address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305);

                                        // The same status bits are decoded again later, when the
                                        // channels are scanned.
                                        byte statreg1 = I2CTransport.ReadByte(mux_address, CltPmbusCommand.REG0_OBDEREN4305); // 0x80 = SENSE(Valid Input Channel), 0x02=B(Increment Mode), 0x01=A(Channel Address Bit)
                                        Boolean B = (statreg1 & 0x02) > 0;
                                        Boolean A = (statreg1 & 0x01) > 0;
                                        Boolean C = (statreg1 & 0x04) > 0;
                                        Boolean FC = (statreg1 & 0x40) > 0;
                                        Boolean IC = (statreg1 & 0x10) > 0;
                                        Boolean SDAC = (statreg1 & 0x10) > 0;
                                        Boolean T = (statreg1 & 0x08) > 0;
                                        Boolean S = (statreg1 & 0x80) > 0;

                                        Trace.WriteLine(string.Format("STATREG1={0}", statreg1));
                                        Trace.WriteLine(string.Format("CONFIG={0}", reg3));
                                        // A channel counts when S is set, B is set, or C is clear.
                                        // This test is looser than the one used when scanning
                                        // channels, so a counted channel may still be skipped at
                                        // scan time.
                                        if (S == true || B == true || C == false)
                                        {
                                            if (S == true)
                                            {
                                                Trace.WriteLine(string.Format("[channel {0}]: Creating new chip since #SENSE# is pulled LOW, and this is the first time the chip's been detected", i));
                                            }
                                            else
                                            {

                                                Trace.WriteLine(string.Format("[channel {0}]: Creating new chip since B is pulled LOW and this is the first time the chip's been detected", i));
                                            }
                                            selected_channel_count += 1;
                                            ch = i;
                                        }
                                        else
                                        {
                                            Trace.WriteLine(string.Format("[channel {0}]: the chip has been detected before, no need to create a new chip again", i));
                                        }


                                        // Disable the Mux
                                        I2CTransport.WriteByte(mux_address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305, 0x00);
                                    }
                                    else
                                    {
                                        // On the TCA muxes all four passes do the same thing. They
                                        // write 0x00, which deselects every channel, and set ch to
                                        // 4 so the type test below takes its TCA branch.
                                        selected_channel_count = 4;
                                        ch = 4; // FOR THE MUXES WE ASSUME THEY ARE ALL ON BY DEFAULT 
                                        byte data = 0x00;
                                        I2CTransport.SendByte(mux_address, data);
                                    }
                                }

                                // we start assuming it is an OBDEREN4305
                                eMfrType t3 = eMfrType.Obderen4305;
                                // but if a channel above 1 was selected, then it is an OBDEREN4306 instead
                                if ((ch > 1) && (!TCA9545MuxAdressesList.Contains(mux_addr)) && (!TCA9548MuxAdressesList.Contains(mux_addr)))
                                {
                                    t3 = eMfrType.Obderen4306;
                                }
                                else if ((ch > 1) && (TCA9545MuxAdressesList.Contains(mux_addr)))
                                {
                                    t3 = eMfrType.TCA9545;
                                }
                                else if ((ch > 1) && (TCA9548MuxAdressesList.Contains(mux_addr)))
                                {
                                    t3 = eMfrType.TCA9548;
                                }

                                // This is worked out again for each mux, so only the last mux's
                                // result counts. It is true only when the hierarchy was empty just
                                // before that mux was added.
                                need_to_detect_muxes = (_hierarchy.NumUnumberChips == 0);
                                // SingleSupportedMfrType is set before the factory call for each
                                // mux, and is put back to Obderen2977 once all muxes are created.
                                global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType = t3;
                                global::PRINOMEX.Domain.ChipDef def1 = _hierarchy.NextAvailableChipDef();
                                // The factory gets the 8-bit form of the address. Each call is
                                // expected to return at least one chip, because index 0 is used
                                // straight away.
                                List<IChip> newChips3 = CltPmbusSystemFactory.CreateSingleDeviceSystem(new PmBusAddress((byte)(mux_addr << 1), 0), false, false, false, false);
                                newChips3[0].Name = def1.Name;
                                newChips3[0].Hierarchy = this._hierarchy;
                                Trace.WriteLine(string.Format("Created a new chip {0}, type={1}", newChips3[0].Name, t3.ToString()));

                                // Note that this calls CreateTelemetry()
                                AddChip(newChips3[0]);

                                // This list keeps the mux chips in creation order, which is also
                                // the order their channels are scanned in.
                                foundTCA9545AMuxAdressesChip.Add(newChips3[0]);

                            }

                            global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType = eMfrType.Obderen2977;

                            // Add the ic2 muxes to the aviodPings list so that going throug the bus does not detect more chips due to the channel A single bit.
                            foreach (IChip chip_l in foundTCA9545AMuxAdressesChip)
                            {
                                // Mux addresses are added to the skip list, so the segment scans
                                // don't report the muxes themselves as devices.
                                if (!avoidPingingAddresses.Contains(chip_l.Address.SevenBitAddress))
                                {
                                    Trace.WriteLine(string.Format("Adding address {0} to avoidPinginAddresses", chip_l.Address.SevenBitAddress));
                                    avoidPingingAddresses.Add(chip_l.Address.SevenBitAddress);
                                }
                            }

                            // The first scan passes a null channel, so it covers the base board
                            // with every mux channel deselected.
                            Trace.WriteLine(string.Format("--------------------------------------------------------------------------"));

                            //this code will be using DetectSegment for each individual chip created by the mux
                            DetectSegment(detectMuxes, avoidPingingAddresses, I2CTransport,
                                34, /*demoboardsDACADD*/
                                20 /*demoboardsADCADD*/,
                                null);// variable passed as the channel selected
                                      // Since we're checking for connected chips that don't ping if there's a mux
                                      // create a list of muxes that were detected, retrieve their physical page indexes
                                      // and add them if needed.
                            foreach (IChip chip_l in _hierarchy.AllChips)
                            {
                                // Every chip found so far is added to the skip list. A channel
                                // scan then only reports devices behind that channel, not
                                // base-board devices seen again.
                                if (!avoidPingingAddresses.Contains(chip_l.Address.SevenBitAddress))
                                {
                                    avoidPingingAddresses.Add(chip_l.Address.SevenBitAddress);
                                    System.Diagnostics.Trace.WriteLine(string.Format("Adding address {0} to AvoidPinginAddressesList", chip_l.Address.SevenBitAddress));
                                }
                            }

                            // Each mux is scanned through all of its device pages. The mux is then
                            // deselected before moving on to the next one, so only one channel
                            // across all muxes is open at a time.
                            foreach (IChip ic2Mux in foundTCA9545AMuxAdressesChip)
                            {
                                foreach (IDevicePage dev in ic2Mux.DevicePages)
                                {
                                    //parse all devices found on each channel that the I2C mux may have
                                    Trace.WriteLine(string.Format("--- Parsing Physical page  {0} ---", dev.Name));
                                    if (ic2Mux.DeviceType == eMfrType.Obderen4305 || ic2Mux.DeviceType == eMfrType.Obderen4306)
                                    {
                                        // The page number picks the same bit as the probe. For
                                        // example, page 2 gives 0x80 >> 2, which is 0x20.
                                        byte data = (byte)(0x80 >> dev.PageRef.PageNum);
                                        I2CTransport.WriteByte(ic2Mux.Address, CltPmbusCommand.REG0_OBDEREN4305, 0x00);
                                        I2CTransport.WriteByte(ic2Mux.Address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305, data);
                                        byte reg3 = I2CTransport.ReadByte(ic2Mux.Address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305);

                                        byte statreg1 = I2CTransport.ReadByte(ic2Mux.Address, CltPmbusCommand.REG0_OBDEREN4305); // 0x80 = SENSE(Valid Input Channel), 0x02=B(Increment Mode), 0x01=A(Channel Address Bit)
                                        Boolean B = (statreg1 & 0x02) > 0;
                                        Boolean A = (statreg1 & 0x01) > 0;
                                        Boolean C = (statreg1 & 0x04) > 0;
                                        Boolean FC = (statreg1 & 0x40) > 0;
                                        Boolean IC = (statreg1 & 0x10) > 0;
                                        Boolean SDAC = (statreg1 & 0x10) > 0;
                                        Boolean T = (statreg1 & 0x08) > 0;
                                        Boolean S = (statreg1 & 0x80) > 0;

                                        // The channel is only scanned when C and S are both set
                                        // and B is clear.
                                        if (C == true && S == true && B == false)
                                        {
                                            Trace.WriteLine(string.Format("---Detecting Physical page  {0} ---", dev.Name));
                                            DetectSegment(detectMuxes, avoidPingingAddresses, I2CTransport,
                                                34, /*demoboardsDACADD*/
                                                20 /*demoboardsADCADD*/,
                                                dev);
                                        }
                                        else
                                        {
                                            Trace.WriteLine(string.Format("---Not Detecting Physical page  {0} ---", dev.Name));
                                        }
                                    }
                                    else if (ic2Mux.DeviceType == eMfrType.TCA9545)
                                    {
                                        //TCA9545A is a traslator mux
                                        //so we just need to select the channel given by the physical page number
                                        byte data = (byte)(0x01 << dev.PageRef.PageNum);
                                        I2CTransport.SendByte(ic2Mux.Address, data);
                                        byte receive = I2CTransport.ReceiveByte(ic2Mux.Address);
                                        // On the TCA9545 only the low four bits of the read-back
                                        // byte are compared.
                                        bool matches_command = ((receive & 0x0F) == (data & 0x0F));
                                        if (matches_command)
                                        {
                                            Trace.WriteLine(string.Format("---Detecting Physical page  {0} ---", dev.Name));
                                            DetectSegment(detectMuxes, avoidPingingAddresses, I2CTransport,
                                                34, /*demoboardsDACADD*/
                                                20 /*demoboardsADCADD*/,
                                                dev);
                                        }
                                        else
                                        {
                                            Trace.WriteLine(string.Format("---Not Detecting Physical page  {0} ---", dev.Name));
                                        }
                                    }
                                    else if (ic2Mux.DeviceType == eMfrType.TCA9548)
                                    {
                                        //TCA9548A is a traslator mux
                                        //so we just need to select the channel given by the physical page number
                                        byte data = (byte)(0x01 << dev.PageRef.PageNum);
                                        I2CTransport.SendByte(ic2Mux.Address, data);
                                        byte receive = I2CTransport.ReceiveByte(ic2Mux.Address);
                                        // On the TCA9548 the whole read-back byte must match.
                                        bool matches_command = ((receive) == (data));
                                        if (matches_command)
                                        {
                                            Trace.WriteLine(string.Format("---Detecting Physical page  {0} ---", dev.Name));
                                            DetectSegment(detectMuxes, avoidPingingAddresses, I2CTransport,
                                                34, /*demoboardsDACADD*/
                                                20 /*demoboardsADCADD*/,
                                                dev);
                                        }
                                        else
                                        {
                                            Trace.WriteLine(string.Format("---Not Detecting Physical page  {0} ---", dev.Name));
                                        }
                                    }
                                }
                                // disable I2C mux and proceed with the next; just write all 0's
                                if (ic2Mux.DeviceType == eMfrType.Obderen4305 || ic2Mux.DeviceType == eMfrType.Obderen4306)
                                {
                                    I2CTransport.WriteByte(ic2Mux.Address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305, 0x00);
                                }
                                else if (ic2Mux.DeviceType == eMfrType.TCA9545 || ic2Mux.DeviceType == eMfrType.TCA9548)
                                {
                                    //TCA9545A is a traslator mux
                                    //so we just need to select the channel given by the physical page number
                                    I2CTransport.SendByte(ic2Mux.Address, 0x00);
                                }
                               
                            }
                            
                        }
                        else
                        {
                            // Only in this path, with no muxes, does the scan's return value
                            // decide the first-time selection events.
                            need_to_detect_muxes = DetectSegment(detectMuxes, avoidPingingAddresses, I2CTransport,
                                34, /*demoboardsDACADD*/
                                20 /*demoboardsADCADD*/,
                                null);
                        }

                        // Telemetry and the connection watcher are paused again before the
                        // hierarchy events are published. These events are still sent inside the
                        // SuspendAllEvents scope.
                        ObjectFactory.GetInstance<IApplicationController>().PauseTelemetry();

                        // Also pause the connection checker.
                        ObjectFactory.GetInstance<global::PRINOMEX.Engine.IConnectionWatcher>().Pause();

                        ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(this._hierarchy));

                        // FocusedSubjectChanged and FirstTimeChipSelect are only published for a
                        // first-time detection.
                        if (need_to_detect_muxes == true)
                        {
                            ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new FocusedSubjectChanged());
                            ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new FirstTimeChipSelect());
                        }

                        // When we're done resume telemetry and chip checking.
                        ObjectFactory.GetInstance<IApplicationController>().ResumeTelemetry();
                    }
                    catch (Exception exc)
                    {
                        // The exception is shown and then swallowed. Skipped steps include
                        // publishing HierarchyChanged.
                        IMessageBoxCreator exceptionMsgBox = ObjectFactory.GetInstance<IMessageBoxCreator>();
                        String errorMessage = "Exception attempting to read data during system detection\r\n\r\n(If you were updating devices then you should probably just re-run detection.)";
                        exceptionMsgBox.DisplayException(errorMessage, exc);

                        // Resume telemetry and chip checking that were paused before detection.
                        ObjectFactory.GetInstance<IApplicationController>().ResumeTelemetry();
                    }
                    finally
                    {
                        // The finally block runs on success and on failure. It is skipped only
                        // when no transport was ever assigned.
                        if (I2CTransport != null)
                        {
                            I2CTransport.Disconnect();
                        }
                    }

                    // The elapsed time is measured from the clock restart before the dongle check.
                    System.Diagnostics.Trace.WriteLine(String.Format("<--  DetectAndAddChips. Elapsed Time: {0:0.000} seconds",
                        stopwatch.ElapsedMilliseconds / 1000.0));
                }
            }
        }

        /// <summary>
        /// This scans one bus segment. It receives either a null channel, meaning the base board,
        /// or the mux page that is currently selected. It identifies the devices it finds and adds
        /// them to the hierarchy. The return value comes from addChipsFromDetect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean DetectSegment(bool detectDemoMuxes, List<byte> avoidPingingAddresses,
                                      ISmBusTransport transport, byte DAC_ADDR,
                                      byte ADC_ADDR, IDevicePage muxChan)
        {
            // Addresses on this list are left out of parsing. 0x0C is always on it, and the
            // DAC/ADC addresses are added when the demo widgets are shown.
            List<int> supportedAddresses = new List<int> { 0x0C /*12*/ };

            List<int> supportedMFRAddresses = new List<int> { 0x5A /*90*/, 0x5B/*91*/, 0x1B/*27*/, 0x73/*115*/, 0x36 /*54*/ };

            // Demo muxes are configured before enumeration, so enumeration sees the bus after that
            // setup.
            if (detectDemoMuxes == true)
            {
                this.detecAndConfigureDemoMuxes(transport, avoidPingingAddresses, DAC_ADDR, ADC_ADDR);
            }


            // Addresses on the skip list are not pinged. This includes muxes and chips found
            // earlier in the same detection.
            List<PmBusAddress> allFoundSM_BUS_Chips = transport.EnumerateBus(avoidPingingAddresses);
            if (allFoundSM_BUS_Chips.Count > 0)
                Trace.WriteLine("   Found devices: from PMBus");

            for (int i = 0; i < allFoundSM_BUS_Chips.Count; i++)
            {
                Trace.WriteLine(String.Format("       {0}", allFoundSM_BUS_Chips[i]));

            }

            // The DAC/ADC addresses are kept out of type identification here. They are added back
            // below with fixed types.
            if (	global::PRINOMEX.PropertyStuff.AppPreferences.Instance.ShowDacAndADCDemoWidgets	)
            {
                supportedAddresses.Add(DAC_ADDR);
                supportedAddresses.Add(ADC_ADDR);
            }

            List<int> devicesToParse = new List<int>();
            // Check the devices found on the bus for addresses to avoid
            foreach (PmBusAddress pmBus_chip in allFoundSM_BUS_Chips)
            {

                // Found devices whose address is on the list above are logged and dropped.
                if (!supportedAddresses.Contains(pmBus_chip.SevenBitAddress))
                {
                    devicesToParse.Add(pmBus_chip.SevenBitAddress);
                }
                else
                {
                    Trace.WriteLine(String.Format("   Ignoring Device:  {0}", pmBus_chip.SevenBitAddress));
                }

            }


            List<int> allSuportedDevices = new List<int>();
            Dictionary<int, eMfrType> mfrAddsMap = new Dictionary<int, eMfrType>();
            List<int> chipsWithMfrRevisions = new List<int>();
            List<int> znsMfrAddresses = new List<int>();

            //this identify each chip type if it is supported by the software
            //it also selects for the single chnnel devices the type of supported hex to be used

            this.identifyChipTypes(transport, devicesToParse, mfrAddsMap, chipsWithMfrRevisions, allSuportedDevices, znsMfrAddresses);

            // These types are fixed rather than read from the devices. Dictionary.Add throws
            // ArgumentException if either address is already a key.
            if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.ShowDacAndADCDemoWidgets)
            {
                devicesToParse.Add(DAC_ADDR);
                devicesToParse.Add(ADC_ADDR);
                mfrAddsMap.Add(DAC_ADDR, eMfrType.Obderen2637);
                mfrAddsMap.Add(ADC_ADDR, eMfrType.Obderen2499);
            }

            Dictionary<ModuleIdentifier, List<ModuleChipId>> chipModules = new Dictionary<ModuleIdentifier, List<ModuleChipId>>();

            Dictionary<int, ModuleChipId> dominatorData = new Dictionary<int, ModuleChipId>();

            List<int> foundDominatorOrModuleChips = new List<int>();

            //this is an organizer for devices in teh daisy chain
            //it will detect which are modules and which are dominators
            foreach (int chip in devicesToParse)
            {
                //we do not need to reprocess these devices
                if (znsMfrAddresses.Contains(chip)) continue;
                //we do not need to reprocess these devices
                if (chipsWithMfrRevisions.Contains(chip)) continue;
                //in case this is unknown chip type we will not attempt to detect it as module/dominator
                if (mfrAddsMap[chip] == eMfrType.None) continue;

                foundDominatorOrModuleChips.Add(chip);
            }

            //detectMultiChipModules returns a list of the modules with their dominators and 
            //a list of chips in the bus that are part of a module
            detectMultiChipModules(transport, chipModules, dominatorData, foundDominatorOrModuleChips, mfrAddsMap);

            //this will add created chips to the base board or if they were part of a module the chips will be 
            //added to the stack page structure
            Boolean retVal = addChipsFromDetect(muxChan, chipModules, foundDominatorOrModuleChips, mfrAddsMap, dominatorData);
            // The caller uses this value as its need-for-first-time-selection flag, but only in
            // the path with no muxes.
            return retVal;
        }
    }
}

/*
 * Gives four chip classes nested in CltPmbusSystemFactory their device-specific behaviour:
 * clearing faults, setting a control bit, filling a PropertyGrid from a register model and, for
 * the 4282, copying register values between live and mapped command codes. Each class gets its
 * page bag from the IPagePropertyRegistry. The model and ChipPropertyGridViewBuilder are built
 * once, on first use, by createModelAndBuilder, and ConnectToPropBag ties the model to the bag
 * before the grid is filled. All bus traffic goes through mTransport. Several
 * AppPreferences.Instance flags decide which of the 4282 clear and reboot steps run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

using OBDEREN.PRINOMEX.PropertyStuff;

using Linear.Common.Protocols.Pmbus;

using VisualHint.SmartPropertyGrid;

using Linear.Common;

using IPagePropertyRegistry = PRINOMEX.PropertyStuff.IPagePropertyRegistry;
using AppPreferences = PRINOMEX.PropertyStuff.AppPreferences;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusSystemFactory
    {

        public partial class CObderen4282Chip : ChipModelDefinedChip
        {

            /// <summary>
            /// Copies each eligible bag value from the command the bag reads to the command
            /// CommandUtil.GetEECommand maps it to, then waits on the status word after each byte
            /// written. Status values, ADC_CONTROL, ALERT_CONTROL and values whose mapping is
            /// NO_COMMAND are skipped. An empty bag writes nothing but still clears and restores
            /// the NACK flags. RESTORE_USER_ALL runs the same mapping in the other direction.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL()
            {
                // The bag is this chip's own; its AllCurrentValues decides which commands are
                // copied, so a command absent from the bag is never touched.
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

                IProjectConfigState projConfigState = ObjectFactory.GetInstance<IProjectConfigState>();

                // Captured before the flags are cleared, so the finally block puts back the
                // caller's settings rather than fixed values.
                bool savedFailOnNack = mTransport.FailOnNack;
                bool savedRetryOnNack = mTransport.RetryOnNack;

                // NACK failing and retrying are switched off for the whole copy and put back
                // afterwards, also when an exception is thrown inside the loop.
                mTransport.FailOnNack = false;
                mTransport.RetryOnNack = false;

                try
                {
                foreach (FieldValuePair fvp in bag.AllCurrentValues)
                {
                    // Status values and the two control registers are left out of the copy; those
                    // two registers are written directly by CLEAR_FAULTS and RebootChip.
                    if (!fvp.IsStatus
                        && !fvp.PmbusCommand.Equals(CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2)
                        && !fvp.PmbusCommand.Equals(CltPmbusCommand.ALERT_CONTROL_OBDEREN4281__SLASH__2)
                        )
                    {
                        // The live command code is cast to eObderen4282Command only to look up its
                        // mapped partner; the check below skips any result equal to NO_COMMAND.
                        eObderen4282Command tempCmdEnum = CommandUtil.GetEECommand((eObderen4282Command)(int)fvp.PmbusCommand.Command);
                        if (tempCmdEnum != eObderen4282Command.NO_COMMAND)
                        {
                            // The mapped CltPmbusCommand is looked up by the enum member's name,
                            // not by its numeric value.
                            CltPmbusCommand pmCmd = CltPmbusCommand.GetCommand(tempCmdEnum.ToString());
                            // The read comes from the live command fvp.PmbusCommand, while every
                            // write below goes to the mapped command pmCmd.
                            PmBusDataValue val = mTransport.ReadCommandValue(Address, fvp.PmbusCommand);

                            // The data width of the mapped command picks the write path: 1 byte
                            // goes through WriteCommandValue with the bag's page, 2 bytes are
                            // split into raw SMBus byte writes, and any other width throws.
                            if (pmCmd.NumDataBytes == 1)
                            {
                                mTransport.WriteCommandValue(Address, pmCmd, bag.PageRef, val);

                                bool done = false;

                                do
                                {
                                    // Keeps reading the STATUS word until bit 0x800 reads 0, with
                                    // no delay between reads.
                                    done = (mTransport.SmBusTransport.ReadWord(Address, CltPmbusCommand.STATUS_OBDEREN4281__SLASH__2).EntireWord & 0x800) == 0;
                                } while (!done);
                            }
                            else if (pmCmd.NumDataBytes == 2)
                            {
                                // Two-byte values are stored one byte per command code, low byte
                                // first, with a busy wait after each byte.
                                mTransport.SmBusTransport.WriteByte(Address, new SmBusCommand(pmCmd.CommandByte), val.WordValue.LowByte);
                                bool done = false;

                                do
                                {
                                    done = (mTransport.SmBusTransport.ReadWord(Address, CltPmbusCommand.STATUS_OBDEREN4281__SLASH__2).EntireWord & 0x800) == 0;
                                } while (!done);
                                // The high byte goes to the next command code. For a value of
                                // 0x1234 and a mapped command byte n, 0x34 was written to n and
                                // 0x12 goes to n + 1. The (byte) cast wraps, so n = 0xFF would
                                // give 0x00.
                                mTransport.SmBusTransport.WriteByte(Address, new SmBusCommand((byte)(pmCmd.CommandByte + 1)), val.WordValue.HighByte);

                                done = false;

                                do
                                {
                                    done = (mTransport.SmBusTransport.ReadWord(Address, CltPmbusCommand.STATUS_OBDEREN4281__SLASH__2).EntireWord & 0x800) == 0;
                                } while (!done);

                            }
                            else
                            {
                                // Any width other than 1 or 2 stops the copy here. Entries already
                                // written stay written, later entries are not copied, and the
                                // finally block still restores the NACK flags.
                                throw new NotImplementedException();
                            }
                        }


                    }
                }


                }
                finally
                {
                mTransport.FailOnNack = savedFailOnNack;
                mTransport.RetryOnNack = savedRetryOnNack;
                }
            }


            /// <summary>
            /// Reverse of STORE_USER_ALL: for the same eligible bag values it reads the mapped
            /// command and writes that value to the live command fvp.PmbusCommand with the bag's
            /// page. It uses the transport's current NACK settings and does not poll the status
            /// word between writes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RESTORE_USER_ALL()
            {
                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                IProjectConfigState projConfigState = ObjectFactory.GetInstance<IProjectConfigState>();

                foreach (FieldValuePair fvp in bag.AllCurrentValues)
                {
                    if (!fvp.IsStatus
                        && !fvp.PmbusCommand.Equals(CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2)
                        && !fvp.PmbusCommand.Equals(CltPmbusCommand.ALERT_CONTROL_OBDEREN4281__SLASH__2)
                        )
                    {
                            eObderen4282Command tempCmdEnum = CommandUtil.GetEECommand((eObderen4282Command)(int)fvp.PmbusCommand.Command);
                            if (tempCmdEnum != eObderen4282Command.NO_COMMAND)
                            {
                                CltPmbusCommand pmCmd = CltPmbusCommand.GetCommand(tempCmdEnum.ToString());
                                PmBusDataValue val = mTransport.ReadCommandValue(Address, pmCmd);
                                mTransport.WriteCommandValue(Address, fvp.PmbusCommand, bag.PageRef, val);




                            }
                    }
                }
            }


            /// <summary>
            /// Runs only when the RebootObderen428xHotSwapOnSystemReboot preference is set. It does
            /// a read-modify-write of ADC_CONTROL that sets bit 0x80 and keeps the other bits, so a
            /// read of 0x05 is written back as 0x85. With the preference off, nothing is sent to
            /// the chip.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RebootChip()
            {
                if (AppPreferences.Instance.RebootObderen428xHotSwapOnSystemReboot)
                {
                    byte setup = mTransport.SmBusTransport.ReadByte(Address, CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2);

                    setup |= 0x80;

                    mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2, setup);
                }
            }

            /// <summary>
            /// Clears logs, peaks and meter state on the 4282, with each step gated by its own
            /// AppPreferences flag. The ALERT_CONTROL write and the two log clears run twice,
            /// before and after a 200 ms pause, with the peak and meter steps between the two
            /// passes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void CLEAR_FAULTS()
            {
                // clear this flag to avoid possible bad alert pin stuff when the fault log is cleared.
                // things like ADC_ALERT_LOG could read a non-zero at exactly the right time and pin the alert pin in a bad state when clearing it.

                byte savedAlertControl = (byte)(mTransport.SmBusTransport.ReadByte(Address, CltPmbusCommand.ALERT_CONTROL_OBDEREN4281__SLASH__2) & 0x7F);

                // savedAlertControl is the ALERT_CONTROL value as read, with bit 0x80 cleared:
                // 0xC3 becomes 0x43, so this write turns off only that bit. The read happens even
                // when this preference is off.
                if (AppPreferences.Instance.Obderen428XHotSwapClearAlertbOnClear)
                {
                    mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.ALERT_CONTROL_OBDEREN4281__SLASH__2, savedAlertControl);  // all masked off before writing to the chip
                }

                if (AppPreferences.Instance.Obderen428XHotSwapClearRamFaultLogOnClear)
                {
                    mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.FAULT_LOG_OBDEREN4281__SLASH__2, 0);
                }

                if (AppPreferences.Instance.Obderen428XHotSwapClearAdcAlertLogOnClear)
                {
                    mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.ADC_ALERT_LOG_OBDEREN4281__SLASH__2, 0);
                }


                // Each MAX register gets 0 and each MIN register gets 0xFFFF, the lowest and
                // highest 16-bit words.
                SmBusWord zeroWord = new SmBusWord(0);
                SmBusWord maxWord = new SmBusWord(0xffff);

                if (AppPreferences.Instance.Obderen428XHotSwapClearPeaksOnClear)
                {
                    mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.VSENSE_MAX_OBDEREN4281__SLASH__2, zeroWord);
                    mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.VSENSE_MIN_OBDEREN4281__SLASH__2, maxWord);
                    mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.VSOURCE_MAX_OBDEREN4281__SLASH__2, zeroWord);
                    mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.VSOURCE_MIN_OBDEREN4281__SLASH__2, maxWord);
                    mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.VGPIO_MAX_OBDEREN4281__SLASH__2, zeroWord);
                    mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.VGPIO_MIN_OBDEREN4281__SLASH__2, maxWord);
                    mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.POWER_MAX_OBDEREN4281__SLASH__2, zeroWord);
                    mTransport.SmBusTransport.WriteWord(Address, CltPmbusCommand.POWER_MIN_OBDEREN4281__SLASH__2, maxWord);
                }

                if (AppPreferences.Instance.Obderen428XHotSwapClearMeterOnClear)
                {
                    // Reset meter accumulators via Meter_update bit reset
                    byte adcControl = mTransport.ReadByte(Address, CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2);

                    // Bit 0x40 is pulsed only when it reads 0. It is written set, then the read
                    // value is written back, so the bit goes 0, 1, 0; for example 0x12 is written
                    // as 0x52, then as 0x12 again. If the bit already reads 1, nothing is written.
                    if ((adcControl & 0x40) == 0)
                    {
                        byte adcControlModified = (byte)(adcControl | 0x40); // flip this bit on

                        mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2, adcControlModified);
                        mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2, adcControl);  // reset to original value.
                    }
                    
                }


                // A fixed 200 ms pause between the first pass and the repeated writes below, which
                // blocks the calling thread for that time.
                System.Threading.Thread.Sleep(200);

                // Repeats the three writes of the first pass, so a log entry or alert bit set
                // again during the peak, meter and pause steps is cleared a second time.
                // savedAlertControl was read only once, before the first pass.
                if (AppPreferences.Instance.Obderen428XHotSwapClearAlertbOnClear)
                {
                    mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.ALERT_CONTROL_OBDEREN4281__SLASH__2, savedAlertControl);  // all masked off before writing to the chip
                }

                if (AppPreferences.Instance.Obderen428XHotSwapClearRamFaultLogOnClear)
                {
                    mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.FAULT_LOG_OBDEREN4281__SLASH__2, 0);
                }

                if (AppPreferences.Instance.Obderen428XHotSwapClearAdcAlertLogOnClear)
                {
                    mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.ADC_ALERT_LOG_OBDEREN4281__SLASH__2, 0);
                }
            }


            /// <summary>
            /// Fills the grid with one root category per register category and one property per
            /// register under it. The two nested checks reduce to this: with showTelemetryOnly true
            /// only status registers are shown, and with it false only non-status registers. A null
            /// or empty category, or one starting with '&lt;', shows every tab. Any other value
            /// keeps only registers whose category maps to that tab name through TabNames.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                // This checks the global page's bag, not this chip's. Without that bag the method
                // returns before BeginUpdate, so the grid keeps what it showed before.
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                {
                    return;
                }

                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

                // Makes sure the model and view builder exist and are tied to the bag before
                // _viewBuilder.Properties is read.
                ConnectToPropBag(bag);

                bool categoryActive = !string.IsNullOrEmpty(category) && !category.StartsWith("<");

                grid.BeginUpdate();

                grid.Clear();
                grid.SelectedObject = null;

                // One counter numbers categories and properties alike, so ids don't repeat within
                // a call. A first register in category A gives A id 1 and the register id 2, a
                // second register in A gets 3, and a new category B then gets 4 with its register
                // at 5.
                int catNum = 1;

                // Maps a category name to its grid category, so each category is appended once, at
                // the first register that needs it. Categories with no shown register never
                // appear.
                Dictionary<string, CategoryList> catDict = new Dictionary<string, CategoryList>();

                foreach (RegisterModelBase reg in _viewBuilder.Properties)
                {
                    string regCategory = _chipModel.GetRegCategory(reg);

                    string tabForCategory = TabNames.GetTabNameForCategory(regCategory);

                    if (!categoryActive || tabForCategory.Equals(category))
                    {
                        if (!showTelemetryOnly || ((reg.Fvp.IsStatus)))
                        {

                            if (showTelemetryOnly || ((!reg.Fvp.IsStatus)))
                            {
                                if (!catDict.ContainsKey(regCategory))
                                {
                                    PropertyEnumerator catEnum = grid.AppendRootCategory(catNum++, regCategory);
                                    catDict.Add(regCategory, new CategoryList(regCategory, catEnum));
                                }

                                catDict[regCategory].RegisterList.Add(reg);

                                PropertyEnumerator propEnum;

                                propEnum = grid.AppendProperty(catDict[regCategory].CategoryPropertyEnum, catNum++, reg.RegName, _chipModel, reg.RegName, "RegModelBased");


                                grid.EnableProperty(propEnum, true);
                            }
                        }
                    }
                }


                // Pairs with BeginUpdate above and is reached on every normal path past the early
                // return.
                grid.EndUpdate();
            }


            /// <summary>
            /// Builds the model from the bag and the view builder from the model, each only while
            /// still null. The model comes first because the builder is constructed from it, and
            /// later calls with another bag keep the first model.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void createModelAndBuilder( PagePropertyBag bag )
            {
                if (_chipModel == null)
                    _chipModel = Obderen4282ChipModel.BuildModelFromBag(bag);

                if (_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);

            }

           
        }



        /// <summary>
        /// Chip class for the 4215. Its store and restore do nothing, its fault clear is a single
        /// byte write, and its grid is filled from a model built on first use.
        /// </summary>
        [Serializable]
        public class CObderen4215Chip : ChipModelDefinedChip
        {
            /// <summary>
            /// Set once by createModelAndBuilder and read by PopulatePropGrid; null until then.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;


            /// <summary>
            /// The persistence object is passed straight to the base; BuildFromPropBag passes null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CObderen4215Chip(IChipStructurePersistence persist)
                : base(persist)
            {
            }

            /// <summary>
            /// Because of the as cast, this returns null when _chipModel is null or is not an
            /// Obderen4215ChipModel.
            /// </summary>
            public Obderen4215ChipModel Obderen4215ChipModel
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _chipModel as Obderen4215ChipModel;
                }
            }

            /// <summary>
            /// Makes a chip with null persistence and builds its model and view builder from the
            /// bag; the model is not connected to the bag until ConnectToPropBag runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CObderen4215Chip BuildFromPropBag( PagePropertyBag bag )
            {
                CObderen4215Chip lc = new CObderen4215Chip(null);

                lc.createModelAndBuilder(bag);

                return lc;
            }

            /// <summary>
            /// createModelAndBuilder runs first, so _chipModel is non-null for the connect call. A
            /// second call reuses the same model and connects it to the new bag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ConnectToPropBag( PagePropertyBag bag )
            {
                createModelAndBuilder(bag);

                _chipModel.ConnectToPropBag(bag);
            }

            /// <summary>
            /// Empty, as is RESTORE_USER_ALL below, so store and restore send nothing to this chip.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RESTORE_USER_ALL()
            {
            }

            /// <summary>
            /// Unlike the 4282 version, no preference gates this: it writes 0 to
            /// FAULT_D_OBDEREN4215 and nothing else.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void CLEAR_FAULTS()
            {           
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.FAULT_D_OBDEREN4215, 0);
            }



            /// <summary>
            /// Same filtering and numbering as the 4282 grid fill. showTelemetryOnly selects only
            /// status or only non-status registers, and a single counter numbers categories and
            /// properties together.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                {
                    return;
                }

                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                 
                ConnectToPropBag(bag);

                // For example, a category of "<All>" shows every tab, while "Faults" keeps only
                // registers whose category maps to a tab named "Faults".
                bool categoryActive = !string.IsNullOrEmpty(category) && !category.StartsWith("<");

                grid.BeginUpdate();

                grid.Clear();
                grid.SelectedObject = null;

                int catNum = 1;

                Dictionary<string, CategoryList> catDict = new Dictionary<string, CategoryList>();

                foreach (RegisterModelBase reg in _viewBuilder.Properties)
                {
                    string regCategory = _chipModel.GetRegCategory(reg);

                    string tabForCategory = TabNames.GetTabNameForCategory(regCategory);

                    if (!categoryActive || tabForCategory.Equals(category))
                    {

                        if (!showTelemetryOnly || ((reg.Fvp.IsStatus)))
                        {

                            if (showTelemetryOnly || ((!reg.Fvp.IsStatus)))
                            {
                                if (!catDict.ContainsKey(regCategory))
                                {
                                    PropertyEnumerator catEnum = grid.AppendRootCategory(catNum++, regCategory);
                                    catDict.Add(regCategory, new CategoryList(regCategory, catEnum));
                                }

                                catDict[regCategory].RegisterList.Add(reg);

                                PropertyEnumerator propEnum;

                                propEnum = grid.AppendProperty(catDict[regCategory].CategoryPropertyEnum, catNum++, reg.RegName, _chipModel, reg.RegName, "RegModelBased");


                                grid.EnableProperty(propEnum, true);
                            }
                        }
                    }
                }


                grid.EndUpdate();
            }


            /// <summary>
            /// Builds the model first and then the builder over it, each only while null, so the
            /// first bag passed decides the model.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void createModelAndBuilder( PagePropertyBag bag )
            {
                if (_chipModel == null)
                    _chipModel = Obderen4215ChipModel.BuildModelFromBag(bag);

                if (_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);

            }
        }


        /// <summary>
        /// Chip class for the 4305. Its store, restore and reboot steps do nothing, and its fault
        /// clear writes 0 to REG0_OBDEREN4305.
        /// </summary>
        [Serializable]
        public class CObderen4305Chip : ChipModelDefinedChip
        {

            /// <summary>
            /// Created once from _chipModel by createModelAndBuilder; it supplies the registers
            /// that PopulatePropGrid walks.
            /// </summary>
            protected ChipPropertyGridViewBuilder _viewBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CObderen4305Chip( IChipStructurePersistence persist )
                : base(persist)
            {
            }

            /// <summary>
            /// Returns null unless _chipModel is an Obderen4305ChipModel.
            /// </summary>
            public Obderen4305ChipModel Model
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _chipModel as Obderen4305ChipModel;
                }
            }

            /// <summary>
            /// Uses null persistence and builds the model and builder, but leaves connecting them
            /// to the bag to ConnectToPropBag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CObderen4305Chip BuildFromPropBag( PagePropertyBag bag )
            {
                CObderen4305Chip lc = new CObderen4305Chip(null);

                lc.createModelAndBuilder(bag);

                return lc;
            }

            /// <summary>
            /// Can be called repeatedly: the model is built on the first call and reused
            /// afterwards, then connected to whichever bag is passed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ConnectToPropBag( PagePropertyBag bag )
            {
                createModelAndBuilder(bag);

                _chipModel.ConnectToPropBag(bag);
            }

            



            /// <summary>
            /// Runs the store at once on the calling thread, so WAIT_STORE_USER_ALL_COMPLETE has
            /// nothing left to wait for and is empty.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_STORE_USER_ALL()
            {
                STORE_USER_ALL();
            }

            /// <summary>
            /// Same pattern for restore: it runs synchronously, and WAIT_RESTORE_USER_ALL_COMPLETE
            /// returns at once.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_RESTORE_USER_ALL()
            {
                RESTORE_USER_ALL();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_RESTORE_USER_ALL_COMPLETE()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {
            }


            /// <summary>
            /// No store or restore work for this chip, so the begin calls above end immediately.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL()
            {              
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RESTORE_USER_ALL()
            {
            }


            /// <summary>
            /// Empty: there is no reboot action for this chip.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RebootChip()
            {
            }


            /// <summary>
            /// A single write of 0 to REG0_OBDEREN4305, with no preference checks and no pause.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void CLEAR_FAULTS()
            {
                //  Clear Faults
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.REG0_OBDEREN4305, 0);
            }

            /// <summary>
            /// The same grid fill as the other classes, driven by this class's _viewBuilder and
            /// _chipModel.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void PopulatePropGrid(PropertyGrid grid, string category, string filter, bool showTelemetryOnly)
            {
                if (!ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(GlobalPage.PageRef))
                {
                    return;
                }

                PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);

                ConnectToPropBag(bag);

                bool categoryActive = !string.IsNullOrEmpty(category) && !category.StartsWith("<");

                grid.BeginUpdate();

                grid.Clear();
                grid.SelectedObject = null;

                int catNum = 1;

                Dictionary<string, CategoryList> catDict = new Dictionary<string, CategoryList>();

                foreach (RegisterModelBase reg in _viewBuilder.Properties)
                {
                    string regCategory = _chipModel.GetRegCategory(reg);

                    string tabForCategory = TabNames.GetTabNameForCategory(regCategory);

                    if (!categoryActive || tabForCategory.Equals(category))
                    {

                        if (!showTelemetryOnly || ((reg.Fvp.IsStatus)))
                        {

                            if (showTelemetryOnly || ((!reg.Fvp.IsStatus)))
                            {
                                if (!catDict.ContainsKey(regCategory))
                                {
                                    PropertyEnumerator catEnum = grid.AppendRootCategory(catNum++, regCategory);
                                    catDict.Add(regCategory, new CategoryList(regCategory, catEnum));
                                }

                                catDict[regCategory].RegisterList.Add(reg);

                                PropertyEnumerator propEnum;

                                propEnum = grid.AppendProperty(catDict[regCategory].CategoryPropertyEnum, catNum++, reg.RegName, _chipModel, reg.RegName, "RegModelBased");


                                grid.EnableProperty(propEnum, true);
                            }
                        }
                    }
                }


                grid.EndUpdate();
            }

           

            /// <summary>
            /// Builds an Obderen4305ChipModel from the first bag seen and a builder over it; later
            /// calls change nothing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void createModelAndBuilder( PagePropertyBag bag )
            {
                if (_chipModel == null)
                    _chipModel = Obderen4305ChipModel.BuildModelFromBag(bag);

                if (_viewBuilder == null)
                    _viewBuilder = new ChipPropertyGridViewBuilder(_chipModel);

            }
        }


        [Serializable]
        public partial class CObderen4306Chip : ChipModelDefinedChip
        {

            protected ChipPropertyGridViewBuilder _viewBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CObderen4306Chip( IChipStructurePersistence persist )
                : base(persist)
            {
            }

            /// <summary>
            /// Typed as Obderen4305ChipModel, so this 4306 class exposes its model through the 4305
            /// model type, and the as cast gives null for any other type.
            /// </summary>
            public Obderen4305ChipModel Model
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _chipModel as Obderen4305ChipModel;
                }
            }

            /// <summary>
            /// Uses null persistence, then calls createModelAndBuilder with the bag; there is no
            /// connect step here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CObderen4306Chip BuildFromPropBag( PagePropertyBag bag )
            {
                CObderen4306Chip lc = new CObderen4306Chip(null);

                lc.createModelAndBuilder(bag);

                return lc;
            }

            /// <summary>
            /// Builds or reuses the model through createModelAndBuilder, then connects it to the
            /// given bag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ConnectToPropBag( PagePropertyBag bag )
            {
                createModelAndBuilder(bag);

                _chipModel.ConnectToPropBag(bag);
            }


            /// <summary>
            /// Store and restore run synchronously through the empty methods below, so both wait
            /// methods are empty too.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_STORE_USER_ALL()
            {
                STORE_USER_ALL();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void BEGIN_RESTORE_USER_ALL()
            {
                RESTORE_USER_ALL();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_RESTORE_USER_ALL_COMPLETE()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WAIT_STORE_USER_ALL_COMPLETE()
            {
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void STORE_USER_ALL()
            {              
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RESTORE_USER_ALL()
            {
            }


            /// <summary>
            /// Empty: there is no reboot action for this chip.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void RebootChip()
            {
            }


            /// <summary>
            /// Writes 0 to the same REG0_OBDEREN4305 register the 4305 class uses to clear faults.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void CLEAR_FAULTS()
            {
                //  Clear Faults
                mTransport.SmBusTransport.WriteByte(Address, CltPmbusCommand.REG0_OBDEREN4305, 0);
            }

        }

    }
}

/*
 * Runs a store-to-user-NVM operation across every user-visible chip of the project hierarchy
 * reached from a selected tree leaf, wrapped in a command that can report its text, picture,
 * emphasis and validity. Each of the command's properties visits the leaf with a visitor: the
 * command itself builds the display text from the hierarchy's chip count, CheckValid decides
 * validity, and Execute runs StoreUserAllVisitor under the hierarchy's communication lock and a
 * temporary connection. The storing visitor pauses telemetry and shows a wait window. It walks
 * every chip to collect confirmations and resistor-configuration bit changes, then issues the
 * store to each chip not excluded, and resumes telemetry in a finally block. Every visit method on
 * each visitor forwards to ProcessHierarchy, so the work always targets a whole hierarchy rather
 * than one chip.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using Linear.Common;
using Linear.Common.Interfaces;

using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Commands {
  /// <summary>
  /// Serves as its own visitor for building Text, while the nested visitors hold the store work and
  /// the validity check, so the command keeps only the node to refresh and the leaf to visit.
  /// </summary>
  public class StoreUserAllCommand : CommandBase, IValidatedCommand, IVisitor, IEmphasisCommand {

    /// <summary>
    /// Refreshed through RefreshParent after a store, so the tree shows the chips' new state.
    /// </summary>
    private readonly ITreeNode _node;
    /// <summary>
    /// The leaf that every visitor in this class is applied to; its Hierarchy also supplies the
    /// lock taken in Execute.
    /// </summary>
    private readonly TaggedLeaf _subject;

    public StoreUserAllCommand(ITreeNode node, TaggedLeaf subject) {
      _node = node;
      _subject = subject;
    }

    public ITreeNode Node {
      get { return _node; }
    }

    public TaggedLeaf Subject {
      get { return _subject; }
    }

    /// <summary>
    /// Builds a fresh CheckValid on each read, so validity follows the hierarchy's current online
    /// and found state rather than a cached answer.
    /// </summary>
    public bool IsValid {
      get {
        CheckValid ck = new CheckValid();
        _subject.AcceptVisitor(ck);
        return ck.Valid;
      }
    }

    public ButtonEmphasisState EmphasisLevel {
      get { return ButtonEmphasisState.Muted; }
    }


    /// <summary>
    /// Sets the display text, with the ampersand marking the access key and the tab separating the
    /// chip count. For a hierarchy with 3 user-visible chips the result is "User &amp;All\t3
    /// Chips"; with a null hierarchy only "User &amp;All" is kept.
    /// </summary>
    public void ProcessHierarchy(IProjectHierarchy hierarchy) {
      _text = string.Format("User &All");
      if (hierarchy != null) {
        _text += string.Format("\t{0} Chips", hierarchy.NumUserVisibleChips);
      }
    }

    /// <summary>
    /// Each visit path hands its owning hierarchy to ProcessHierarchy, so the text is the same
    /// whichever kind of leaf the subject is.
    /// </summary>
    public void ProcessChip(IChip chip) {
      ProcessHierarchy(chip.Hierarchy);
    }

    public void ProcessDevicePage(IDevicePage devicePage) {
      ProcessHierarchy(devicePage.Hierarchy);
    }

    public void ProcessRail(MultiphaseRailGroup rail) {
      ProcessHierarchy(rail.Hierarchy);
    }

    public void ProcessGroup(IGroup group) {
      ProcessHierarchy(group.Hierarchy);
    }

    /// <summary>
    /// Holds the hierarchy lock across both the store and the tree refresh, but the temporary
    /// connection is released before RefreshParent runs. An exception from the lock, the
    /// connection, the store or the refresh is shown as an error notice carrying its message
    /// instead of propagating.
    /// </summary>
    public override void Execute() {
      
      try {
        using (_subject.Hierarchy.DisposableLockWithComms) {
          using (ApplicationController.AutoConnect.Instance.UsingTempConnection) {
            _subject.AcceptVisitor(new StoreUserAllVisitor());
          }
          _node.RefreshParent();
        }
      }
      catch (Exception e) {
        ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Store User All", String.Format("An error was encountered while performing Store User All.\r\nDetail:  {0}", e.Message)));
      }
    }

    /// <summary>
    /// Built lazily: the first read visits the subject with this command, whose Process methods
    /// fill _text, and later reads return the stored string because it is no longer empty.
    /// </summary>
    public override string Text {
      get {
        if (string.IsNullOrEmpty(_text)) {
          _subject.AcceptVisitor(this);
        }
        return _text;
      }
    }

    public override Pictures Picture {
      get { return Pictures.StoreUserAll; }
    }

    /// <summary>
    /// Performs the actual store; only ProcessHierarchy holds logic, and the other visit methods
    /// forward the visited item's hierarchy to it.
    /// </summary>
    private class StoreUserAllVisitor : IVisitor {
      public void ProcessHierarchy(IProjectHierarchy hierarchy) {
        // Telemetry is paused before any bus traffic and resumed in the finally block, so an
        // exception during prompts or stores still resumes it.
        ObjectFactory.GetInstance<IApplicationController>().PauseTelemetry();
        try {

        using (hierarchy.DisposableLockWithComms) {

          // Every prompt is combined into bContinue with &=, so one refusal on any chip stops the
          // store for all chips. Prompts still appear for later chips after a refusal, because the
          // loop does not stop early.
          bool bContinue = true;

          // We need to support one special case here. The SWAM pin must be held low for a
          // small period of time for the OBDEREN388x (and only it) to clear out user NVM, see
          // page 23 of its data sheet. This code resets the IgnoreRamConfigPins bit for any
          // 388x device if it is set, so that the chip will clear out user NVM on Store
          // User All.
          List<IChip> chipsToRestore = new List<IChip>();

          // The wait window is centered, owned by the main form and repainted through explicit
          // Update calls in the loops below, since the work runs in this same method.
          using (PleaseWaitTransient pw = new PleaseWaitTransient()) {
            pw.StartPosition = FormStartPosition.CenterScreen;
            pw.Show(ObjectFactory.GetInstance<IApplicationController>().MainWindowsForm);
            pw.BringToFront();
            pw.Start();
            pw.Update();

            // Does any of the chips have the MFR_CONFIG_ALL_FENVANIX.IgnoreResistorConfigurationPin bit high?
            List<IChip> chipsWithResistorConfigBitHigh = new List<IChip>();
            // Fetched once and reused for chip bags. chipInfo is taken from the first device page,
            // so each chip needs at least one device page.
            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            foreach (var c in hierarchy.AllUserVisibleChips) {

              // Runs before any per-chip read below, so the transport's PEC setting matches the
              // device when GetIgnoreResistorConfigurationPin or ReadFvp talks to it.
              c.SyncTransportToDevicePecEnabled();

              var chipInfo = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipInfo(c.DevicePages[0].PageRef);
              PagePropertyBag chipBag = registry.GetChipBag(c);

              // Chips of this manufacturer type ask the user to confirm the long store time;
              // answering No clears bContinue for every chip.
              if (chipInfo.MfrType == eMfrType.Dravelio) {
                bContinue &= System.Windows.Forms.MessageBox.Show("Store User All may take from 3 to 5 minutes; please wait for it to complete.", "Store User All", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
              }


              if ( chipInfo.Is388xDevice || chipInfo.IsLT718x ) {

                //
                // NOTE:  It might seem odd that this code checks IgnoreResistorConfigurationPin
                //        on the smbusTransport AND the chip bag. Since the chip bag is typically
                //        up to date with the chip itself, would it not be sufficient to check it
                //        in the chip itself?
                //
                //        Well.......there can be an issue when using muxes and the chip bag isn't
                //        necessarily up to date with the chip. So, we'll check both the chip 
                //        itself and the chip bag in the hopes of covering all possibilities.
                //

                bool bHasResistorConfigurationPin = GetIgnoreResistorConfigurationPin(c, chipInfo, chipBag, false);

                // The list receives chips whose bag value reports IgnoreRConfigPins false. A true
                // bag value is rechecked on the live device through its mux, and a chip with
                // communication disabled is not queued from that branch.
                if (!bHasResistorConfigurationPin) {
                  chipsWithResistorConfigBitHigh.Add(c);
                }
                else {
                  if (c.EnableCommunication) {
                    using (c.UsingTemporaryMuxConnection) {
                      bHasResistorConfigurationPin = GetIgnoreResistorConfigurationPin(c, chipInfo, chipBag, true);
                      if (!bHasResistorConfigurationPin) {
                        chipsWithResistorConfigBitHigh.Add(c);
                      }
                    }
                  }
                }
              }
              
              //
              // LT7170 family support stuff from here...
              //
              if( chipBag.HasFieldValue(CltPmbusCommand.MFR_NVM_USER_WRITES_REMAINING_LT717X.Name) ) {
                // I'm reluctant to do a RestoreFvp here because if the user doesn't ultimately choose
                // to Store User All, we'll be left in an alternate stored state
                chipBag.ReadFvp(chipBag.GetFieldValue(CltPmbusCommand.MFR_NVM_USER_WRITES_REMAINING_LT717X.Name));
                // Taken after ReadFvp on the same field, so cnt is the single byte that read left
                // in CurrentValue.
                var cnt = chipBag.GetFieldValue(CltPmbusCommand.MFR_NVM_USER_WRITES_REMAINING_LT717X.Name).CurrentValue.ByteValue;

                // Worked cases: with one chip and cnt 0, the user only sees an error and the store
                // is abandoned. With several chips and cnt 0, Yes leaves bContinue unchanged and
                // the chip is not excluded. With cnt 5 and one chip, No abandons everything. With
                // several chips, Cancel abandons everything and No excludes only this chip.
                if( 0 == cnt ) {
                  if( 1 == hierarchy.NumUserVisibleChips ) {
                    MessageBox.Show("No NVM Writes Remain for " + chipBag.ChipName, "No NVM Writes", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bContinue = false;
                  } else {
                    bContinue &= MessageBox.Show("No NVM Writes Remain for " + chipBag.ChipName, "No NVM Writes", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                  }
                } else {
                  if( 1 == hierarchy.NumUserVisibleChips ) {
                    bContinue &= MessageBox.Show(string.Format("{1} NVM Writes For [{0}] Remain: Continuing Will Decrement This By 1", chipBag.ChipName, cnt), "Store User All", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                  } else {
                    var res = MessageBox.Show(string.Format("{1} NVM Writes For [{0}] Remain: Continuing Will Decrement This By 1", chipBag.ChipName, cnt), "Store User All", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    bContinue &= res != DialogResult.Cancel;
                    if( res == DialogResult.No ) {
                      // A chip answered No is skipped in the store loop below while the others
                      // still store. For example, with three chips and No on the second, only the
                      // first and third get the store command.
                      chipsToRestore.Add(c);
                    }
                  }
                }
              }
            } // for each chip

            //
            // Did we find chips that had the resistor configuration pin high and the user
            // has opted to continue? If so, set the configuration pin bit.
            //
            if (chipsWithResistorConfigBitHigh.Count > 0) {
              // Shown once for all queued chips with their count in the message, after every chip
              // has been examined, so one answer covers the whole list.
              string msg = string.Format("{0} PMBus chip(s) have the MFR_CONFIG_ALL.IgnoreResistorConfigurationPin bit high. To clear out NVM with the Store User All command this bit must be low. If you want to proceed, choose either Yes or No to clear the bit low and write to NVM. Choose cancel to abort the Store User All process altogether.\n\nPlease note that LorveRia will restore the bit to its original state once Store User All has completed.", chipsWithResistorConfigBitHigh.Count);
              UserMessage cautionMessage = UserMessage.CreateWarning("Clear Out NVM", msg);
              DialogResult res = ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserYesNoCancel(cautionMessage);
              // Cancel aborts. Yes and No both set the bit on each listed chip, as the prompt
              // says.
              if (res == DialogResult.Cancel) {
                bContinue = false;
              }
              if (res == DialogResult.Yes || res == DialogResult.No) {
                // Each queued chip is dispatched by family; a chip matching none of the three
                // families is left untouched.
                foreach (var chip in chipsWithResistorConfigBitHigh) {
                  PagePropertyBag chipPageBag = registry.GetChipBag(chip);
                  if (chipPageBag.ChipInfo.Is388xDevice) {
                    SetIgnoreResistorConfigurationPin388x(chip, chipPageBag);
                  } else if (chipPageBag.ChipInfo.IsLT718x) {
                    SetIgnoreResistorConfigurationPin7182(chip, chipPageBag);
                  } else if( chipPageBag.ChipInfo.IsLT717x ) {
                    SetIgnoreResistorConfigurationPin717x(chip, chipPageBag);
                  }
                }
              }
            }


            // Stores run only after every prompt has been answered, so a cancel at any point means
            // no chip receives the store command.
            if (bContinue) {

              var sw = new Stopwatch();

              sw.Start();

              foreach (IChip c in hierarchy.AllUserVisibleChips) {

                // Skips chips excluded through the write-count prompt and chips with communication
                // disabled.
                if (!chipsToRestore.Contains(c) && c.EnableCommunication ) {

                  using ( c.UsingTemporaryMuxConnection ) {

                    // In the following USER_ALL call, MFR_CONFIG_ALL.IgnoreResistorConfigurationPin is set low.
                    c.BEGIN_STORE_USER_ALL();

                    var chipPageBag = registry.GetChipBag(c);

                    // We gotta wait for the LT717x family, because no status. Depending on what was changed there
                    // may be quite a few NVM writes going on.
                    if (chipPageBag.HasFieldValue(CltPmbusCommand.MFR_NVM_USER_WRITES_REMAINING_LT717X.Name)) {

                      // Waits until bit 6 of MFR_COMMON reads set, checking every 5 ms. A read of
                      // 0x40 ends the wait at once, while 0x00 or 0x80 sleeps and reads again.
                      // Without MFR_COMMON in the bag, no wait is done.
                      if (chipPageBag.HasFieldValue(CltPmbusCommand.MFR_COMMON.Name)) {
                        var fvp = chipPageBag.GetFieldValue(CltPmbusCommand.MFR_COMMON.Name);
                        bool busy;
                        do {
                          chipPageBag.ReadFvp(fvp);
                          busy = (fvp.CurrentValue.ByteValue & 0b0100_0000) != 0b0100_0000;
                          if (busy) {
                            System.Threading.Thread.Sleep(5);
                          }
                        } while (busy);
                      }

                      // Refreshes the bag's copy of the remaining-write count after the store
                      // command.
                      chipPageBag.ReadFvp(chipPageBag.GetFieldValue(CltPmbusCommand.MFR_NVM_USER_WRITES_REMAINING_LT717X.Name));
                    }

                    pw.Update();
                  }
                }
              }

              // Keeps the wait window up for at least two seconds from the stopwatch start,
              // pumping messages with DoEvents so it repaints. If the stores took 600 ms, this
              // spins about 1.4 s more in 10 ms steps; if they took over 2 s, it does not run.
              while (sw.ElapsedMilliseconds < 2000) {
                System.Threading.Thread.Sleep(10);
                pw.Update();
                pw.Invalidate();
                System.Windows.Forms.Application.DoEvents();
              }

              // Dividing by 1000f keeps the fraction, so 2350 ms is logged as 2.35 seconds.
              Trace.WriteLine(String.Format("Total time = {0} seconds.", sw.ElapsedMilliseconds / 1000f));
            }
            // Reached whether or not bContinue was set, so the window also closes after a cancel.
            pw.Close();
            pw.Update();
            pw.Dispose();
          }
        }

        } finally {
          ObjectFactory.GetInstance<IApplicationController>().ResumeTelemetry();
        }

      }

      public void ProcessChip(IChip chip) {
        ProcessHierarchy(chip.Hierarchy);
      }

      public void ProcessDevicePage(IDevicePage devicePage) {
        ProcessHierarchy(devicePage.Hierarchy);
      }

      public void ProcessRail(MultiphaseRailGroup rail) {
        ProcessHierarchy(rail.Hierarchy);
      }

      public void ProcessGroup(IGroup group) {
        ProcessHierarchy(group.Hierarchy);
      }

      /// <summary>
      /// Shows a notice before and after the manufacturing write sequence; a failure in any step
      /// becomes an error notice rather than an exception.
      /// </summary>
      private void mpwStoreUserAll(IChip chip) {
        string msg = string.Format("MPW StoreUser All is commencing...");
        ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateWarning("MPW", msg));
        try {
          doMpwStoreUserAll(chip);
          string infoMsg = string.Format("MPW StoreUser All command completed successfully!");
          ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateInfo("MPW", infoMsg));
        }
        catch (Exception e) {
          ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("MPW Error", e.Message));
        }
      }

      /// <summary>
      /// The three operations run in order and stop at the first exception, because each call
      /// throws on failure.
      /// </summary>
      private void doMpwStoreUserAll(IChip chip) {
        // Manufacturing phase writes:
        ExecuteTestModeNvmOperation(chip.Transport.SmBusTransport, chip.Address.SevenBitAddress, 0x10); // User NVM Unload
        ExecuteTestModeNvmOperation(chip.Transport.SmBusTransport, chip.Address.SevenBitAddress, 0x07); // Mfr NVM Unload
        ExecuteTestModeNvmOperation(chip.Transport.SmBusTransport, chip.Address.SevenBitAddress, 0x0D); // Mfr NVM Download
      }

      // Refer to 0.11 Section 3.4.1 pg 40 for explanation of what is performed
      // This implement the required steps to execute the manufacturing write procedure
      private byte ExecuteTestModeNvmOperation(ISmBusTransport transport, byte sevenBitAddress, byte operation) {
        byte nvmVerifyRegister = 0xFF;
        // The poll below reads up to 101 times, for loopCounter 100 down to 0, sleeping 10 ms
        // after each read, which is about one second in all.
        int timeout = 100;
        int loopCounter = 0;
        // The transport is given the seven-bit address shifted left one place, so 0x40 becomes
        // 0x80.
        try {

          // Note: These register addresses and values stand alone. They are significantly different from the
          // standard values for key register addresses and should not be construed to be any standard value,
          // so they are not passed through the SmBusStandardCommand property format system.

          var addr = new SmBusAddress( (byte)(sevenBitAddress << 1) );

          // 1 Set Page to 0x00 (Probe)
          transport.WriteByte(addr, new SmBusCommand(0x00), 0xFE);
          // Reading the page back confirms the device accepted the probe value; a mismatch stops
          // the sequence before the mode command is sent.
          var page = transport.ReadByte(addr, new SmBusCommand(0x00));
          if (page != 0xFE) {
            throw new ApplicationException("Mfr mode: Page set to 0x00 failed");
          }

          // 2 Set Page to 0x00
          transport.WriteByte(addr, new SmBusCommand(0x00), 0x00);

          // 3 Issue the Mfr Mode command 0x03
          transport.SendByte(addr, 0x03);

          // 4 Set register 242 enable
          transport.WriteByte(addr, new SmBusCommand(0xF2), operation);

          // 5 Page back to register 241
          transport.WriteByte(addr, new SmBusCommand(0xF1), 0x00);

          // 6. Issue the test mode CCI command 0x16
          transport.SendByte(addr, 0x16);

          // Read status register 241 until status is valid (loop counter, if loop exceed limit the return "general error code")
          loopCounter = timeout;
          do {
            nvmVerifyRegister = transport.ReadByte(addr, new SmBusCommand(0xF1));
            System.Threading.Thread.Sleep(10);
            // A non-zero low nibble ends the poll. The sleep comes before the check, so even a
            // first-read success waits 10 ms.
            if ((nvmVerifyRegister & 0b0000_1111) != 0) {
              break;
            }
          } while (--loopCounter >= 0);

          // The high nibble is checked first, so an error bit reports General Error even when the
          // poll also ran out.
          if ((nvmVerifyRegister & 0b1111_0000) != 0) {
            throw new ApplicationException("General Error");
          }

          // After a break loopCounter keeps its current value, and after every read has been used
          // it ends at -1.
          if (loopCounter <= 0) {
            throw new ApplicationException("Timeout Error");
          }

        } catch (Exception ex) {
          // Every failure, including the two thrown just above, is wrapped once with the operation
          // number in decimal. For example, operation 0x10 timing out gives "Error executing test
          // mode operation 16: Timeout Error".
          throw new ApplicationException(String.Format("Error executing test mode operation {0}: {1}", operation, ex.Message), ex);
        }
        return nvmVerifyRegister;
      }

      /// <summary>
      /// Reads the ignore bit from the live device when useSmbusTransport is true, otherwise from
      /// the bag's current value. The 388x register is a byte, while the LT717x and LT718x
      /// registers are words. A chip of none of these families returns false.
      /// </summary>
      private bool GetIgnoreResistorConfigurationPin(IChip chip, IChipInfo chipInfo, PagePropertyBag chipBag, bool useSmbusTransport) {
        bool ignoreRConfigPins = false;
        if (chipInfo.Is388xDevice) {
          if (useSmbusTransport) {
            var mfrConfigAll = CltMfrConfigAllFenvanixDataValue.Create(chip.Transport.SmBusTransport.ReadByte(chip.Address, CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX));
            ignoreRConfigPins = mfrConfigAll.IgnoreRConfigPins;
          } else {
            var mfrConfigAll = CltMfrConfigAllFenvanixDataValue.Create(chipBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX.Command).CurrentValue.ByteValue);
            ignoreRConfigPins = mfrConfigAll.IgnoreRConfigPins;
          }
        } else if( chipInfo.IsLT717x ) {
          if( useSmbusTransport ) {
            var mfrConfigAll717x = CltMfrConfigAllLt717xDataValue.Create(chip.Transport.SmBusTransport.ReadWord(chip.Address, CltPmbusCommand.MFR_CONFIG_ALL_LT717X).EntireWord);
            ignoreRConfigPins = mfrConfigAll717x.IgnoreRConfigPins;
          } else {
            var mfrConfigAll717x = CltMfrConfigAllLt717xDataValue.Create(chipBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LT717X.Command).CurrentValue.WordValue.EntireWord);
            ignoreRConfigPins = mfrConfigAll717x.IgnoreRConfigPins;
          }
        } else if (chipInfo.IsLT718x) {
          if (useSmbusTransport) {
            var mfrConfigAll7182S = CltMfrConfigAllLt7182SDataValue.Create(chip.Transport.SmBusTransport.ReadWord(chip.Address, CltPmbusCommand.MFR_CONFIG_ALL_LT7182S).EntireWord);
            ignoreRConfigPins = mfrConfigAll7182S.IgnoreRConfigPins;
          } else {
            var mfrConfigAll7182S = CltMfrConfigAllLt7182SDataValue.Create(chipBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.Command).CurrentValue.WordValue.EntireWord);
            ignoreRConfigPins = mfrConfigAll7182S.IgnoreRConfigPins;
          }
        }
        return ignoreRConfigPins;
      }

      /// <summary>
      /// Sets the bit in the bag from the bag's value. Then, if communication is enabled, it reads
      /// the live register, sets the same bit and writes it back, so the device's other bits come
      /// from the device rather than from the bag.
      /// </summary>
      private void SetIgnoreResistorConfigurationPin388x(IChip chip, PagePropertyBag chipBag) {
        if (chipBag.ChipInfo.Is388xDevice) {
          ushort command = CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX.Command;
          byte byteVal = chipBag.GetFieldValue((int)command).CurrentValue.ByteValue;
          var mfrConfigAllChip = CltMfrConfigAllFenvanixDataValue.Create(byteVal);
          mfrConfigAllChip.IgnoreRConfigPins = true;
          byteVal = mfrConfigAllChip.PmbusDataValue.ByteValue;
          chipBag.GetFieldValue((int)command).CurrentValue.ByteValue = byteVal;
          chipBag.GetFieldValue((int)command).CurrentValue.ByteValue = mfrConfigAllChip.PmbusDataValue.ByteValue;

          if (chip.EnableCommunication) {
            using (chip.UsingTemporaryMuxConnection) {
              byteVal = chip.Transport.SmBusTransport.ReadByte(chip.Address, CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX);
              mfrConfigAllChip = CltMfrConfigAllFenvanixDataValue.Create(byteVal);
              mfrConfigAllChip.IgnoreRConfigPins = true;
              byteVal = mfrConfigAllChip.PmbusDataValue.ByteValue;
              chip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX, byteVal);
            }
          }
        }
      }

      /// <summary>
      /// Same two-step bag-then-device update as the 388x version, using the word-sized LT717x
      /// register.
      /// </summary>
      private void SetIgnoreResistorConfigurationPin717x(IChip chip, PagePropertyBag chipBag) {
        if (chipBag.ChipInfo.IsLT717x) {
          ushort command = CltPmbusCommand.MFR_CONFIG_ALL_LT717X.Command;
          ushort wordVal = chipBag.GetFieldValue((int)command).CurrentValue.WordValue.EntireWord;
          var mfrConfigAllChip = CltMfrConfigAllLt717xDataValue.Create(wordVal);
          mfrConfigAllChip.IgnoreRConfigPins = true;
          wordVal = mfrConfigAllChip.PmbusDataValue.WordValue.EntireWord;
          chipBag.GetFieldValue((int)command).CurrentValue.WordValue.EntireWord = wordVal;
          chipBag.GetFieldValue((int)command).CurrentValue.WordValue.EntireWord = mfrConfigAllChip.PmbusDataValue.WordValue.EntireWord;

          if (chip.EnableCommunication) {
            using (chip.UsingTemporaryMuxConnection) {
              wordVal = chip.Transport.SmBusTransport.ReadWord(chip.Address, CltPmbusCommand.MFR_CONFIG_ALL_LT717X).EntireWord;
              mfrConfigAllChip = CltMfrConfigAllLt717xDataValue.Create(wordVal);
              mfrConfigAllChip.IgnoreRConfigPins = true;
              chip.Transport.SmBusTransport.WriteWord(chip.Address, CltPmbusCommand.MFR_CONFIG_ALL_LT717X, mfrConfigAllChip.PmbusDataValue.WordValue);
            }
          }
        }
      }

      /// <summary>
      /// Same two-step bag-then-device update as the 388x version, using the word-sized LT718x
      /// register.
      /// </summary>
      private void SetIgnoreResistorConfigurationPin7182(IChip chip, PagePropertyBag chipBag) {
        if (chipBag.ChipInfo.IsLT718x) {
          ushort command = CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.Command;
          ushort wordVal = chipBag.GetFieldValue((int)command).CurrentValue.WordValue.EntireWord;
          var mfrConfigAllChip = CltMfrConfigAllLt7182SDataValue.Create(wordVal);
          mfrConfigAllChip.IgnoreRConfigPins = true;
          wordVal = mfrConfigAllChip.PmbusDataValue.WordValue.EntireWord;
          chipBag.GetFieldValue((int)command).CurrentValue.WordValue.EntireWord = wordVal;
          chipBag.GetFieldValue((int)command).CurrentValue.WordValue.EntireWord = mfrConfigAllChip.PmbusDataValue.WordValue.EntireWord;

          if (chip.EnableCommunication) {
            using (chip.UsingTemporaryMuxConnection) {
              wordVal = chip.Transport.SmBusTransport.ReadWord(chip.Address, CltPmbusCommand.MFR_CONFIG_ALL_LT7182S).EntireWord;
              mfrConfigAllChip = CltMfrConfigAllLt7182SDataValue.Create(wordVal);
              mfrConfigAllChip.IgnoreRConfigPins = true;
              chip.Transport.SmBusTransport.WriteWord(chip.Address, CltPmbusCommand.MFR_CONFIG_ALL_LT7182S, mfrConfigAllChip.PmbusDataValue.WordValue);
            }
          }
        }
      }
    }

    /// <summary>
    /// _valid stays false unless a hierarchy with children is visited; then it needs at least one
    /// chip online, one found and one with NVM.
    /// </summary>
    private class CheckValid : IVisitor {
      private bool _valid;

      public bool Valid {
        get { return _valid; }
      }

      public void ProcessHierarchy(IProjectHierarchy hierarchy) {
        if (hierarchy.Children.Length != 0) {
          _valid = hierarchy.AnyOnline && hierarchy.AnyFound && hierarchy.AnyChipHasNVM();
        }
      }

      public void ProcessChip(IChip chip) {
        ProcessHierarchy(chip.Hierarchy);
      }

      public void ProcessDevicePage(IDevicePage devicePage) {
        ProcessHierarchy(devicePage.Hierarchy);
      }

      public void ProcessRail(MultiphaseRailGroup rail) {
        ProcessHierarchy(rail.Hierarchy);
      }

      public void ProcessGroup(IGroup group) {
        ProcessHierarchy(group.Hierarchy);
      }

    }
  }
}

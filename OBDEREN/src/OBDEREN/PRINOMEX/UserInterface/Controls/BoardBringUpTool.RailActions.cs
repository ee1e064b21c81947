/*
 * Adds the rail actions of the board bring-up panel: on, soft off and an off/on toggle, each sent
 * as a SystemOperationCommand through MenuRegistry either to every user-visible chip or to the
 * pages selected in the panel. _lastAction records the last button used so that Enter in the
 * bring-up list can repeat it. The register helpers share one pattern: they hold the hierarchy's
 * comms lock, open each chip's temporary mux connection, skip pages flagged
 * IgnoreInBoardBringUpSequence, and write PAGE before any paged command, all through the first
 * chip's SmBus transport. The ripple part gathers the selected pages that are on and starts a
 * background measurement thread.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
  using global::PRINOMEX.PropertyStuff;
  using OBDEREN.PRINOMEX.Domain;
  using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
  using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
  using OBDEREN.PRINOMEX.UserInterface.Commands;
  using OBDEREN.PRINOMEX.UserInterface.Menus;
  using Microsoft.Win32;
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using System.Threading;
  using System.Linq;

  /// <summary>
  /// Has buttons for on/off
  /// </summary>
  public partial class BoardBringUpTool : AdjustableToolPanel, Engine.IListener<HierarchyChanged>, Engine.ISystemObserver
    {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Dont know at this time what error will occur and cannot let them propagate.")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void btnActionOff_Click( Object sender, EventArgs e )
      {
      // The wait cursor is set before the bus traffic and cleared in the finally block, so an
      // exception from the command still restores the normal cursor.
      Application.UseWaitCursor = true;
      try
        {
        ActionOperation( eOperation.SoftOff );
        // _lastAction is recorded only after ActionOperation returns without throwing, so the
        // Enter key in the bring-up list repeats SoftOff only once it has been issued.
        _lastAction = Action.softOff;
        updateGui();
        }
      finally
        {
        Application.UseWaitCursor = false;
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ActionOperation( eOperation operation )
      {

      var hierarchy = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>();
      // With no chip online or an empty hierarchy, it returns without sending anything. The caller
      // still records _lastAction and refreshes the GUI.
      if( !hierarchy.AnyOnline || hierarchy.NumChips == 0 )
        return;

      // The "to all" radio button chooses the target: every user-visible chip, or the pages
      // selected in the panel. The command receives either a chip list or a page list as its
      // second argument.
      if( radioActionToAll.Checked )
        {
        List<IChip> chips = new List<IChip>();
        // The chip list is built and the command executed under the same comms lock, so the set of
        // chips cannot change between enumeration and execution.
        using( hierarchy.DisposableLockWithComms )
          {
          foreach( var chip in hierarchy.AllUserVisibleChips)
            {
            chips.Add( chip );
            }
          MenuRegistry.ExecuteCommandForHierarchy<SystemOperationCommand>( true, new object[] { operation, chips } );
          }
        }
      else 
        {
        // The selected pages are read before the lock is taken. Only the command execution runs
        // inside it.
        var pages = this.selectedBringupPages;

        using( hierarchy.DisposableLockWithComms )
          {
          MenuRegistry.ExecuteCommandForHierarchy<SystemOperationCommand>( true, new object[] { operation, pages } );
          }
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void btnActionOn_Click( Object sender, EventArgs e )
      {
      Application.UseWaitCursor = true;
      try
        {
        // Same flow as the off button, but sends eOperation.On and records Action.On for Enter-key
        // repeats.
        ActionOperation( eOperation.On );
        _lastAction = Action.On;
        updateGui();
        }
      finally
        {
        Application.UseWaitCursor = false;
        }
      }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Dont know at this time what error will occur and cannot let them propagate.")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnDisableFaultResponse_Click(Object sender, EventArgs e)
      {
      // The GUI is refreshed after all the preference-selected fault-response writes have
      // finished.
      disableFaultResponsesAsAppropriate();
      updateGui();
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void disableFaultResponsesAsAppropriate()
      {
      var hierarchy = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>();

      using (hierarchy.DisposableLockWithComms)
        {
        foreach (var chip in hierarchy.AllUserVisibleChips)
          {
          using (chip.UsingTemporaryMuxConnection)
            {
            foreach (var page in chip.DevicePages)
              {
              if (page.IgnoreInBoardBringUpSequence)
                {
                // don't mess with that page...
                }
              else
                {
                // PAGE must be written first because each following fault-response command applies
                // to the currently selected page of that device.
                hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(page.Address, CltPmbusCommand.PAGE, page.Address.Page);

                // Each AppPreferences flag enables one write of 0x00 to one fault-response
                // register. A page gets only the writes whose flags are set, so with all flags
                // cleared this loop only writes PAGE.
                if (AppPreferences.Instance.InitializeDebugDisableVoutUvResponse)
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.VOUT_UV_FAULT_RESPONSE, 0x00);
                  }

                if (AppPreferences.Instance.InitializeDebugDisableVoutOvResponse)
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.VOUT_OV_FAULT_RESPONSE, 0x00);
                  }

                if (AppPreferences.Instance.InitializeDebugDisableOTFaultResponse)
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.OT_FAULT_RESPONSE_PAGED, 0x00);
                  }

                if (AppPreferences.Instance.InitializeDebugDisableUTFaultResponse)
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.UT_FAULT_RESPONSE_PAGED, 0x00);
                  }

                // IOUT_OC_FAULT_RESPONSE is written only on chips whose chip info reports
                // HasReadIOut.
                if (AppPreferences.Instance.InitializeDebugDisableIOutOCResponse && chip.GetChipInfo.HasReadIOut)
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.IOUT_OC_FAULT_RESPONSE, 0x00);
                  }

                // IOUT_UC needs three conditions: the preference flag, HasReadIOut, and a field of
                // that command's name in the page's property bag from IPagePropertyRegistry. A
                // device lacking the register therefore gets no write.
                if (AppPreferences.Instance.InitializeDebugDisableIOutUCResponse 
                  && chip.GetChipInfo.HasReadIOut 
                  && Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef).HasFieldValue(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE.Name))
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.IOUT_UC_FAULT_RESPONSE, 0x00);
                  }

                if (AppPreferences.Instance.InitializeDebugDisableTonMaxResponse)
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.TON_MAX_FAULT_RESPONSE, 0x00);
                  }

                if (AppPreferences.Instance.InitializeDebugDisableVinOVResponse )
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED, 0x00);
                  }

                if (AppPreferences.Instance.InitializeDebugDisableVinUVResponse)
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.VIN_UV_FAULT_RESPONSE_PAGED, 0x00);
                  }
                }
              }
            }
          }
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void disableFaultSharing()
      {
      var hierarchy = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>();

      using (hierarchy.DisposableLockWithComms)
        {
        foreach (var chip in hierarchy.AllUserVisibleChips)
          {
          using (chip.UsingTemporaryMuxConnection)
            {
            // Only two chip families are handled, each with its own fault-propagation registers.
            // Chips that match neither check are visited but receive no writes.
            if (chip.GetChipInfo.Is297x)
              {
              foreach (var page in chip.DevicePages)
                {
                if (page.IgnoreInBoardBringUpSequence)
                  {
                  // don't mess with that page...
                  }
                else
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(page.Address, CltPmbusCommand.PAGE, page.Address.Page);
                  // On Is297x chips, both MFR_FAULTB propagate registers are written with 0 for
                  // each selected page.
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(page.Address, CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978, 0);
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(page.Address, CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978, 0);
                  }
                }
              }
            else if (chip.GetChipInfo.Is388x)
              {
              foreach (var page in chip.DevicePages)
                {
                if (page.IgnoreInBoardBringUpSequence)
                  {
                  // don't mess with that page...
                  }
                else
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(page.Address, CltPmbusCommand.PAGE, page.Address.Page);
                  
                  // On Is388x chips, fault propagation is a single word register, so one zero
                  // SmBusWord is written with WriteWord instead of two byte writes.
                  SmBusWord temp = new SmBusWord( (ushort)0x0 );
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteWord(page.Address, CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X, temp );
                  }
                }
              }
            }
          }
        }
      }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Dont know at this time what error will occur and cannot let them propagate.")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void configureToHonorOperation()
      {
      var hierarchy = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>();

      using (hierarchy.DisposableLockWithComms)
        {
        foreach (var chip in hierarchy.AllUserVisibleChips)
          {
          // Only chips reporting IsStandardPmbusDevice are touched. Others are skipped without
          // opening their mux connection.
          if (chip.GetChipInfo.IsStandardPmbusDevice)
            {
            using (chip.UsingTemporaryMuxConnection)
              {
              foreach (var page in chip.DevicePages)
                {
                if (page.IgnoreInBoardBringUpSequence)
                  {
                  // don't mess with that page...
                  }
                else
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(page.Address, CltPmbusCommand.PAGE, page.Address.Page);
                  // ON_OFF_CONFIG is read and modified rather than overwritten, so every bit
                  // except the one being changed keeps its value.
                  byte temp = hierarchy.FirstChip.Transport.SmBusTransport.ReadByte( page.Address, CltPmbusCommand.ON_OFF_CONFIG );

                  // A page that reads exactly 0x12 is left as it is. Any other value gets bit 3
                  // set, for example 0x16 | 0x08 = 0x1E, which in PMBus ON_OFF_CONFIG makes the
                  // unit respond to the OPERATION command.
                  if( temp != 0x12 )
                    {
                    temp = (byte)( temp | (1 << 3) );
                    hierarchy.FirstChip.Transport.SmBusTransport.WriteByte( page.Address, CltPmbusCommand.ON_OFF_CONFIG, temp );
                    }
                  }
                }
              }
            }
          }
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void configureToIgnoreControlPin()
      {
      var hierarchy = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>();

      using (hierarchy.DisposableLockWithComms)
        {
        foreach (var chip in hierarchy.AllUserVisibleChips)
          {
          if (chip.GetChipInfo.IsStandardPmbusDevice)
            {
            using (chip.UsingTemporaryMuxConnection)
              {
              foreach (var page in chip.DevicePages)
                {
                if (page.IgnoreInBoardBringUpSequence)
                  {
                  // don't mess with that page...
                  }
                else
                  {
                  hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(page.Address, CltPmbusCommand.PAGE, page.Address.Page);
                  byte temp = hierarchy.FirstChip.Transport.SmBusTransport.ReadByte( page.Address, CltPmbusCommand.ON_OFF_CONFIG );

                  // Pages reading 0x12 are skipped, and so are all Is388x chips. For the rest bit
                  // 2 is cleared, for example 0x16 & ~0x04 = 0x12, which in PMBus ON_OFF_CONFIG
                  // stops the unit requiring the CONTROL pin.
                  if( temp != 0x12 && !chip.GetChipInfo.Is388x )
                    {
                    temp = (byte)( temp & ( ~( 1 << 2 ) ) );
                    hierarchy.FirstChip.Transport.SmBusTransport.WriteByte( page.Address, CltPmbusCommand.ON_OFF_CONFIG, temp );
                    }
                  }
                }
              }
            }
          }
        }
      }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Cannot let exceptions propagate.")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void lstBringUp_KeyPress( Object sender, KeyPressEventArgs e )
      {
      }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Cannot let exceptions propagate.")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void lstBringUp_KeyDown( Object sender, KeyEventArgs e )
      {
      // respond to the enter key...
      if( e.KeyCode == Keys.Return && chkBringupActOnEnter.Checked )
        {
        // Enter repeats the action of the last button pressed. Unlike the buttons, this path sets
        // no wait cursor and does not call updateGui.
        switch( _lastAction )
          {
          case Action.softOff:
            {
            ActionOperation( eOperation.SoftOff );
            break;
            }
          case Action.On:
            {
            ActionOperation( eOperation.On );
            break;
            }
          case Action.Toggle:
            {
            actionToggle();
            break;
            }
          default:
            {
            // A _lastAction value outside the three handled cases throws
            // ArgumentOutOfRangeException from the key handler.
            throw new ArgumentOutOfRangeException();
            }
          }
        }
      }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "CAnnot allow exception to propagate.")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnActionToggle_Click( object sender, EventArgs e )
      {
      Application.UseWaitCursor = true;
      try
        {
        // The toggle itself records Action.Toggle and refreshes the GUI. This handler only wraps
        // it in the wait cursor.
        actionToggle();
        _lastAction = Action.Toggle;
        }
      finally
        {
        Application.UseWaitCursor = false;
        }
      }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Can't let the exception propagate.")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void actionToggle()
      {
      IProjectHierarchy hierarchy = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>();
      List<IDevicePage> pages = new List<IDevicePage>();

      // As in ActionOperation, nothing happens when no chip is online or the hierarchy has no
      // chips.
      if( !hierarchy.AnyOnline || hierarchy.NumChips == 0 )
        return;

      List<IChip> chips;
      if( radioActionToAll.Checked )
        {
        chips = new List<IChip>();
        
        // The device pages of all user-visible chips are collected under DisposableLock, not under
        // the comms lock that ActionOperation takes.
        using( hierarchy.DisposableLock )
          {
          foreach (var chip in hierarchy.AllUserVisibleChips)
            {
            foreach( var dp in chip.DevicePages )
              {
              pages.Add( dp );
              }
            }
          }
        }
      else
        {
        using( hierarchy.DisposableLock )
          { 
          pages = this.selectedBringupPages;
          }
        }

      // The cycle is ImmediateOff, a 200 ms pause on the calling thread, an optional system-wide
      // fault clear, then On. Each ActionOperation call reads the target radio button again.
      ActionOperation( eOperation.ImmediateOff );
      Thread.Sleep( 200 );
      if(this.chkClearFaultsOnCycle.Checked)
        MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>(true);
      ActionOperation( eOperation.On );
      _lastAction = Action.Toggle;
      updateGui();
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnStartStopRipple_Click(object sender, EventArgs e)
      {
      // One button both starts and stops a measurement, chosen by _measuringRipple, and the GUI is
      // refreshed afterwards to match the new state.
      if (_measuringRipple)
        {
        stopRippleMeasurement();
        }
      else
        {
        startRippleMeasurement();
        }
      updateGui();
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void startRippleMeasurement()
      {
      // The flag is set before any checks so the GUI reads as measuring, and it is reset if no
      // usable page is found.
      _measuringRipple = true;
      Application.UseWaitCursor = true;
      // The page list is rebuilt on each start, so pages from an earlier measurement are not
      // carried over.
      _rippleMeasDevicePages.Clear();

      // Only add the pages that are on to the list
      bool someAreOff = false;
      foreach (ListViewItem item in lstRippleMeas.SelectedItems)
        {
        PageInfo pinfo = item.Tag as PageInfo;
        // An item whose Tag is not a PageInfo is counted the same as a page that is off: it is
        // excluded and sets someAreOff.
        if (pinfo != null && pinfo.IsOn)
          {
          _rippleMeasDevicePages.Add(pinfo.Page1);
          }
        else
          {
          someAreOff = true;
          }
        }

      if (someAreOff)
        {
        // When every selected item is off or has no PageInfo, the user is told no device is
        // selected and no thread is started.
        if (_rippleMeasDevicePages.Count == 0)
          {
          MessageBox.Show( STR_Bt_Back_NoDeviceSelected, STR_Bt_Back_NoDeviceSelected1, MessageBoxButtons.OK );
          _measuringRipple = false;
          updateGui();
          return;
          }
        else
          {
          // The message reports excluded over selected. For example, with 5 items selected and 3
          // on, it shows 2 and 5.
          MessageBox.Show(
            string.Format( STR_Bt_Back_ChipsAreOffSoNoRippleMeasurementWillBePerformedOnThe, 
                            lstRippleMeas.SelectedItems.Count - _rippleMeasDevicePages.Count,
                            lstRippleMeas.SelectedItems.Count ), STR_Bt_Back_SomeChipsAreOff, MessageBoxButtons.OK );
          }
        }

      // The continuous checkbox is read once here, so changing it later does not affect the thread
      // that is already running.
      _continuousRippleMeas = chkContinuousRippleMeas.Checked;
      _rippleMeasThread = new Thread( rippleMeasThread );
      // The measurement runs on a new thread so the UI thread stays free while it runs.
      _rippleMeasThread.Start();
      }
    }
}

/*
 * Adds datasheet lookup, review-state marking, board power control, and focus and screen plumbing
 * to the application controller. The datasheet path works in five steps. It picks a PDF manual
 * from the selected register's part type. If the file is absent, it extracts an embedded copy into
 * a manuals folder beside the executable. It then builds a prefixed named destination from the
 * register name and asks an external PDF reader to jump there. If that fails, it opens the file by
 * path and retries. Review-state changes can fan out to every same-named register across all
 * user-visible chips, which are collected under the hierarchy lock. Most other members forward to
 * the shell, the hierarchy explorer, the event publisher or the copy-paste manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using PRINOMEX;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Hardware;
using DongleManager = Linear.Common.Hardware.DongleManager;
using PagePropertyBag = OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using System.Diagnostics;

namespace OBDEREN.PRINOMEX.UserInterface
{
  public partial class ApplicationController
    : IApplicationController, IStartable, ISystemObserver,
      IProjectOpener, IProjectSaver, IProjectExporter, IListener<HierarchyChanged>
  {
    /// <summary>
    /// Asks an external PDF reader, at a fixed path under the user's roaming application-data
    /// folder, to open helpFile at the named destination namedDest. Progress is reported on the
    /// shell's copy-buffer status line, with regName as the display text. The result is true when
    /// Utils.Launch returns without throwing; otherwise the exception message is appended to the
    /// failure status text.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    bool mGotoNamedDest(string helpFile, string namedDest, string regName)
    {
      // Posted before launching; one of the two messages below replaces it once the launch outcome
      // is known.
      ObjectFactory.GetInstance<IApplicationShell>().SetCopyBufferStatusSummary(string.Format("Sending \"{0}\" To Acrobat.", regName), false);

      bool success = false;
      string exception = string.Empty;
      try
      {
        string acrobat = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
          @"Adobe\Acrobat\DC\AcroCEF\acrocef.exe");
        // Example: namedDest "83_VOUT_COMMAND" and helpFile "C:\app\manuals\obderen3883.pdf" give
        // --named_dest=83_VOUT_COMMAND "C:\app\manuals\obderen3883.pdf" followed by the two launch
        // flags; only the file path is quoted, so spaces in it survive.
        string arguments = String.Format(@"--named_dest={0} ""{1}"" --continue_after_launch_process --launch", namedDest, helpFile);
        Utils.Launch(acrobat, arguments, false, true);
        success = true;
      }
      catch (Exception ex)
      {
        exception = ex.Message;
      }

      if (success)
      {
        ObjectFactory.GetInstance<IApplicationShell>().SetCopyBufferStatusSummary(string.Format("Sent \"{0}\" to Acrobat.", regName), false);
      }
      else
      {
        ObjectFactory.GetInstance<IApplicationShell>().SetCopyBufferStatusSummary(string.Format("Unable to send \"{0}\" to Acrobat.{1}", regName, exception), false);
      }

      return success;
    }

    /// <summary>
    /// Forwards to the shell, which does the actual selection of the matching telemetry/status
    /// value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SelectTelemetryStatusValue(FieldValuePair pair)
    {
      Shell.SelectTelemetryStatusValue(pair);
    }

    /// <summary>
    /// Sends one text command to the programming board over a freshly created SMBus transport, then
    /// disconnects. If a DC1613 matching the serial number saved in preferences is connected, a
    /// DC1613 transport is built on top of a real transport's I2C layer; otherwise the real
    /// transport is used alone. Any exception from creation, connecting or sending is shown to the
    /// user with a fixed hint about connecting a DC1613A.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PowerProgrammingBoard()
    {
      ISmBusTransport transport = null;
      try 
      {
        if (DongleManager.Instance.Dc1613Connected(AppPreferences.Instance.DongleSerialNum))
        {
          ISmBusTransport prog = CltSmbusTransportFactory.CreateReal();
          transport = CltSmbusTransportFactory.CreateDC1613();
          // The DC1613 transport borrows the real transport's I2C layer, so both are created
          // before Connect is called.
          transport.SetI2CTransport(prog.I2CTransport);
        }
        else 
        {
          transport = CltSmbusTransportFactory.CreateReal();
        }
        // Disconnect is reached only when Connect and SendString succeed; an exception skips it
        // and goes straight to the message box.
        transport.Connect();
        transport.DC590Lib.SendString("MODE c #power board\r");

        transport.Disconnect();
      }
      catch(Exception ex) 
      {
        IMessageBoxCreator creator = ObjectFactory.GetInstance<IMessageBoxCreator>();
        string msg = "Connect a DC1613A and select it in Preferences to comanded the board to power down the board.";
        creator.DisplayException(msg, ex);
      }
    }

    /// <summary>
    /// Delegates to the hierarchy explorer for the screen location of the page's entry in the tree.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Point GetScreenPointOfPageInTree(IPageRef pageRef)
    {
      return _hierarchyExplorer.GetScreenPointOfPageInTree(pageRef);
    }

    /// <summary>
    /// Resolves the shell from the container on each call and asks it for the bounds of the given
    /// view.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Rectangle GetViewRectangle(eGuiView guiView)
    {
      return ObjectFactory.GetInstance<IApplicationShell>().GetViewRectangle(guiView);
    }

    /// <summary>
    /// Publishes through PublishEvent, whereas setFocusedSubject below uses PublishEventAsync for
    /// the same event type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SendFocusedSubjectChanged()
    {
      _publisher.PublishEvent<FocusedSubjectChanged>(new FocusedSubjectChanged());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowUserInfoView()
    {
      Shell.ShowUserInfo();
    }

    /// <summary>
    /// Collects, from every user-visible chip, the value whose name matches fvpRef's PMBus command.
    /// A global command yields one entry per chip from the chip bag; a paged command yields one
    /// entry per device page from the page bag. Example: three chips with two pages each give 3
    /// entries for a global command and 6 for a paged one. The hierarchy lock is held for the whole
    /// walk over chips and pages.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<FieldValuePair> GetAllFVPsInSystem(FieldValuePair fvpRef)
    {
      IPagePropertyRegistry reg = ObjectFactory.GetInstance<IPagePropertyRegistry>();
      List<FieldValuePair> fvps = new List<FieldValuePair>();
      using (_hierarchy.DisposableLock)
      {
        foreach (IChip chip in _hierarchy.AllUserVisibleChips)
        {
          if (fvpRef.PmbusCommand.Global)
          {
            fvps.Add(reg.GetChipBag(chip).GetFieldValue(fvpRef.PmbusCommand.Name));
          }
          else
          {
            foreach (IDevicePage page in chip.DevicePages)
            {
              fvps.Add(reg.GetPageBag(page.PageRef).GetFieldValue(fvpRef.PmbusCommand.Name));
            }
          }
        }
      }
      return fvps;
    }

    /// <summary>
    /// Sets state on the selected values and, when allInSystem is true, on every same-named value
    /// in the system found by GetAllFVPsInSystem. Returns without change when nothing is selected.
    /// In a register-list context, the first entry of that context's CurrentSettings replaces the
    /// plain selection as the list to change. One asynchronous register refresh is requested after
    /// all changes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetSelectedFVPReviewState(FieldValuePair.eReviewState state, bool allInSystem)
    {
      if (_selectedFieldValuePair == null || _selectedFieldValuePair.Count == 0)
      {
        return;
      }
      List<FieldValuePair> pairList = _selectedFieldValuePair;
      if (_currentContext is SelectionContextBase.RegisterListSelectionContext)
      {
        // Only index 0 of CurrentSettings is used; for any other context type the selected list is
        // kept.
        pairList = (_currentContext as SelectionContextBase.RegisterListSelectionContext).CurrentSettings[0];
      }

      IPagePropertyRegistry reg = ObjectFactory.GetInstance<IPagePropertyRegistry>();
      foreach (FieldValuePair fvp in pairList)
      {
        // Set directly as well as in the loop below, so the selected pair is updated even if the
        // registry returns different objects for the system-wide case.
        fvp.ReviewState = state;
        List<FieldValuePair> fvps = new List<FieldValuePair>();
        if (allInSystem)
        {
          fvps = GetAllFVPsInSystem(fvp);
        }
        else
        {
          fvps.Add(fvp);
        }
        foreach (FieldValuePair pair in fvps)
        {
          pair.ReviewState = state;
        }
      }
      // Issued once after the loop, not per pair, so a system-wide change makes a single refresh
      // request.
      _publisher.AsyncNotifyRegisterRefresh();
    }

    /// <summary>
    /// Opens the datasheet page for the first selected register. The manual file is named from the
    /// part type, and grouped families share one manual; a missing file is extracted from the
    /// embedded resources. The register name is trimmed and prefixed to form the named destination.
    /// If the reader launch reports failure or throws, the PDF is started by path, given up to 30
    /// seconds to become idle, and the jump is tried again. With no selection, only the help window
    /// is shown.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowDatasheetForSelectedRegister()
    {
      ObjectFactory.GetInstance<IApplicationShell>().ShowCommandHelpWindow();
      // Runs before the lookup of _helpNameTranslations below, which swaps a register name for its
      // datasheet name when an entry exists.
      mBuildHelpNameTranslations();

      FieldValuePair pair = null;
      if (SelectedFieldValuePair.Count > 0)
      {
        pair = SelectedFieldValuePair[0];
      }

      if (pair != null)
      {
        // Until the file name is appended below, folder holds the manuals directory beside the
        // executable; afterwards it holds the full PDF path.
        string folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),  "manuals");

        // for each, determine which part number to ask about
        string filename = pair.WorkingModes.MfrType.ToString().ToLower();

        // onePartOne
        if (pair.WorkingModes.MfrType == eMfrType.Ltm4676
          || pair.WorkingModes.MfrType == eMfrType.Ltm4675
          || pair.WorkingModes.MfrType == eMfrType.Ltm4686
          || pair.WorkingModes.MfrType == eMfrType.Ltm4686B
          || pair.WorkingModes.MfrType == eMfrType.Ltm4685
          || pair.WorkingModes.MfrType == eMfrType.Ltm4677)
        {
          // Example: Ltm4686B gives ltm467x.pdf instead of ltm4686b.pdf; types in neither group
          // keep their lowercased enum name, so Obderen3883 gives obderen3883.pdf.
          filename = "ltm467x";
        }

        if (pair.WorkingModes.MfrType == eMfrType.Ltm2987
          || pair.WorkingModes.MfrType == eMfrType.Obderen2980
          || pair.WorkingModes.MfrType == eMfrType.Obderen2980_24
          || pair.WorkingModes.MfrType == eMfrType.Obderen2979)
        {
          // These four types share one manual; the same four later get the "2977_" destination
          // prefix.
          filename = "ltm2987";
        }

        string filename2 = string.Format ("{0}.pdf", filename);
        folder = Path.Combine(folder, filename2);
        bool exists = File.Exists(folder);
        if (!exists)
        {
          // extract the embedded copy
          try
          {
            // The embedded manual is read from the assembly that defines ApplicationShell, under
            // the resource-name prefix OBDEREN.PRINOMEX.UserInterface.manuals followed by the PDF
            // file name.
            Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(ApplicationShell));
            using (
              Stream resource = assembly.GetManifestResourceStream("OBDEREN.PRINOMEX.UserInterface.manuals." +
                                                                  filename2))
            {
              // A missing resource yields null and no file is written. Any exception in
              // extraction, such as File.Create throwing because the manuals directory is absent,
              // is caught and dropped, so the second existence check decides what follows.
              if (resource != null)
                using (FileStream file = File.Create(folder))
                {
                  int b = 0;
                  do
                  {
                    // Copies one byte at a time until ReadByte returns -1 at the end of the
                    // stream.
                    b = resource.ReadByte();
                    if (b != -1)
                      file.WriteByte((byte) b);
                  } while (b != -1);
                }
            }
          }
          catch (Exception ex)
          {
          }
        }

        // Checked again because the extraction above may have just created the file.
        exists = File.Exists(folder);
        if (exists)
        {
          string name = pair.FieldInformation.Name;
          // Names without a translation entry are used unchanged.
          if (_helpNameTranslations.ContainsKey(name))
          {
            name = _helpNameTranslations[name];
          }

          // Prefix selection runs the independent if blocks in order, and a later match overwrites
          // an earlier one. From Obderen4151 onward, an else-if chain adds at most one more
          // prefix. Types matching nothing keep the empty prefix.
          string registerOffset = string.Empty;
          // Ltm4676 gets "4_" here, while Ltm4676A, in the next block, gets "4A_".
          if (pair.WorkingModes.MfrType == eMfrType.Fenvanix
            || pair.WorkingModes.MfrType == eMfrType.Ltm4676)
          {
            registerOffset = "4_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Ltm4676A
            || pair.WorkingModes.MfrType == eMfrType.Ltm4675
            || pair.WorkingModes.MfrType == eMfrType.Ltm4686
            || pair.WorkingModes.MfrType == eMfrType.Ltm4686B
            || pair.WorkingModes.MfrType == eMfrType.Ltm4685
            || pair.WorkingModes.MfrType == eMfrType.Ltm4675
            || pair.WorkingModes.MfrType == eMfrType.Ltm4677)
          {
            registerOffset = "4A_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Ltm4678
            || pair.WorkingModes.MfrType == eMfrType.Ltm4678A
            || pair.WorkingModes.MfrType == eMfrType.Ltm4683
            || pair.WorkingModes.MfrType == eMfrType.Ltm4682
            || pair.WorkingModes.MfrType == eMfrType.Ltm4681
            || pair.WorkingModes.MfrType == eMfrType.Ltm4680
            || pair.WorkingModes.MfrType == eMfrType.Ltm4664
            || pair.WorkingModes.MfrType == eMfrType.Ltm4700)
          {
            registerOffset = "46_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen3883)
          {
            registerOffset = "83_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen3886)
          {
            registerOffset = "86_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen3886_1
            || pair.WorkingModes.MfrType == eMfrType.Ltm4766)
          {
            registerOffset = "861_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen3888
            || pair.WorkingModes.MfrType == eMfrType.Obderen3888_9)
          {
            registerOffset = "88_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen3888_1)
          {
            registerOffset = "881_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen3889
            || pair.WorkingModes.MfrType == eMfrType.Ltm4706)
          {
            registerOffset = "89_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen7880)
          {
            registerOffset = "890_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen3884
            || pair.WorkingModes.MfrType == eMfrType.Ltm4699)
          {
            // Obderen3884 and Ltm4699 share the "46_" prefix with the Ltm4678 group above.
            registerOffset = "46_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen7132)
          {
            registerOffset = "99_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen3887)
          {
            registerOffset = "4A_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Lt7182S)
          {
            registerOffset = "182_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Lt7184S)
          {
            registerOffset = "184_";
          }

          if (pair.WorkingModes.MfrType == eMfrType.Obderen4282)
          {
            registerOffset = "4282_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen4281)
          {
            registerOffset = "4281_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen4284)
          {
            registerOffset = "4284_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen4287)
          {
            registerOffset = "4287_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen4286)
          {
            registerOffset = "4286_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.LT4201)
          {
            registerOffset = "4201_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Lt3074)
          {
            registerOffset = "3074_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen4283)
          {
            registerOffset = "4283_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Adm1272)
          {
            registerOffset = "1272_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Adm1273)
          {
            registerOffset = "1273_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Adm1275)
          {
            registerOffset = "1275_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Adm1276)
          {
            registerOffset = "1276_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Adm1278)
          {
            registerOffset = "1278_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Adm1281)
          {
            registerOffset = "1281_";
          }

          if (pair.WorkingModes.MfrType == eMfrType.Ltp8800
            || pair.WorkingModes.MfrType == eMfrType.Ltp8800_3
            || pair.WorkingModes.MfrType == eMfrType.Ltp8800_1A
            || pair.WorkingModes.MfrType == eMfrType.Ltp8800_2
            || pair.WorkingModes.MfrType == eMfrType.Ltp8800_4A
            || pair.WorkingModes.MfrType == eMfrType.Ltp8801
            || pair.WorkingModes.MfrType == eMfrType.Ltp8802
            || pair.WorkingModes.MfrType == eMfrType.Ltp8802A
            || pair.WorkingModes.MfrType == eMfrType.Ltp8802A_1B
            || pair.WorkingModes.MfrType == eMfrType.Ltp8803
            || pair.WorkingModes.MfrType == eMfrType.Ltp8803_1A)
          {
            registerOffset = "8800_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen4215)
          {
            registerOffset = "4215_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen9899)
          {
            registerOffset = "9899_";
          }

          if (pair.WorkingModes.MfrType == eMfrType.Obderen4260)
          {
            registerOffset = "4260_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen4280)
          {
            registerOffset = "4280_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen4261)
          {
            registerOffset = "4261_";
          }
          if (pair.WorkingModes.MfrType == eMfrType.Obderen4151)
          {
            registerOffset = "4151_";
          }
          else if (pair.WorkingModes.MfrType == eMfrType.Obderen2974)
          {
            registerOffset = "2974_";
          }
          else if (pair.WorkingModes.MfrType == eMfrType.Obderen2975)
          {
            registerOffset = "2975_";
          }
          else if (pair.WorkingModes.MfrType == eMfrType.Ltm4673)
          {
            // Ltm4673 uses the same "2975_" prefix as Obderen2975.
            registerOffset = "2975_";
          }
          else if (pair.WorkingModes.MfrType == eMfrType.Obderen2972)
          {
            registerOffset = "2972_";
          }
          else if (pair.WorkingModes.Is2971Flavor)
          {
            registerOffset = "2971_";
          }
          else if (pair.WorkingModes.MfrType == eMfrType.Obderen2977)
          {
            registerOffset = "2977_";
          }
          else if (pair.WorkingModes.MfrType == eMfrType.Ltm2987
            || pair.WorkingModes.MfrType == eMfrType.Obderen2980
            || pair.WorkingModes.MfrType == eMfrType.Obderen2980_24
            || pair.WorkingModes.MfrType == eMfrType.Obderen2979)
          {
            // These four use "2977_" even though their manual file is ltm2987.pdf.
            registerOffset = "2977_";
          }
          else if (pair.WorkingModes.MfrType == eMfrType.Obderen2978)
          {
            registerOffset = "2978_";
          }

          // Cuts the name at its first " 0", so "READ_VOUT 0" becomes "READ_VOUT"; names starting
          // with MFR_RAIL keep the suffix.
          if (name.Contains(" 0") && !name.StartsWith("MFR_RAIL"))
          {
            int index = name.IndexOf(" 0");
            name = name.Substring(0, index);
          }
          // Cuts a trailing "_A", and below a trailing "_B", so "VOUT_B" becomes "VOUT"; an "_A" or
          // "_B" inside the name, as in "MFR_ADC_CONTROL" or "STATUS_BYTE", stays.
          if (name.EndsWith("_A"))
          {
            int index = name.LastIndexOf("_A");
            name = name.Substring(0, index);
          }
          if (name.EndsWith("_B"))
          {
            int index = name.LastIndexOf("_B");
            name = name.Substring(0, index);
          }
 
          // The datasheet's named destinations carry a family prefix, so "VOUT_COMMAND" on an
          // Obderen3883 is looked up as "83_VOUT_COMMAND". An empty prefix leaves the bare name.
          name = registerOffset + name;

          try
          {
            // When the reader launch reports failure, the PDF is started by its path. The code
            // waits up to 30000 ms for that process to go idle, then retries the jump once; the
            // retry's result is not checked.
            if (exists && !mGotoNamedDest(folder, name, pair.FieldInformation.Name))
            {
              ProcessStartInfo startInfo = new ProcessStartInfo (folder);
              startInfo.UseShellExecute = true;
              System.Diagnostics.Process.Start(folder).WaitForInputIdle(30000);
              mGotoNamedDest(folder, name, pair.FieldInformation.Name);
            }
          }
          catch (Exception ex)
          {
            // Reached when anything above throws, including the first fallback. The open-and-retry
            // is attempted once more, and only if that also throws is the first exception's
            // message shown.
            try
            {
              ProcessStartInfo startInfo = new ProcessStartInfo (folder);
              startInfo.UseShellExecute = true;
              System.Diagnostics.Process.Start(folder).WaitForInputIdle(30000);
              mGotoNamedDest(folder, name, pair.FieldInformation.Name);
            }
            catch(Exception)
            {
              MessageBox.Show(string.Format ("One or more errors occurred trying to open adobe, Error is {0}", ex.Message));
            }
          }
        }
        else
        {
          // folder is the full PDF path at this point, so the message names the missing file.
          MessageBox.Show(String.Format("Help file \"{0}\" was not found", folder));
        }
      }
    }

    /// <summary>
    /// Records the focused subject and announces the change asynchronously, only when a different
    /// object instance is passed. _inSetFocusedSubject makes calls made while one is still running
    /// return at once. The finally block clears the flag even if publishing throws, so later calls
    /// are not blocked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    void setFocusedSubject(IScreenSubject subject)
    {
      if (_inSetFocusedSubject) return;
      _inSetFocusedSubject = true;
      try
      {
        // Reference comparison: passing the same instance publishes nothing, while an equal but
        // distinct object still counts as a change.
        if (!ReferenceEquals(_focusedSubject, subject))
        {
          _focusedSubject = subject;
          _publisher.PublishEventAsync<FocusedSubjectChanged>(new FocusedSubjectChanged());
        }
      }
      finally
      {
        _inSetFocusedSubject = false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OpenScreen(IPresenter presenter)
    {
      _panel.OpenScreen(presenter, false);
    }

    /// <summary>
    /// Opens a screen for each leaf node under _hierarchyNode that matches the predicate, in the
    /// order FindNodes returns them; no match opens nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OpenNodes(Predicate<ILeafNode> predicate)
    {
      IList<ILeafNode> nodes = _hierarchyNode.FindNodes(predicate);
      foreach (ILeafNode node in nodes)
      {
        OpenScreenFromNode(node);
      }
    }

    /// <summary>
    /// This and PasteSettingsToTargets both forward to the same CltCopyPasteManager singleton, so
    /// any state carried from a copy to a paste lives there, not in the controller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CopySettingsIn(IEnumerable<FieldValuePair> fvp)
    {
      CltCopyPasteManager.Instance.CopySettingsIn(fvp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PasteSettingsToTargets(IEnumerable<PagePropertyBag> bags)
    {
      CltCopyPasteManager.Instance.PasteSettingsToTargets(bags);
    }
  }
}

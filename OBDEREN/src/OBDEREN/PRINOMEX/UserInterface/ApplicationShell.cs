/*
 * Part of the main application window, which also acts as a listener for engine events such as
 * hierarchy, focus and project changes. This part holds feature switches that depend on the
 * chipInfo field's manufacturer type, resource folder paths under the application directory, and
 * display of plugin dialogs with a cache of per-extension forms. It also holds the license-file
 * search over two folders, an MD5 fingerprint of a folder tree, connection-help tips driven by a
 * timer, and helpers that expand property grids or mark them for a rebuild. The chip-dependent
 * members all read chipInfo, so their answers follow whatever chip that field describes when they
 * are called.
 */
namespace OBDEREN.PRINOMEX.UserInterface
{
   using System;
   using System.Collections.Generic;
   using System.Data;
   using System.Diagnostics;
   using System.IO;
   using System.Management;
   using System.Runtime.CompilerServices;
   using System.Text;
   using System.Windows.Forms;
   using System.Web;
   using OBDEREN.PRINOMEX;
   using OBDEREN.PRINOMEX.Domain;
   using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
   using OBDEREN.PRINOMEX.Engine;
   using OBDEREN.PRINOMEX.PropertyStuff;
   using OBDEREN.PRINOMEX.UserInterface;
   using OBDEREN.PRINOMEX.UserInterface.Commands;
   using OBDEREN.PRINOMEX.UserInterface.Controls;
   using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
   using Linear.Common;
   using Linear.Common.GUILib;
   using Linear.Common.Interfaces;
   using Linear.Common.Updater;
   using Linear.Common.Utilities;
   using PRINOMEX;
   using PRINOMEX.PropertyStuff;
   using PRINOMEX.UserInterface.Controls;
   using LorveRia.Plugin;
   using Skybound.VisualTips;
   using OBDEREN.PRINOMEX.UserInterface.Controls;
   using PluginManager;
   using static OBDEREN.PRINOMEX.UserInterface.Controls.FaultLogPanel;

   public partial class ApplicationShell : PRINOMEX.UserInterface.Controls.AdjustableToolPanel, OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationShell, OBDEREN.PRINOMEX.Engine.IListener<HierarchyChanged>, OBDEREN.PRINOMEX.Engine.IListener<HierarchyNameChanged>, OBDEREN.PRINOMEX.Engine.IListener<FocusedSubjectChanged>, OBDEREN.PRINOMEX.Engine.ISystemObserver, OBDEREN.PRINOMEX.Engine.IListener<LoadingNewProject>, OBDEREN.PRINOMEX.Engine.IListener<LoadedNewProject>, OBDEREN.PRINOMEX.Engine.IListener<FirstTimeChipSelect>, OBDEREN.PRINOMEX.Engine.IListener<AnyStatusChanged>, OBDEREN.PRINOMEX.Engine.IListener<SelectedRegisterChanged>, OBDEREN.PRINOMEX.Engine.IListener<SystemOnlineChanged>, OBDEREN.PRINOMEX.Engine.IListener<AnyChipLostEvent>, Linear.Common.Updater.IMainAppControl
   {
      //----------------------------------------------------------------
      private List<IControlActionWatcher> controlActionWatchers
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            // Builds one watcher per device page of every user-visible simple-mode chip, so two
            // chips with three pages each give six watchers. With no user-visible chips at all it
            // returns null rather than an empty list, and callers must test for null. If chips are
            // visible but none is in simple mode, the result is an empty list.
            IProjectHierarchy hierarchy = ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>();
            if ( hierarchy.NumUserVisibleChips == 0 )
            {
               return null;
            }

            List<IControlActionWatcher> list = new List<IControlActionWatcher>();
            foreach ( IChip chip in ( hierarchy.AllUserVisibleSimpleModeChips ) )
            {
               foreach ( IDevicePage page in chip.DevicePages )
               {
                  list.Add( new ControlActionWatcher( page ) );
               }
            }
            return list;
         }
      }
      //----------------------------------------------------------------
      private bool shouldShowISenseCal
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            // Reports false for every chip, unlike the neighbouring switches that return true.
            return false;
         }
      }
      //----------------------------------------------------------------
      private bool shouldShowLTPowerAnalyzer
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            return true;
         }
      }
      //----------------------------------------------------------------
      private bool shouldShowBoardBringUpTool
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            return true;
         }
      }
      //----------------------------------------------------------------
      private bool shouldShowDCRAutoCal
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            // True only when the chip's manufacturer type is exactly 3883. Related parts are not
            // matched.
            return chipInfo.MfrType == eMfrType.Obderen3883;
         }
      }
      //----------------------------------------------------------------
      private bool shouldShowFaultLogPanel
      {
         [MethodImpl( MethodImplOptions.NoInlining )]
         get
         {
            // The checks run in order, and the first family match returns true. Any manufacturer
            // type not named in one of the tests falls through to false at the end.
            if ( chipInfo.MfrType == eMfrType.Obderen2974 )
            {
               return true;
            }
            if ( chipInfo.MfrType == eMfrType.Obderen2975 )
            {
               return true;
            }
            if ( chipInfo.MfrType == eMfrType.Ltm4673 )
            {
               return true;
            }
            if ( chipInfo.IsDerivedFrom2972 )
            {
               return true;
            }
            if ( chipInfo.MfrType == eMfrType.Obderen2977
               || chipInfo.MfrType == eMfrType.Ltm2987
               || chipInfo.MfrType == eMfrType.Obderen2980
               || chipInfo.MfrType == eMfrType.Obderen2980_24
               || chipInfo.MfrType == eMfrType.Obderen2979 )
            {
               return true;
            }
            // A 2978 qualifies only at revision 2.0. A part flagged as 2978-equivalent qualifies
            // whatever its type.
            if ( ( chipInfo.MfrType == eMfrType.Obderen2978 && chipInfo.Obderen2978Rev == eObderen2978Rev.Obderen2978Rev2_0 )
               || chipInfo.Is2978Equivalent )
            {
               return true;
            }
            // For this family only revision 2.0 enables the panel. Other revisions fall through to
            // the later tests and end at false.
            if ( chipInfo.MfrType == eMfrType.Fenvanix && chipInfo.FenvanixRev == eFenvanixRev.FenvanixRev2_0 )
            {
               return true;
            }
            if ( chipInfo.MfrType == eMfrType.Ltm4676
               || chipInfo.MfrType == eMfrType.Ltm4675
               || chipInfo.MfrType == eMfrType.Ltm4686
               || chipInfo.MfrType == eMfrType.Ltm4686B
               || chipInfo.MfrType == eMfrType.Ltm4685
               || chipInfo.MfrType == eMfrType.Ltm4676A
               || chipInfo.MfrType == eMfrType.Ltm4677
               || chipInfo.MfrType == eMfrType.Obderen3888
               || chipInfo.MfrType == eMfrType.Obderen3888_1
               || chipInfo.MfrType == eMfrType.Obderen3888_9 )
            {
               return true;
            }
            if ( chipInfo.MfrType == eMfrType.Obderen3883 )
            {
               return true;
            }
            if ( chipInfo.MfrType == eMfrType.Obderen3882
               || chipInfo.MfrType == eMfrType.Obderen3882_1
               || chipInfo.MfrType == eMfrType.Obderen3882_2
               || chipInfo.MfrType == eMfrType.Obderen7883 )
            {
               return true;
            }
            if ( chipInfo.MfrType == eMfrType.Obderen3882Pre )
            {
               return true;
            }
            if ( chipInfo.MfrType == eMfrType.Obderen3884
               || chipInfo.MfrType == eMfrType.Ltm4664
               || chipInfo.MfrType == eMfrType.Ltm4678
               || chipInfo.MfrType == eMfrType.Ltm4678A
               || chipInfo.MfrType == eMfrType.Ltm4680
               || chipInfo.MfrType == eMfrType.Ltm4681
               || chipInfo.MfrType == eMfrType.Ltm4682
               || chipInfo.MfrType == eMfrType.Ltm4683
               || chipInfo.MfrType == eMfrType.Ltm4699
               || chipInfo.MfrType == eMfrType.Ltm4700
               || chipInfo.MfrType == eMfrType.Obderen3886
               || chipInfo.MfrType == eMfrType.Obderen3886_1
               || chipInfo.MfrType == eMfrType.Ltm4766
               || chipInfo.MfrType == eMfrType.Obderen3887
               || chipInfo.MfrType == eMfrType.Obderen3889
               || chipInfo.MfrType == eMfrType.Obderen7880
               || chipInfo.MfrType == eMfrType.Obderen7132
               || chipInfo.MfrType == eMfrType.Ltm4706 )
            {
               return true;
            }
            if ( chipInfo.IsLT718x )
            {
               return true;
            }
            if ( chipInfo.Is880x )
            {
               return true;
            }
            if ( chipInfo.MfrType == eMfrType.Obderen4284
               || chipInfo.MfrType == eMfrType.Obderen4283
               || chipInfo.MfrType == eMfrType.Obderen4287
               || chipInfo.MfrType == eMfrType.LT4201
               || chipInfo.MfrType == eMfrType.Obderen4286 )
            {
               return true;
            }
            return false;
         }
      }
      //----------------------------------------------------------------
      private string onlineHelpBasePath
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            // Root for the help and demo folders. If the application directory is C:\App, this
            // gives C:\App\Resources.
            return Path.Combine(getAppDir(), "Resources");
         }
      }
      //----------------------------------------------------------------
      private string demoGuideBasePath
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            // Continuing the example, this gives C:\App\Resources\DemoGuide. The layout and
            // project paths below follow the same pattern.
            return Path.Combine(onlineHelpBasePath, "DemoGuide");
         }
      }
      //----------------------------------------------------------------
      private string demoLayoutBasePath
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            return Path.Combine(onlineHelpBasePath, "DemoLayout");
         }
      }
      //----------------------------------------------------------------
      private string demoProjectBasePath
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            return Path.Combine(onlineHelpBasePath, "DemoProject");
         }
      }
      //----------------------------------------------------------------
      private bool Is2978
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            // This shortcut and the two after it simply read chipInfo, so they change whenever
            // that field is replaced.
            return chipInfo.MfrType == eMfrType.Obderen2978;
         }
      }
      //----------------------------------------------------------------
      private bool Is2974
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            return chipInfo.MfrType == eMfrType.Obderen2974;
         }
      }
      //----------------------------------------------------------------
      private bool IsDerivedFrom2972
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            return chipInfo.IsDerivedFrom2972;
         }
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void SetTestbenchDacs(double[] dacValues)
      {
         // Does nothing when no live voltage source is attached. Otherwise the DAC array is handed
         // on unchanged.
         if ( _liveVSource != null )
         {
            _liveVSource.SetDacValues( dacValues );
         }
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void CancelFirstUpdate()
      {
         // Clears the wait cursor before stopping the first-update timer, so the busy cursor does
         // not stay on once the first update is cancelled.
         Application.UseWaitCursor = false;
         _firstUpdate.Stop();
      }
      //----------------------------------------------------------------
     /// <summary>
     /// Shows the ANY (WTF) tool
     /// </summary>
     //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ShowWTF()
      {
         // Public entry point that only forwards to ShowWTFTool.
         ShowWTFTool();
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ShowSetupTab()
      {
         // The register view is docked and shown, activated and focused before the Setup tab is
         // selected, so the tab switch happens on a visible, focused view.
         insureHandles();
         showDockContent(_devicePageRegisterView);
         _devicePageRegisterView.Activate();
         _devicePageRegisterView.Focus();
         _devicePageRegisterView.ShowSetupTab();
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ExpandAllRegistersForSomeChips( bool onlyTelemetryGrid = false )
      {
         // Three manufacturer types get full expansion. Both register grids expand unless
         // onlyTelemetryGrid is set, and the status grid always expands. Every other type expands
         // only single-bitfield properties, and only when the chip uses the chip model. For those
         // types the status grid is never touched, so calling with onlyTelemetryGrid true does
         // nothing.
         switch (chipInfo.MfrType)       
         {
            case  eMfrType.Obderen3337:
            case  eMfrType.Ltm4719:
            case  eMfrType.Ltm3360A:
               {
                  if ( !onlyTelemetryGrid )
                  {
                     _devicePageRegisterView.Grid.ExpandAllProperties( true );
                     _allPagesInSystemGrid.Grid.ExpandAllProperties(true);
                  }
                  _statusPanel.Grid.ExpandAllProperties( true );

               }
               break;
            default:
               {
                  if (!onlyTelemetryGrid && chipInfo.UsesChipModel )
                  {
                     _devicePageRegisterView.Grid.ExpandSingleBitfieldProperties( true );
                     _allPagesInSystemGrid.Grid.ExpandSingleBitfieldProperties(true);
                  }
               }
               break;
         } //switch (chipInfo.MfrType)
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void AddMruFile( string filename )
      {
         // The file is saved to the registry right after being added, so the recent-files list
         // persists even if the application does not exit normally.
         mruMenu.AddFile(filename);
         mruMenu.SaveToRegistry();
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ShowDialogExtensionPlugin( IDialogExtension dialogExtension )
      {
         // Dockable extensions reuse a prebuilt panel looked up by extension. External forms are
         // cached per extension. Any other show type throws NotImplementedException.
         if ( dialogExtension.ShowType == DialogType.Dockable ) 
         { 
            insureHandles();
            showDockContent( getPluginDockConent( dialogExtension ) );
         } 
         else if (dialogExtension.ShowType == DialogType.ExternalOtherForm)
         {
            Form form = null;
            // The extension is cast once here for construction. The same cast is repeated below
            // for the show call.
            IExternalDialogExtension extensionInstance = dialogExtension as IExternalDialogExtension;
            if ( _externalDialogPluginForms.ContainsKey( dialogExtension ) )
            {
               form = _externalDialogPluginForms[dialogExtension];
            }

            // A new form is built when none is cached or when the extension asks not to reuse one.
            // Building one overwrites the cache entry, so a later reusable call gets the newest
            // form.
            if ( ( form == null )
               || !dialogExtension.ReuseInstance )
            {
               form = global::PluginManager.PluginManager.Instance.ConstructExternalDialog( extensionInstance );
               _externalDialogPluginForms[dialogExtension] = form;
            }
            (dialogExtension as IExternalDialogExtension).ShowThisForm(form, this);
         } 
         else
         {
            throw new NotImplementedException();
         }
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      private AdjustableToolPanel getPluginDockConent( IDialogExtension dialogExtension )
      {
         // Panels are looked up directly by the extension instance as the key.
         return _dockablePluginPanels[dialogExtension];
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void RefreshAllPages()
      {
         // Decorates every entry before the refresh, so the repaint shows the new decoration.
         _allPagesInSystemGrid.DecorateAll();
         _allPagesInSystemGrid.Refresh();
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int EnumChildGetValue( int hWnd, int lParam )
      {
         // Callback used per child window. It only ever sets _childIsForeground and never clears
         // it, so the flag must be reset before each enumeration. It returns 1 for every window.
         if ( hWnd == _foregroundHwnd )
         {
            _childIsForeground = true;
         }
         return 1;
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool LoadValidLicense()
      {
         // Looks for *.lic files first in the executable's folder and then in a second folder. The
         // search stops at the first file that leaves LicenseInfo.Instance valid after loading.
         // The result is false only when no file in either folder validates.
         bool hasValidLicense = false;
         DirectoryInfo dinfo = null;

         // search EXE folder
         dinfo = new System.IO.DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath));
         foreach ( FileInfo fi in dinfo.GetFiles("*.lic") )
         {
            ApplicationShell.LocalLicenseInfo.LoadLicense(fi.FullName);
            if ( LicenseInfo.Instance.IsValidLicense() )
            {
               hasValidLicense = true;
               // With a valid license, a non-empty bypassed-user preference replaces the license
               // e-mail. An empty or null preference leaves it as loaded.
               if ( !String.IsNullOrEmpty(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.BypassedLicensedUser) )
               {
                  LicenseInfo.OverrideEmail(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.BypassedLicensedUser);
               }
               break;
            }
         }
         // search OBDEREN_POWERPLAY_FOLDER
         if ( !hasValidLicense )
         {
            // Path.GetDirectoryName drops the last path segment. For a path like C:\Data\App it
            // searches C:\Data, while a trailing separator, as in C:\Data\App\, keeps C:\Data\App.
            dinfo = new System.IO.DirectoryInfo(Path.GetDirectoryName(SpecialDirectories.OBDERENAppDataFolder));
            foreach ( FileInfo fi in dinfo.GetFiles("*.lic") )
            {
               ApplicationShell.LocalLicenseInfo.LoadLicense(fi.FullName);
               if ( LicenseInfo.Instance.IsValidLicense() )
               {
                  hasValidLicense = true;
                  if ( !String.IsNullOrEmpty(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.BypassedLicensedUser) )
                  {
                     LicenseInfo.OverrideEmail(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.BypassedLicensedUser);
                  }
                  break;
               }
            }
         }
         return hasValidLicense;
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void popupTip( Control c, VisualTip tip )
      {
         // With connection help turned off, no tip is set, shown or cleared.
         if ( !global::PRINOMEX.PropertyStuff.AppPreferences.Instance.ShowConnectionHelp )
         {
            return;
         }
         // The first call with a real control only installs the tip and starts the pop timer,
         // without an explicit ShowTip. The firstTime flag then switches later calls to the branch
         // that shows the tip at once.
         if ( firstTime
            && ( c != null ) )
         {
            firstTime = false;
            // Setting null before the new tip clears any tip already attached to the control.
            _visualTipProvider.SetVisualTip(c, null);
            _visualTipProvider.SetVisualTip(c, tip);
            // Stopping before starting restarts the timer's interval from zero instead of keeping
            // the earlier countdown.
            _tipPopTimer.Stop();
            _tipPopTimer.Start();
         } 
         else if ( !global::PRINOMEX.PropertyStuff.AppPreferences.Instance.ShowConnectionHelp
            && !global::PRINOMEX.PropertyStuff.AppPreferences.Instance.ShowConnectionHelp )
         {
            try
            {
               _visualTipProvider.SetVisualTip(c, null);
            }
            catch ( Exception )
            {
               // but ignore the exception
            }
         } 
         else
         {
            try
            {
               if ( c != null )
               {
                  _visualTipProvider.SetVisualTip(c, null);
                  _visualTipProvider.SetVisualTip(c, tip);
                  if ( tip != null )
                  {
                     // An open tip is hidden first so the new one replaces it. The tip then closes
                     // on a mouse-down or when the control loses focus.
                     if ( _visualTipProvider.IsTipDisplayed )
                     {
                        _visualTipProvider.HideTip();
                     }
                     _visualTipProvider.ShowAlways = false;
                     _visualTipProvider.ShowTip(c, VisualTipDisplayOptions.HideOnMouseDown | VisualTipDisplayOptions.HideOnLostFocus);
                     _tipPopTimer.Stop();
                     _tipPopTimer.Start();
                  }
               }
            }
            catch
            {
            }
         } // if ( !AppPreferences.Instance.ShowConnectionHelp
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void InitFirstUpdate()
      {
         // Both flags are reset before DoFirstUpdate runs, so each first update starts with no
         // demo board detected and with customer-board enumeration turned on.
         _demoboardDetected = false;
         _enumerateCustomerBoard = true;
         DoFirstUpdate();
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static string CreateMd5ForFolder( string path )
      {
         // assuming you want to include nested folders
         if ( !Directory.Exists(path) )
         {
            return string.Empty;
         }
         var files = new List<string>(Directory.GetFiles(path, "*.*", SearchOption.AllDirectories));

         // Sorting fixes the file order, so the same tree gives the same hash whatever order the
         // file system returns.
         files.Sort();

         var md5 = System.Security.Cryptography.MD5.Create();
         for ( var i = 0; i < files.Count; i++ )
         {
            var file = files[i];

            // hash path
            var relativePath = file.Substring(path.Length + 1);
            var pathBytes = Encoding.UTF8.GetBytes(relativePath.ToLower());
            md5.TransformBlock(pathBytes, 0, pathBytes.Length, pathBytes, 0);

            FileInfo fi = new FileInfo(file);
            // ToBinary packs the creation time into a long, and BitConverter turns that into 8
            // bytes. The file's contents are not read, only its relative name and creation time.
            transformBlock(md5, BitConverter.GetBytes(fi.CreationTime.ToBinary()));
            var isLastBlock = ( i == ( files.Count - 1 ) );

            // The last-block flag tells the helper which call belongs to the final file, so the
            // hash can be completed there.
            transformBlock(md5, isLastBlock, BitConverter.GetBytes(fi.CreationTime.ToBinary()));
         }
         // With an empty folder no block is ever processed, so an empty final block is needed
         // before Hash can be read.
         if ( files.Count == 0 )
         {
            md5.TransformFinalBlock(new byte[0], 0, 0);
         }

         // Formats the 16-byte digest as 32 lowercase hex characters with no dashes.
         return BitConverter.ToString(md5.Hash).Replace("-", "").ToLower();
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public IViewContainer GetViewContainer( IPresenter presenter )
      {
         // Traces the request and every registered presenter before the lookup, so a missing key
         // can be matched against the logged list.
         Trace.WriteLine(string.Format("SHELL:GetViewContainer:PRESENTER={0} Contains={1}", presenter, _viewContainers.ContainsKey(presenter)));
         Trace.WriteLine("Containing...");
         foreach ( IPresenter p in _viewContainers.Keys)
         {
            Trace.WriteLine(string.Format("Presenter={0}", p));
         }
         return _viewContainers[presenter];
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ShowAllProps( Prototypes.Controls.CltLowLevelPropertyGrid grid )
      {
         // Keeps the given grid and always marks the all-pages grid for a rebuild. The telemetry
         // grid is marked only while the system is online.
         propertyGrid2 = grid;
         markRebuildSelectedAllPagesGridRequired();
         if (ObjectFactory.GetInstance<IApplicationController>().SystemOnline)
         {
               markRebuildTelemetryGridRequired();
         }
      }
      //----------------------------------------------------------------
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void RebuildSelectedAllPagesGridRequired()
      {
         // Public wrapper that only marks the rebuild. It does not rebuild the grid itself.
         markRebuildSelectedAllPagesGridRequired();
      }
   } //public partial class ApplicationShell
}

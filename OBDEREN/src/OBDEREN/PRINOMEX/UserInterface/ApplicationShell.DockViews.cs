/*
 * Manages the main shell's docked tool views and keeps them in step with the focused chip and
 * page. Menu handlers call insureHandles and then showDockContent, which places a panel and
 * records it in _wantedViews; dockContent_DockStateChanged drops the panel from that list again
 * once it is hidden or has lost its handle. Focus changes go through handleFocusedSubjectChanged
 * to setSelectedChip and setSelectedPage, which pass the selection to the panels and to the
 * telemetry poll strategy. A layout restore loads an embedded XML layout and then rebuilds
 * _wantedViews and the visible views, guarded by _restoringFactoryDefaultMode.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Mru;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Suites;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Updater;
using Linear.Common.Utilities;
using Microsoft.VisualBasic.CompilerServices;
using WeifenLuo.WinFormsUI.Docking;
using PRINOMEX.Engine;
#endregion

namespace OBDEREN.PRINOMEX.UserInterface
{
	public partial class ApplicationShell : AdjustableToolPanel, IApplicationShell, IListener<HierarchyChanged>, IListener<HierarchyNameChanged>, IListener<FocusedSubjectChanged>, ISystemObserver, IListener<LoadingNewProject>, IListener<LoadedNewProject>, IListener<FirstTimeChipSelect>, IListener<AnyStatusChanged>, IListener<SelectedRegisterChanged>, IListener<SystemOnlineChanged>, IListener<AnyChipLostEvent>, Linear.Common.Updater.IMainAppControl
	{
		/// <summary>
		/// Builds one ControlActionWatcher for each page of a user-visible simple-mode chip that
		/// the altitude manager also reports as appropriate. When onlyContext is false, the
		/// page-level altitude is used instead of the current viewing altitude. With no
		/// user-visible chips it returns an empty list and never asks the altitude manager.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<IControlActionWatcher> selectedControlActionWatchers(bool onlyContext)
		{
			IProjectHierarchy instance = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>();
			if (instance.NumUserVisibleChips == 0)
			{
				return new List<IControlActionWatcher>();
			}
			var list = new List<IDevicePage>();
			list.AddRange(ViewingAltitudeManager.Instance.GetAltitudeAppropriatePages(onlyContext ? ViewingAltitudeManager.Instance.ViewingAltitude : eViewingAltitude.PageLevel));
			var list2 = new List<IControlActionWatcher>();
			foreach (IChip current in instance.AllUserVisibleSimpleModeChips)
			{
				foreach (IDevicePage current2 in current.DevicePages)
				{
					// Pages are matched by the list's default equality, so a chip page is watched
					// only if that page is itself in the altitude manager's list.
					if (list.Contains(current2))
					{
						list2.Add(new ControlActionWatcher(current2));
					}
				}
			}
			return list2;
		}

		/// <summary>
		/// The poll set holds every user-visible chip with both communication and polling enabled,
		/// plus every test-bench chip from the full chip list whatever its flags. For example, a
		/// visible chip with polling off and a test-bench chip give a set of just the test-bench
		/// chip.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateChipsToPoll()
		{
			IProjectHierarchy instance = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>();
			var list = new List<IChip>();
			// The hierarchy's Locker is held while both chip collections are enumerated; the poll
			// strategy is only called after the lock is released.
			lock (instance.Locker)
			{
				foreach (IChip current in instance.AllUserVisibleChips)
				{
					if (current.EnableCommunication && current.EnablePolling)
					{
						list.Add(current);
					}
				}
				foreach (IChip current2 in instance.AllChips)
				{
					// The Contains check keeps a test-bench chip that already qualified in the
					// first loop from being added twice.
					if (current2.IsTestBench && !list.Contains(current2))
					{
						list.Add(current2);
					}
				}
			}
			TelemetryPollStrategy.Instance.SetChipsToPoll(list);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new CltHelpAboutDialog().Show(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void privacySettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AppObservability.Instance.DisplayPrivacySettings();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A networking block is raised as an exception so the catch below reports it through
			// the same message box path as any updater failure.
			try
			{
				if (AppPreferences.Instance.BlockNetworking)
				{
					throw new Exception(rex.ErrorGUI_Networking);
				}
				CltAppUpdater.Instance.CheckInteractive(this);
			}
			catch (Exception ex)
			{
				IMessageBoxCreator instance = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
				instance.DisplayException(rex.CheckForUpdatesFailed, ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void generateExampleCrashReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The default button is Cancel, so the report is only produced on an explicit OK; the
			// exception is not caught here and leaves the click handler.
			if (DialogResult.OK == MessageBox.Show(this, rex.DoYouWantToGenerateExampleCrashReport, rex.GenerateExampleCrashReport, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
			{
				throw new Exception(rex.GenerateExampleCrashReportMessage);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The follow-up notifications run whatever the user did in the dialog, because no
			// result is checked. Publishing HierarchyChanged makes hierarchy listeners read the
			// preferences again.
			ApplicationPreferences.ShowTheDialog(this);
			Linear.Common.ObjectFactory.GetInstance<IApplicationController>().VoutRepresentationChanged();
			Linear.Common.ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyPrefsChanged();
			Linear.Common.ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void i2cUtilityToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var i2CLowLevelTool = new I2CLowLevelTool();
			i2CLowLevelTool.ShowDialog(Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>(), this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IApplicationShell.RefreshTelemetryStatus()
		{
			_statusPanel.RefreshTelemetryStatusDisplay();
			_allPagesInSystemGrid.RefreshTelemetryStatusDisplay();
			navigationHelper1.RefreshTelemetryStatusDisplay();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IApplicationShell.SetHoverContext(ILeaf leaf, Point hoverPos)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void handleFocusedSubjectChanged()
		{
			// The telemetry grid is rebuilt only while the system is online; the selection below
			// is updated in either case.
			if (Linear.Common.ObjectFactory.GetInstance<IApplicationController>().SystemOnline)
			{
				mRebuildTelemetryGrid();
			}
			// A device page selects both its chip and the page at channel altitude. A device chip
			// selects only the chip, read through DevicePage, and leaves the previously selected
			// page in place. Anything else, including no focus, clears both and falls back to
			// system altitude with no page reference.
			if (_controller.FocusedSubject != null && _controller.FocusedSubject.IsDevicePage)
			{
				setSelectedChip(_controller.FocusedSubject.DevicePage.Chip);
				setSelectedPage(_controller.FocusedSubject.DevicePage);
				_viewSelectorHandler.FocusInfo = new GUIFocusInfo(GUIFocusInfo.eAltitude.Channel, _controller.FocusedSubject.DevicePage.PageRef);
			}
			else if (_controller.FocusedSubject != null && _controller.FocusedSubject.IsDeviceChip)
			{
				setSelectedChip(_controller.FocusedSubject.DevicePage.Chip);
				_viewSelectorHandler.FocusInfo = new GUIFocusInfo(GUIFocusInfo.eAltitude.Chip, _controller.FocusedSubject.DevicePage.PageRef);
			}
			else
			{
				setSelectedChip(null);
				setSelectedPage(null);
				_viewSelectorHandler.FocusInfo = new GUIFocusInfo(GUIFocusInfo.eAltitude.System, null);
			}
			// The per-selection all-pages grid is rebuilt unless the plot type is system level.
			// Menus are updated last so they see the new selection.
			if (AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType != AppPreferences.eAllPagesPlotType.SystemLevel)
			{
				mRebuildBuildSelectedAllPagesGrid();
			}
			updateMenus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateVisibleViews()
		{
			// With no selected chip nothing is recomputed, and the wanted views and the non-PMBus
			// list keep their previous contents.
			if (_selectedChip == null)
			{
				return;
			}
			_nonPmBusViews = new List<DockContent>();
			_nonPmBusViews.Add(_devicePageRegisterView);
			_nonPmBusViews.Add(_chipDashboard);
			_nonPmBusViews.Add(_statusPanel);
			_nonPmBusViews.Add(_allPagesInSystemGrid);
			_nonPmBusViews.Add(_commandHelp);
			_nonPmBusViews.Add(_userInformationView);
			List<DockContent> list = new List<DockContent>();
			// Views that still have a window handle are kept as they are. Others are recreated
			// from their persist string, and views that cannot be recreated are dropped from
			// _wantedViews.
			foreach (var current in _wantedViews)
			{
				if (current.IsHandleCreated)
				{
					list.Add(current);
				}
				else
				{
					var newContent = this.getNewContent(current);
					if (newContent != null)
					{
						list.Add(newContent);
					}
				}
			}
			_wantedViews = list;
			var list2 = new List<DockContent>();
			list2.AddRange(_wantedViews);
			// The loop runs over a copy because showing or closing a view can change _wantedViews
			// through showDockContent or the DockStateChanged handler. The loop variable is cast
			// to AdjustableToolPanel, so any other element type would throw here.
			foreach (AdjustableToolPanel current2 in list2)
			{
				var flag = false;
				// A LiveVSource is closed while the DAC/ADC demo widgets preference is off. Any
				// other view is shown only when it is neither visible nor attached to a dock
				// panel.
				if (!AppPreferences.Instance.ShowDacAndADCDemoWidgets && current2 is LiveVSource)
				{
					flag = true;
				}
				if (flag)
				{
					this.closeDockContent(current2);
				}
				else if (!current2.Visible && current2.DockPanel == null)
				{
					this.showDockContent(current2);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private DockContent getNewContent(DockContent content)
		{
			// The persist key is the full type name, except for plugin panels, which supply their
			// own DockContentString. A result that is not a DockContent comes back as null.
			string text = content.GetType().ToString();
			if (content is PluginAdjustableToolPanel)
			{
				text = (content as PluginAdjustableToolPanel).DockContentString;
			}
			return this.GetContentFromPersistString(text) as DockContent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void closeDockContent(DockContent content)
		{
			// The content is detached from its dock panel before its dock handler is closed.
			content.DockPanel = null;
			content.DockHandler.Close();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void setSelectedChip(IChip chip)
		{
			// Exceptions from the menu and panel updates are swallowed, so the poll strategy's
			// focus below is still updated even when a panel fails.
			try
			{
				// The Dravelio tools menu is visible and enabled only when the selected chip is of
				// that type.
				bool flag = chip != null && chip.DeviceType == eMfrType.Dravelio;
				dravelioToolsToolStripMenuItem.Visible = flag;
				dravelioToolsToolStripMenuItem.Enabled = flag;
				_selectedChip = chip;
				// Handles are ensured before updateVisibleViews and before the panels are told of
				// the chip.
				insureHandles();
				updateVisibleViews();
                if (this.shouldShowFaultLogPanel)
                {
                    _faultLogPanel.SetSelectedChip(chip);
                }
				_chipDashboard.SetSelectedChip(chip);
				_systemDemoMap.SetSelectedChip(chip);
				// The chip register grid is refreshed only once its window handle exists.
				if (_chipRegisterGrid.IsHandleCreated)
					_chipRegisterGrid.DisplayChipRegisters(chip);
			}
			catch
			{
			}
			FieldValuePair fieldValuePair = null;
			// Only the first selected field-value pair becomes the poll focus; with none selected,
			// the focus item is null.
			if (Controller.SelectedFieldValuePair != null && Controller.SelectedFieldValuePair.Count > 0)
			{
				fieldValuePair = Controller.SelectedFieldValuePair[0];
			}

            TelemetryPollStrategy.Instance.SetFocusItem(chip, fieldValuePair);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setSelectedPage(IDevicePage page)
		{
			// Each optional tool receives the page only when its shouldShow flag is set. Any
			// exception ends the block, so tools after the failing one get no page in that call.
			try
			{
                if (this.shouldShowLTPowerAnalyzer)
				{
					_ltPowerAnalyzer.SetSelectedPage(page);
				}
                if (this.shouldShowWTFTool)
                {
                    _wtfTool.SetSelectedPage(page);
                }
                if (this.shouldShowISenseCal)
                {
                    _isenseCal.SetSelectedPage(page);
                }
                if (this.shouldShowAdjustableCompensationTool)
                {
                    _adjustableCompensationTool.SetSelectedPage(page);
                }
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private DockState getDefaultDockState(DockContent dockContent)
		{
			// These tools open floating by default, the help browser auto-hides at the top, the
			// live voltage source docks at the top, and everything else docks left.
			if (dockContent == _faultLogPanel || dockContent == _wtfTool || dockContent == _ltPowerAnalyzer || dockContent == _boardSnapshotTool || dockContent == _adjustableCompensationTool)
			{
				return DockState.Float;
			}
			if (dockContent == _boardBringUpTool)
			{
				return DockState.Float;
			}
			if (dockContent == _helpBrowser)
			{
				return DockState.DockTopAutoHide;
			}
			if (dockContent == _liveVSource)
			{
				return DockState.DockTop;
			}
			return DockState.DockLeft;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void showDockContent(AdjustableToolPanel dc)
		{
			AdjustableToolPanel adjustableToolPanel = dc;
			// In SystemMdi style the panel is shown as an MDI child with an Unknown dock state and
			// is not recorded in _wantedViews.
			if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
			{
				adjustableToolPanel.DockState = DockState.Unknown;
				adjustableToolPanel.MdiParent = this;
				adjustableToolPanel.Show();
			}
			else
			{
				// Only panels without a placement (Hidden or Unknown) get a chosen position; a
				// panel that already has one is simply shown in the main dockPanel.
				if (adjustableToolPanel.DockState == DockState.Hidden || adjustableToolPanel.DockState == DockState.Unknown)
				{
					// The live voltage source takes the top half of the status panel's pane, but
					// only outside demo mode and when the status panel is docked.
					if (adjustableToolPanel == _liveVSource && _statusPanel != null && _statusPanel.DockPanel != null && !_controller.DemoMode)
					{
						adjustableToolPanel.Show(_statusPanel.Pane, DockAlignment.Top, 0.5);
					}
					else if (adjustableToolPanel is DataPlotter && _allPagesInSystemGrid != null && _allPagesInSystemGrid != null && _allPagesInSystemGrid.Pane != null)
					{
						adjustableToolPanel.Show(_allPagesInSystemGrid.Pane, DockAlignment.Bottom, 0.5);
					}
					else if (_statusPanel != null && _statusPanel.Pane != null)
					{
						// Otherwise the panel is shown at its default dock state, in the status
						// panel's dock panel when that panel has a pane, else in the main
						// dockPanel.
						adjustableToolPanel.Show(_statusPanel.DockPanel, getDefaultDockState(adjustableToolPanel));
					}
					else
					{
						adjustableToolPanel.Show(dockPanel, getDefaultDockState(adjustableToolPanel));
					}
				}
				else
				{
					adjustableToolPanel.Show(dockPanel);
				}
				// Recording the panel here lets updateVisibleViews reopen it later.
				if (!_wantedViews.Contains(adjustableToolPanel))
				{
					_wantedViews.Add(adjustableToolPanel);
				}
			}
			adjustableToolPanel.DockStateChanged += dockContent_DockStateChanged;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void dockContent_DockStateChanged(object sender, EventArgs e)
		{
			DockContent dockContent = sender as DockContent;
			// A panel counts as closed once its handle is gone or it is no longer visible. It is
			// then dropped from _wantedViews and unsubscribed, so only panels the user keeps open
			// are restored.
			if (dockContent != null && (!dockContent.IsHandleCreated || !dockContent.Visible))
			{
				if (_wantedViews.Contains(dockContent))
				{
					_wantedViews.Remove(dockContent);
					dockContent.DockStateChanged -= dockContent_DockStateChanged;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void resetLiveVSourceCalStatus()
		{
			if (_liveVSource != null && _liveVSource.IsHandleCreated)
			{
				_liveVSource.ResetCalStatus();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void unregister()
		{
			// The _unregistered flag makes repeated calls unregister from the event publisher only
			// once.
			if (!_unregistered)
			{
				Linear.Common.ObjectFactory.GetInstance<IEventPublisher>().UnRegister(this);
				_unregistered = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void statusTelemetryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insureHandles();
			showDockContent(_statusPanel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pageRegistersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The presenter's old entry is removed before a new one is added, so the container map
			// ends with one entry mapping the current presenter to the current register view.
			if (_devicePageRegisterView != null)
			{
				IDevicePagePresenter instance = Linear.Common.ObjectFactory.GetInstance<IDevicePagePresenter>();
				Trace.WriteLine(string.Format("1. removing old view for {0}", instance));
				_viewContainers.Remove(instance);
			}
			insureHandles();
			IDevicePagePresenter instance2 = Linear.Common.ObjectFactory.GetInstance<IDevicePagePresenter>();
			Trace.WriteLine(string.Format("2. adding new view view-container for {0} = {1}", instance2, _devicePageRegisterView.Name));
			_viewContainers.Add(instance2, _devicePageRegisterView);
			showDockContent(_devicePageRegisterView);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chipRegistersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insureHandles();
			showDockContent(_chipRegisterGrid);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void allPagesInSystemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insureHandles();
			showDockContent(_allPagesInSystemGrid);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void restoreDefaultLayoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only Yes restores the layout; No and Cancel do nothing. Failures are reported by
			// their message text only.
			if (DialogResult.Yes == MessageBox.Show(rex.RestoreDefaultLayoutMessage, rex.RestoreDefaultLayoutCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
			{
				try
				{
					restoreFactoryDefaultLayout();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void restoreFactoryDefaultLayout()
		{
			ApplicationShell.eLayoutMode mode = currentLayoutMode;
			// In demo mode the demo layout is used whatever the current layout mode is.
			if (_controller.DemoMode)
			{
				mode = eLayoutMode.Demo;
			}
			restoreFactoryDefaultLayout(mode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void restoreFactoryDefaultLayout(ApplicationShell.eLayoutMode mode)
		{
			var assembly = Assembly.GetAssembly(typeof(ApplicationShell));
			string layoutFilename = getLayoutFilename(mode);
			// The flag stops a nested restore while one is in progress, for example one triggered
			// by views reacting to the layout load.
			if (_restoringFactoryDefaultMode)
			{
				return;
			}
			_restoringFactoryDefaultMode = true;
			// The layout must be embedded in this assembly under "LorveRia.Layout." followed by
			// the file name chosen for the mode.
			using (var stream = assembly.GetManifestResourceStream("LorveRia.Layout." + layoutFilename))
			{
				loadLayoutFromXmlStream(stream);
			}
			// After the XML load in online mode, an Electronica target gets its demo screen, and
			// the live voltage source is shown when the DAC/ADC demo widgets preference is on.
			if (mode == eLayoutMode.Online && _targetConnection != null && _targetConnection.ConnectedTarget.IsElectronicaBoard)
			{
				showElectronicaDemoScreen();
			}
			if (mode == eLayoutMode.Online && AppPreferences.Instance.ShowDacAndADCDemoWidgets)
			{
				showDockContent(_liveVSource);
			}
			// The wanted views are recomputed from the new layout before the visible views are
			// rebuilt from them.
			updatedWantedViews();
			updateVisibleViews();
			_restoringFactoryDefaultMode = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateMenus()
		{
			bool flag = false;
			bool flag2 = false;
			if (chipInfo != null)
			{
				flag = (chipInfo.MfrType == eMfrType.Fenvanix);
				flag2 = chipInfo.Is388xDevice;
			}
			// Menu visibility follows the current chipInfo and the detected demo board. With
			// chipInfo null, every chip-dependent item is hidden or disabled.
			basicSummaryToolStripMenuItem.Visible = (chipInfo != null && chipInfo.MfrType == eMfrType.Obderen2933);
			liveVoltageSourceToolStripMenuItem.Visible = (DetectedDemoBoard != null && DetectedDemoBoard.MfrType == eMfrType.Obderen2933);
			// The fault-sharing diagram is enabled only for standard PMBus devices that are not
			// 388x devices.
			faultSharingDiagramToolStripMenuItem.Enabled = (chipInfo != null && chipInfo.IsStandardPmbusDevice && !flag2);
			loadDemoToolStripMenuItem.Enabled = (chipInfo != null && chipInfo.MfrType == eMfrType.Obderen2978);
			onOffConfigurationToolStripMenuItem.Visible = chipInfo != null && chipInfo.IsStandardPmbusDevice;
			// The demo mode and power mode items are always hidden here.
			demoModeToolStripMenuItem.Visible = false;
			powerModeToolStripMenuItem.Visible = false;
			updateFilename();
			// These two items depend on whether any chip in the hierarchy supports the feature,
			// not on the selected chip.
			applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem.Enabled = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().AnyChipSupportsPmBusSequencing;
            enableAllFaultSharingToolStripMenuItem.Enabled = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().AnyChipSupportsPSMFaultSharing;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void convertToTextToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_controller.UserConvertProjectFileToTextFile();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void faultLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The fault log panel is shown through ShowFaultLogPanel rather than directly through
            // showDockContent.
            ShowFaultLogPanel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chipDashboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Handles are ensured first so the panel exists before showDockContent places it.
            insureHandles();
            showDockContent(_chipDashboard);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fpgaGpioDashboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            insureHandles();
            showDockContent(_fpgaGpioDashboard);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void systemDemoMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            insureHandles();
            showDockContent(_systemDemoMap);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void userInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            insureHandles();
            showDockContent(_userInformationView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            insureHandles();
            showDockContent(_commandHelp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void systemExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void scriptEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            insureHandles();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void basicSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            insureHandles();
        }
	}
}

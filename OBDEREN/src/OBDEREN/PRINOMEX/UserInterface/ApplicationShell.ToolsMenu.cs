/*
 * Handles the shell's View, Tools and Help menus. When the View menu opens, each panel's item gets
 * its Checked and Enabled state from whether that panel is shown and whether the system is online.
 * Click handlers open dock panels through insureHandles and showDockContent, pass exports and
 * online changes to _controller, and show singleton or new modal tools. Menu items can also be
 * built at run time: each stores a target string in its Tag, and a shared click handler sends it
 * to the internal or external URL launcher. The handlers share the dock-content fields,
 * _controller and showHiddenFeatures.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard;
using PRINOMEX;
using PRINOMEX.PropertyStuff;
using WeifenLuo.WinFormsUI.Docking;
using Linear.Common;
using Linear.Common.Utilities;
using Linear.Common.Updater;
namespace OBDEREN.PRINOMEX.UserInterface
{
	/// <summary>
	///		ApplicationShell: the visible shell for this application.
	/// </summary>
	public partial class ApplicationShell : AdjustableToolPanel, IApplicationShell, IListener<HierarchyChanged>, IListener<HierarchyNameChanged>, IListener<FocusedSubjectChanged>, ISystemObserver, IListener<LoadingNewProject>, IListener<LoadedNewProject>, IListener<FirstTimeChipSelect>, IListener<AnyStatusChanged>, IListener<SelectedRegisterChanged>, IListener<SystemOnlineChanged>, IListener<AnyChipLostEvent>, IMainAppControl
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void viewToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
			{
				// SystemOnline is read once, so every Enabled flag set in this pass comes from the
				// same snapshot even if the state changes while the menu is being built.
				bool systemOnline = ObjectFactory.GetInstance<IApplicationController>().SystemOnline;
				commandHelpToolStripMenuItem.Checked = contentVisible(this._commandHelp);
				idealizedOnOffWaveformsToolStripMenuItem.Checked = contentVisible(this._sequencingOverview);
				configurationChecklistToolStripMenuItem.Checked = contentVisible(this._checklistWidget);
				telemetryDataPlotterToolStripMenuItem.Enabled = systemOnline;
				statusTelemetryToolStripMenuItem.Checked = contentVisible(this._statusPanel);
				statusTelemetryToolStripMenuItem.Enabled = systemOnline;
				faultLogToolStripMenuItem.Checked = contentVisible(this._faultLogPanel);
				systemSnapshotToolStripMenuItem.Checked = contentVisible(this._boardSnapshotTool);
				// Whether this item is visible depends only on showHiddenFeatures, but its Checked
				// state is still worked out, so it is already correct when the item appears.
				adjustableCompensationToolToolStripMenuItem.Visible = this.showHiddenFeatures;
				adjustableCompensationToolToolStripMenuItem.Checked = contentVisible(this._adjustableCompensationTool);
				liveVoltageSourceToolStripMenuItem.Checked = contentVisible(this._liveVSource);
				boardBringUpToolToolStripMenuItem.Checked = contentVisible(this._boardBringUpTool);
				faultLogToolStripMenuItem.Enabled = systemOnline;
				commandHelpToolStripMenuItem.Checked = contentVisible(this._commandHelp);
				pageRegistersToolStripMenuItem.Checked = contentVisible(this._devicePageRegisterView);
				lTPowerAnalyzerToolStripMenuItem.Checked = contentVisible(this._ltPowerAnalyzer);
				wtfToolStripMenuItem.Checked = contentVisible(this._wtfTool);
				// This is a chained assignment: wtfToolStripMenuItem.Enabled is set to
				// systemOnline, and that same value is then given to
				// lTPowerAnalyzerToolStripMenuItem.Enabled.
				lTPowerAnalyzerToolStripMenuItem.Enabled = (wtfToolStripMenuItem.Enabled = systemOnline);
				allPagesInSystemToolStripMenuItem.Checked = contentVisible(this._allPagesInSystemGrid);
				helpBrowserToolStripMenuItem.Checked = contentVisible(_helpBrowser);
				helpBrowserToolStripMenuItem.Enabled = systemOnline;
				chipDashboardToolStripMenuItem.Checked = contentVisible(this._chipDashboard);
				systemDemoMapToolStripMenuItem.Checked = contentVisible(this._systemDemoMap);
				userInformationToolStripMenuItem.Checked = contentVisible(this._userInformationView);
				iSToolStripMenuItem.Checked = contentVisible(this._isenseCal);
				chipDashboardToolStripMenuItem.Enabled = systemOnline;
				// The user information item stays enabled whether the system is online or offline.
				userInformationToolStripMenuItem.Enabled = true;
				// The system explorer item always shows as checked and disabled, so this menu can
				// never hide that panel.
				systemExplorerToolStripMenuItem.Checked = true;
				systemExplorerToolStripMenuItem.Enabled = false;
			}

			/// <summary>
			/// Returns false when the panel has never been created (null). Otherwise it returns
			/// true unless the panel is not Visible and its VisibleState is Hidden or Unknown, or
			/// its DockState is Hidden. For example, a panel with Visible false but VisibleState
			/// and DockState both DockLeft still counts as shown, so its menu item stays checked.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool contentVisible(DockContent content)
			{
				return content != null && !(!content.Visible && (content.VisibleState == DockState.Hidden || content.VisibleState == DockState.Unknown || content.DockState == DockState.Hidden));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void exportToSVFFileArchiveToolStripMenuItem_Click(object sender, EventArgs e)
			{
				// The controller does the whole export. This handler adds no checks before calling
				// it.
				_controller.UserExportProjectAsSvfFileArchive();
			}

			/// <summary>
			/// Opens the singleton CRC tool. If the tool already has a handle and is visible, it is
			/// shown modally again and nothing else happens. Otherwise the tool opens only when
			/// there is a focused subject with device pages and a chip, and its settings are copied
			/// to the property bag only after an OK result.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void configurationCRCToolStripMenuItem_Click(object sender, EventArgs e)
			{
				CRCTool crcTool = CRCTool.Instance;
				DialogResult result = DialogResult.None;
				// IsHandleCreated is checked before Visible, so a tool that has never been created
				// always takes the guarded path below.
				if (crcTool.IsHandleCreated && crcTool.Visible)
				{
					CRCTool.Instance.ShowModal(this);
				}
				else
				{
					if (ObjectFactory.GetInstance<IApplicationController>().FocusedSubject == null || !ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.HasAnyDevicePages)
					{
						return;
					}
					// The chip is used only as a guard here. A missing chip stops the handler
					// before the dialog opens.
					IChip chip = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.DevicePage.Chip;
					if (chip == null)
					{
						return;
					}
					result = crcTool.ShowModal(this);
					if (DialogResult.OK != result)
					{
						return;
					}
					// If the copy fails, the exception message is shown in a formatted message
					// box. The dialog result is not changed afterwards.
					try
					{
						crcTool.CopySettingsToPropBag();
					}
					catch (Exception ex)
					{
						MessageBox.Show(string.Format(EncryptedStrings.Get(334842), ex.Message));
					}
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void liveVoltageSourceToolStripMenuItem_Click(object sender, EventArgs e)
			{
				ShowLiveVSource();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void idealizedOnOffWaveformsToolStripMenuItem_Click(object sender, EventArgs e)
			{
				// insureHandles runs before the dock-content field is read on the next line. Every
				// handler in this file that opens a dock panel uses the same order.
				this.insureHandles();
				this.showDockContent(this._sequencingOverview);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void boardBringUpToolToolStripMenuItem_Click(object sender, EventArgs e)
			{
				this.insureHandles();
				// When shouldShowBoardBringUpTool is false, the click only runs insureHandles and
				// no panel opens.
				if (this.shouldShowBoardBringUpTool)
				{
					this.showDockContent(this._boardBringUpTool);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void applyInverseOfTONDELAYToTOFFDELAYsToolStripMenuItem_Click(object sender, EventArgs e)
			{
				// The project hierarchy is checked first, so the controller is asked to change
				// TOFF delays only when at least one chip supports PMBus sequencing. Otherwise
				// only a message is shown.
				if (!ObjectFactory.GetInstance<IProjectHierarchy>().AnyChipSupportsPmBusSequencing)
				{
					MessageBox.Show(EncryptedStrings.Get(345222));
				}
				else
				{
					ObjectFactory.GetInstance<IApplicationController>().ApplyInverseOfTOnDelaysToToffDelays();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void enableAllFaultSharingToolStripMenuItem_Click(object sender, EventArgs e)
			{
				// Fault sharing is turned on for all channels only if some chip in the hierarchy
				// supports it. Otherwise the user just sees a message.
				if (!ObjectFactory.GetInstance<IProjectHierarchy>().AnyChipSupportsPSMFaultSharing)
				{
					MessageBox.Show(EncryptedStrings.Get(345358));
				}
				else
				{
					ObjectFactory.GetInstance<IApplicationController>().EnableFaultSharingOnAllChannels(true);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void exportToICTProgrammingHexFileMenuItem_Click(object sender, EventArgs e)
			{
				_controller.UserExportProjectAsICTProgrammingHexFile();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void lTQuikSupportToolStripMenuItem_Click(object sender, EventArgs e)
			{
				// When the BlockNetworking preference is set, nothing is launched and a message
				// box explains why.
				if (AppPreferences.Instance.BlockNetworking)
				{
					MessageBox.Show(EncryptedStrings.Get(345496));
				}
				else
				{
					// The file launched is resolved next to the running executable. Any exception
					// from Utils.Launch is shown to the user instead of being passed up.
					string path = Path.GetDirectoryName(Application.ExecutablePath);
					string filename = Path.Combine(path, EncryptedStrings.Get(345700));
					try
					{
						Utils.Launch(filename, null, false, true);
					}
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message);
					}
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void programmingWizardToolStripMenuItem_Click(object sender, EventArgs e)
			{
				// The warning prompt appears only when NumUnumberChips is above zero. If the user
				// declines, the programmer is not opened; with zero such chips it opens at once.
				if (ObjectFactory.GetInstance<IProjectHierarchy>().NumUnumberChips > 0)
				{
					UserMessage message = UserMessage.CreateWarning(EncryptedStrings.Get(345738), string.Format(EncryptedStrings.Get(345850)));
					if (!ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUser(message))
					{
						return;
					}
				}
				this.showDeviceProgrammer();
			}

			/// <summary>
			/// Reuses the DeviceProgrammer in _programmer unless that field is null or its handle
			/// was never created, in which case a new instance is made. SystemOnline is set to
			/// false both before the modal dialog opens and after ShowDialog returns, so the shell
			/// is offline when the programmer closes.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void showDeviceProgrammer()
			{
				if (this._programmer == null || !this._programmer.IsHandleCreated)
				{
					this._programmer = new DeviceProgrammer();
				}
				_controller.SystemOnline = false;
				this._programmer.ShowDialog(this);
				_controller.SystemOnline = false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void packageProjectForBPMMicroProgrammerToolStripMenuItem_Click(object sender, EventArgs e)
			{
				_controller.UserExportProjectAsBPMProgrammingHexFileArchive();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void offlineToolStripMenuItem_Click(object sender, EventArgs e)
			{
				// Going offline only sets the controller flag. Going online, below, goes through a
				// registered command instead.
				_controller.SystemOnline = false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void connectedToolStripMenuItem_Click(object sender, EventArgs e)
			{
				// The online switch runs GoOnlineCommand through the menu registry for the
				// hierarchy; it does not set SystemOnline directly.
				Menus.MenuRegistry.ExecuteCommandForHierarchy<GoOnlineCommand>();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void demoModeToolStripMenuItem_Click(object sender, EventArgs e)
			{
				// A new dialog is created on each click and shown modally with the shell as its
				// owner.
				FenvanixHelloDemo dlg = new FenvanixHelloDemo();
				dlg.ShowModal(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void configurationChecklistToolStripMenuItem_Click(object sender, EventArgs e)
			{
				this.insureHandles();
				this.showDockContent(this._checklistWidget);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void exportToPrgFileToolStripMenuItem_Click(object sender, EventArgs e)
			{
				_controller.UserExportProjectAsProgrammingRecipeFile();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void iSToolStripMenuItem_Click(object sender, EventArgs e)
			{
				this.insureHandles();
				this.showDockContent(this._isenseCal);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void onlineUserManualToolStripMenuItem_Click(object sender, EventArgs e)
			{
				string path = Path.GetDirectoryName(Application.ExecutablePath);
				// As with the support launcher, the file is resolved from the executable's
				// directory, and any launch error is shown as the exception message. This handler
				// has no BlockNetworking check.
				string filename = Path.Combine(path, EncryptedStrings.Get(346356));
				try
				{
					Utils.Launch(filename, null, false, true);
				}
				catch (Exception exception)
				{
					MessageBox.Show(exception.Message);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void onlineHelpTopicsToolStripMenuItem_Click(object sender, EventArgs e)
			{
				// Opens the URL with Utils.LaunchExternalUrl. No preference is checked first.
				Utils.LaunchExternalUrl(EncryptedStrings.Get(346428));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void resistorSelectionToolToolStripMenuItem_Click(object sender, EventArgs e)
			{
				try
				{
					// The tool is a singleton. If it is already created and visible it is brought
					// to front instead of opened a second time. Any exception from either path is
					// shown in a message box.
					if (Obderen297xResistorSelectionTool.Instance.IsHandleCreated && Obderen297xResistorSelectionTool.Instance.Visible)
					{
						Obderen297xResistorSelectionTool.Instance.BringToFront();
					}
					else
					{
						Obderen297xResistorSelectionTool.Instance.ShowModal(this);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void addChipContents()
			{
			}

			/// <summary>
			/// Passes an index of -1, which makes the four-argument overload append the new item.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void addCustomContent(ToolStripMenuItem mainItem, string subItem, string menuName, string url)
			{
				this.addCustomContent(mainItem, subItem, menuName, url, -1);
			}

			/// <summary>
			/// Creates a menu item whose Tag holds url, and wires it to tsi_Click_Normal so a click
			/// goes to the external launcher. If subItem is non-empty, the item goes under a named
			/// submenu of mainItem, which is found or created. Otherwise it goes directly under
			/// mainItem. An index of -1 appends the item; any other value inserts it at that
			/// position.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void addCustomContent(ToolStripMenuItem mainItem, string subItem, string menuName, string url, int index)
			{
				ToolStripMenuItem newMenuItem = new ToolStripMenuItem(menuName);
				newMenuItem.Tag = url;
				newMenuItem.Click += this.tsi_Click_Normal;
				ToolStripMenuItem targetMenuItem;
				if (!string.IsNullOrEmpty(subItem))
				{
					targetMenuItem = this.getMenuItemOrCreate(mainItem, subItem);
				}
				else
				{
					targetMenuItem = mainItem;
				}
				if (index == -1)
				{
					targetMenuItem.DropDownItems.Add(newMenuItem);
				}
				else
				{
					targetMenuItem.DropDownItems.Insert(index, newMenuItem);
				}
			}

			/// <summary>
			/// Finds the first drop-down item of mainItem whose Text exactly matches subItem. If
			/// none matches, a new ToolStripMenuItem with that text is appended. The match must be
			/// a ToolStripMenuItem for the cast on return to succeed.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private ToolStripMenuItem getMenuItemOrCreate(ToolStripMenuItem mainItem, string subItem)
			{
				bool bSubItemFound = false;
				ToolStripItem foundItem = null;
				foreach (ToolStripItem item in mainItem.DropDownItems)
				{
					if (item.Text == subItem)
					{
						bSubItemFound = true;
						foundItem = item;
						break;
					}
				}
				if (!bSubItemFound)
				{
					foundItem = new ToolStripMenuItem(subItem);
					mainItem.DropDownItems.Add(foundItem);
				}
				return (ToolStripMenuItem)foundItem;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void addInternalItems()
			{
				// Appends 32 name/URL pairs to the email factory apps menu, in this order. Each
				// pair goes directly under that menu (subItem is null) and opens through the
				// external launcher.
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(346488), EncryptedStrings.Get(346528));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(346696), EncryptedStrings.Get(346736));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(346904), EncryptedStrings.Get(346944));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(347112), EncryptedStrings.Get(347152));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(347320), EncryptedStrings.Get(347360));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(347528), EncryptedStrings.Get(347568));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(347736), EncryptedStrings.Get(347776));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(347944), EncryptedStrings.Get(347984));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(348152), EncryptedStrings.Get(348192));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(348360), EncryptedStrings.Get(348400));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(348574), EncryptedStrings.Get(348614));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(348792), EncryptedStrings.Get(348832));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(349006), EncryptedStrings.Get(349046));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(349220), EncryptedStrings.Get(349260));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(349434), EncryptedStrings.Get(349474));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(349648), EncryptedStrings.Get(349688));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(349862), EncryptedStrings.Get(349902));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(350076), EncryptedStrings.Get(350116));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(350290), EncryptedStrings.Get(350330));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(350508), EncryptedStrings.Get(350548));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(350722), EncryptedStrings.Get(350762));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(350936), EncryptedStrings.Get(350976));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(351150), EncryptedStrings.Get(351190));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(351364), EncryptedStrings.Get(351404));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(351578), EncryptedStrings.Get(351618));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(351792), EncryptedStrings.Get(351832));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(352006), EncryptedStrings.Get(352046));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(352220), EncryptedStrings.Get(352260));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(352434), EncryptedStrings.Get(352474));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(352648), EncryptedStrings.Get(352706));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(352890), EncryptedStrings.Get(352960));
				this.addCustomContent(this.emailFactoryAppsToolStripMenuItem, null, EncryptedStrings.Get(353120), EncryptedStrings.Get(353202));
				// Each suffix names its own submenu under chipContentToolStripMenuItem, created
				// the first time it is seen. The item placed there gets a formatted caption and a
				// URL built from the suffix with its first three characters dropped and the rest
				// lowercased. For example, "XYZ12A" contributes "12a".
				string[] chipContentUrlSuffix = new string[]
				{
					EncryptedStrings.Get(335584), EncryptedStrings.Get(353360), EncryptedStrings.Get(336152), EncryptedStrings.Get(353378), EncryptedStrings.Get(336170), EncryptedStrings.Get(336396), EncryptedStrings.Get(86472), EncryptedStrings.Get(353396), EncryptedStrings.Get(353414), EncryptedStrings.Get(353432), EncryptedStrings.Get(353450)
				};
				string[] array = chipContentUrlSuffix;
				foreach (string text in array)
				{
					this.addCustomContent(this.chipContentToolStripMenuItem, text, string.Format(EncryptedStrings.Get(353468), text), string.Format(EncryptedStrings.Get(353524), text.Substring(3).ToLower()));
				}
			}

			/// <summary>
			/// The flag chooses the handler: true sends clicks to tsi_Click, which uses
			/// launchInternalUrl, and false sends them to tsi_Click_Normal. The item is always
			/// appended to the view internal content menu.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void addInternalMenuItem(string menuName, string url, bool internalWebBrowser)
			{
				ToolStripMenuItem newMenuItem = new ToolStripMenuItem(menuName);
				newMenuItem.Tag = url;
				if (internalWebBrowser)
				{
					newMenuItem.Click += this.tsi_Click;
				}
				else
				{
					newMenuItem.Click += this.tsi_Click_Normal;
				}
				this.viewInternalContentToolStripMenuItem.DropDownItems.Add(newMenuItem);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void tsi_Click(object sender, EventArgs e)
			{
				// The click does nothing unless the sender is a ToolStripMenuItem with a non-null
				// Tag. A Tag that is not a string reaches launchInternalUrl as null.
				ToolStripMenuItem tsi = sender as ToolStripMenuItem;
				if (tsi != null && tsi.Tag != null)
				{
					this.launchInternalUrl(tsi.Tag as string);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void tsi_Click_Normal(object sender, EventArgs e)
			{
				// Works like tsi_Click but uses launchExternalUrl. Every item built by
				// addCustomContent uses this handler.
				ToolStripMenuItem tsi = sender as ToolStripMenuItem;
				if (tsi != null && tsi.Tag != null)
				{
					this.launchExternalUrl(tsi.Tag as string);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void fenvaNixMultiphaseInputFormToolStripMenuItem_Click(object sender, EventArgs e)
			{
				// Opens a fixed stored URL through the internal launcher. Unlike the Tag-based
				// handlers, no menu item data is used.
				this.launchInternalUrl(EncryptedStrings.Get(353648));
			}
	}
}

/*
 * Part of the application controller that turns user menu commands into work on the open project.
 * Most commands resolve services from ObjectFactory on each call and hand the controller itself to
 * a dialog through FindProjectName, then record the action through AppObservability. Bulk edits
 * such as delay inversion and fault sharing walk every user-visible chip and page under the
 * hierarchy lock, then ask the event publisher to refresh the register views. The hierarchy
 * explorer is stored through SetHierarchyExplorer, and the tree-related members depend on that
 * call having happened first. Design rule checks collect per-page results from each chip's custom
 * command set and sort them into three lists.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using global::PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Workspace;
using global::PRINOMEX.Domain;
using global::PRINOMEX.PropertyStuff;
using global::PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using Linear.Common;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public partial class ApplicationController : IApplicationController, IStartable, ISystemObserver, IProjectOpener, IProjectSaver, IProjectExporter, IListener<HierarchyChanged>
	{
		/// <summary>
		/// Saves the project, then logs a save entry with the names of all chips. If either step
		/// throws, the error is shown in a message box and is not rethrown, so callers get no
		/// signal that the save failed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveProjectToFileName(string filename)
		{
			try
			{
				this.saveProjectToFile(filename);
				AppObservability.Instance.AddLogEntry(AppObservability.LogEventType.save, (from p in this._hierarchy.AllChips
				select p.Name).ToArray<string>());
			}
			catch (Exception exception)
			{
				IMessageBoxCreator instance = ObjectFactory.GetInstance<IMessageBoxCreator>();
				string text = string.Format("Failed to save project to '{0}'.", filename);
				instance.DisplayException(text, exception);
			}
		}

		/// <summary>
		/// Must be called before HierarchyNode or RefreshTree, both of which read the stored
		/// explorer without a null check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetHierarchyExplorer(HierarchyExplorer explorer)
		{
			this._hierarchyExplorer = explorer;
		}

		public HierarchyNode HierarchyNode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._hierarchyExplorer.HierarchyNode;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UserSaveProject()
		{
			ObjectFactory.GetInstance<ISaveProjectDialog>().FindProjectName(this);
		}

		/// <summary>
		/// Returns true when the open dialog reports success. Only then is the new current filename
		/// added to the recently used list. A failure there is shown as a plain message box and
		/// does not change the returned value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UserOpenProject()
		{
			bool flag = ObjectFactory.GetInstance<IOpenProjectDialog>().FindProjectName(this);
			if (flag)
			{
				try
				{
					ObjectFactory.GetInstance<IApplicationShell>().AddMruFile(this.CurrentProjectFilename);
				}
				catch (Exception exception)
				{
					MessageBox.Show(exception.Message);
				}
			}
			return flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UserNewProject()
		{
			return this.OpenProjectFromFileName("");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UserImportTextFile()
		{
			return ObjectFactory.GetInstance<IImportTextFileDialog>().FindProjectName(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UserImportLtprodFile()
		{
			return ObjectFactory.GetInstance<IImportLtprodFileDialog>().FindProjectName(this);
		}

		/// <summary>
		/// Computes a user configuration CRC for each chip in AllUnumberChips and copies it into
		/// that chip's scratchpad. This method and the next differ only in the false or true flag,
		/// which is passed to both the CRC computation and the copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StoreConfigIdToScratchpad()
		{
			IProjectConfigState instance = ObjectFactory.GetInstance<IProjectConfigState>();
			foreach (IChip current in ObjectFactory.GetInstance<IProjectHierarchy>().AllUnumberChips)
			{
                uint value = instance.ComputeChipUserConfigIdCrc(current, false);
                CRCTool.CopyChipCrcToScratchpad(current, instance, value, false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StoreConfigIdToLTScratchpad()
		{
			IProjectConfigState instance = ObjectFactory.GetInstance<IProjectConfigState>();
			foreach (IChip current in ObjectFactory.GetInstance<IProjectHierarchy>().AllUnumberChips)
			{
				uint value = instance.ComputeChipUserConfigIdCrc(current, true);
				CRCTool.CopyChipCrcToScratchpad(current, instance, value, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshTree()
		{
			this._hierarchyExplorer.RefreshState();
		}

		/// <summary>
		/// Makes power-off order mirror power-on order. A first pass finds the minimum and maximum
		/// TON_DELAY and TOFF_DELAY over every page of every chip that supports PMBus sequencing. A
		/// second pass maps each page's TON_DELAY onto the TOFF_DELAY range in reverse, so the rail
		/// that turns on first turns off last.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyInverseOfTOnDelaysToToffDelays()
		{
			IProjectHierarchy hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
			// The lock is held across both passes, so the ranges from the first pass still match
			// the values rewritten in the second. The using block releases it even if a read
			// throws.
			using (this._hierarchy.DisposableLock)
			{
				float maxTonDelay = float.MinValue;
				float minTonDelay = float.MaxValue;
				float maxToffDelay = float.MinValue;
				float minToffDelay = float.MaxValue;
				foreach (IChip chip in hierarchy.AllUserVisibleChips)
				{
					if (chip.GetChipInfo.SupportsPmbusSequencing)
					{
						IDevicePage[] pages = chip.DevicePages;
						for (int i = 0; i < pages.Length; i++)
						{
							IDevicePage devicePage = pages[i];
							PagePropertyBag bag = ObjectFactory.GetInstance<IProjectConfigState>().GetBag(devicePage.PageRef);
							float tonDelay = bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal;
							float toffDelay = bag.GetFieldValue(CltPmbusCommand.TOFF_DELAY.Name).FloatVal;
							if (tonDelay > maxTonDelay)
							{
								maxTonDelay = tonDelay;
							}
							if (tonDelay < minTonDelay)
							{
								minTonDelay = tonDelay;
							}
							if (toffDelay > maxToffDelay)
							{
								maxToffDelay = toffDelay;
							}
							if (toffDelay < minToffDelay)
							{
								minToffDelay = toffDelay;
							}
						}
					}
				}
				// When every TOFF_DELAY is the same, there is no range to spread over, so the
				// TON_DELAY range is used instead. Example: all off delays are 5 and on delays run
				// from 0 to 10; the off range becomes 0 to 10, so on 0 gives off 10 and on 10
				// gives off 0.
				if (minToffDelay == maxToffDelay)
				{
					minToffDelay = minTonDelay;
					maxToffDelay = maxTonDelay;
				}
				foreach (IChip chip in hierarchy.AllUserVisibleChips)
				{
					if (chip.GetChipInfo.SupportsPmbusSequencing)
					{
						IDevicePage[] pages = chip.DevicePages;
						for (int j = 0; j < pages.Length; j++)
						{
							IDevicePage devicePage = pages[j];
							PagePropertyBag bag = ObjectFactory.GetInstance<IProjectConfigState>().GetBag(devicePage.PageRef);
							float tonDelay = bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal;
							// Example: on delays span 0 to 10 and off delays span 2 to 8; a page
							// with on delay 2.5 gives normalized 0.25, inverted 0.75 and off delay
							// 6 × 0.75 + 2 = 6.5. If all on delays are equal, normalized is 0 and
							// every page gets the maximum off delay.
							float normalized = (maxTonDelay == minTonDelay) ? 0f : (tonDelay - minTonDelay) / (maxTonDelay - minTonDelay);
							float inverted = 1f - normalized;
							float toffDelay = (maxToffDelay - minToffDelay) * inverted + minToffDelay;
							bag.GetFieldValue(CltPmbusCommand.TOFF_DELAY.Name).FloatVal = toffDelay;
						}
					}
				}
			}
			// Register views are told to refresh only after the lock has been released.
			ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyRegisterRefresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowProgrammingWizard(Form parent, bool advanceWithHwDetction, CltTargetConnection targetConnection)
		{
			ProgrammingWizard.Instance.Show(parent, advanceWithHwDetction, targetConnection);
		}

		/// <summary>
		/// Looks up the design rules for each user-visible chip in CustomCommandRegistry by its
		/// MfrAndRev. Chips with no custom commands or no rules add nothing. Every rule is run
		/// against every page bag of the chip, and each failure that is not suppressed is filed as
		/// a performance warning, a warning, or an error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationController.DRCResults RunDesignRuleChecks()
		{
			List<ApplicationController.ReferencedDRCResult> warnings = new List<ApplicationController.ReferencedDRCResult>();
			List<ApplicationController.ReferencedDRCResult> errors = new List<ApplicationController.ReferencedDRCResult>();
			List<ApplicationController.ReferencedDRCResult> performanceWarnings = new List<ApplicationController.ReferencedDRCResult>();
			List<global::PRINOMEX.Domain.DesignRuleCheckBase> designRules = null;
			IMultiphaseConfigState multiphaseConfigState = ObjectFactory.GetInstance<IProjectConfigState>().MultiphaseConfigState;
			foreach (IChip chip in ObjectFactory.GetInstance<IProjectHierarchy>().AllUserVisibleChips)
			{
				ICustomCommands customCommands = CustomCommandRegistry.Instance[chip.MfrAndRev];
				designRules = (customCommands != null) ? customCommands.DesignRules : null;
				global::PRINOMEX.Domain.Protocols.DesignRuleFailureFilter designRuleFailureFilter = (customCommands != null) ? customCommands.DesignRuleFailureFilter : null;
				if (designRules != null)
				{
					// Multiphase rules receive the shared multiphase configuration state before
					// any page is checked, since they are evaluated against it below.
					foreach (global::PRINOMEX.Domain.DesignRuleCheckBase rule in designRules)
					{
						if (rule is global::PRINOMEX.Domain.MultiphaseRailDesignRuleBase)
						{
							((global::PRINOMEX.Domain.MultiphaseRailDesignRuleBase)rule).MultiphaseConfigState = multiphaseConfigState;
						}
					}
					IDevicePage[] pages = chip.DevicePages;
					for (int i = 0; i < pages.Length; i++)
					{
						IDevicePage devicePage = pages[i];
						PagePropertyBag bag = ObjectFactory.GetInstance<IProjectConfigState>().GetBag(devicePage.PageRef);
						// One result variable is shared by ref across all rules on a page and is
						// reset to null only when the next page starts. A failing rule is expected
						// to leave a result here, because its DesignRuleType chooses the list.
						global::PRINOMEX.Domain.DRCResult dRCResult = null;
						foreach (global::PRINOMEX.Domain.DesignRuleCheckBase rule in designRules)
						{
							if (!rule.IsGood(bag, ref dRCResult))
							{
								// A failure is reported unless the chip's failure filter returns
								// false for this bag and rule, or the page name equals the
								// preference that names rails to ignore.
								bool report = true;
								if (designRuleFailureFilter != null)
								{
									report = designRuleFailureFilter(bag, rule);
								}
								if (report && devicePage.Name == AppPreferences.Instance.IgnoreDRCRulesOnRailsNamed)
								{
									report = false;
								}
								if (report)
								{
									// A paged rule is labelled with the chip name without its
									// address, a colon and the page name. A chip-wide rule uses
									// the chip's full name.
									string text = rule.PagedRule ? (chip.NameWithoutAddress + ':' + devicePage.Name) : chip.Name;
									if (dRCResult.DesignRuleType == global::PRINOMEX.Domain.eDesignRuleType.PerformanceWarning)
									{
										performanceWarnings.Add(new ApplicationController.ReferencedDRCResult(devicePage, text, dRCResult));
									}
									else
									{
										if (dRCResult.DesignRuleType == global::PRINOMEX.Domain.eDesignRuleType.Warning)
										{
											warnings.Add(new ApplicationController.ReferencedDRCResult(devicePage, text, dRCResult));
										}
										else
										{
											errors.Add(new ApplicationController.ReferencedDRCResult(devicePage, text, dRCResult));
										}
									}
								}
							}
						}
					}
				}
			}
			return new ApplicationController.DRCResults(warnings, errors, performanceWarnings);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UserExportProjectAsTextFile()
		{
			// The dialog's result is not checked, so the export type is logged every time this
			// line is reached.
			ObjectFactory.GetInstance<IExportProjectToTextFileDialog>().FindProjectName(this);
			this.LogExportType(AppObservability.ExportType.Text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UserExportProjectAsProgrammingRecipeFile()
		{
			ObjectFactory.GetInstance<IExportProjectToProgrammingRecipeFileDialog>().FindProjectName(this);
			this.LogExportType(AppObservability.ExportType.PRG);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UserExportProjectAsBPMProgrammingHexFileArchive()
		{
			// When the hierarchy's base addresses do not support ISP, the user must answer Yes to
			// a warning. No, Cancel or closing the box returns before the dialog opens or anything
			// is logged. The same gate is used for the all-files archive and production exports.
			if (!ObjectFactory.GetInstance<IProjectHierarchy>().BaseAddressesSuportISP)
			{
				UserMessage message = UserMessage.CreateWarning("Factory Default Memory Allocations", "A nonzero factory default memory allocation has been detected. If you choose to allocate memory, the contents of any currently active margin configurations will be erased. Continue to perform the export operation?");
				if (DialogResult.Yes != ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserYesNoCancel(message))
				{
					return;
				}
			}
			ObjectFactory.GetInstance<IExportProjectToBPMProgrammingHexFileArchiveDialog>().FindProjectName(this);
			this.LogExportType(AppObservability.ExportType.ISP);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UserExportProjectToAllProgrammingFilesArchive()
		{
			if (!ObjectFactory.GetInstance<IProjectHierarchy>().BaseAddressesSuportISP)
			{
				UserMessage message = UserMessage.CreateWarning("Factory Default Memory Allocations", "Factory default memory allocations will have to be re-written. If you choose to allocate memory, the contents of any currently active margin configurations will be erased. Continue to perform the export operation?");
				if (DialogResult.Yes != ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserYesNoCancel(message))
				{
					return;
				}
			}
			ObjectFactory.GetInstance<IExportProjectToAllProgrammingFilesArchiveDialog>().FindProjectName(this);
			this.LogExportType(AppObservability.ExportType.AllFormats);
		}

		/// <summary>
		/// Add and remove forward to the private _telemetryLoopHandler delegate field through
		/// ordinary delegate combination and removal.
		/// </summary>
		public event TelemetryLoopHandler OnTelemetryLoopOnceAround
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				this._telemetryLoopHandler += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				this._telemetryLoopHandler -= value;
			}
		}

		/// <summary>
		/// Makes one register the current selection. The page comes from the focused subject when
		/// it has device pages, and otherwise from the hierarchy's first page. Any command works
		/// here, despite the parameter name, because only its Name is used. If no page can be
		/// found, the selection is left unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SelectedCommand(CltPmbusCommand mfrEinWatts)
		{
			IDevicePage devicePage = null;
			if (this.FocusedSubject.HasAnyDevicePages)
			{
				devicePage = this.FocusedSubject.DevicePage;
			}
			else
			{
				if (this._hierarchy != null)
				{
					devicePage = this._hierarchy.FirstDevicePage;
				}
			}
			if (devicePage != null)
			{
				PagePropertyBag pageBag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(devicePage.PageRef);
				FieldValuePair fieldValue = pageBag.GetFieldValue(mfrEinWatts.Name);
				List<FieldValuePair> selectedFvp = new List<FieldValuePair>
				{
					fieldValue
				};
				this.setSelectedRegisters(selectedFvp);
			}
		}

		/// <summary>
		/// The focused subject and the current field-value selection are captured before
		/// HierarchyChanged is published. The change event is published even when the project has
		/// no device sets and nothing was assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SelectDeviceSet(DeviceSet set)
		{
			IApplicationController instance = ObjectFactory.GetInstance<IApplicationController>();
			IScreenSubject focusedSubject = instance.FocusedSubject;
			List<FieldValuePair> selectedFvp = this._selectedFieldValuePair;
			if (ObjectFactory.GetInstance<IProjectConfigState>().HasAnyDeviceSets)
			{
				ObjectFactory.GetInstance<IProjectConfigState>().DeviceSetsConfig.SelectedDeviceSet = set;
			}
			ObjectFactory.GetInstance<IEventPublisher>().PublishEvent<HierarchyChanged>(new HierarchyChanged(ObjectFactory.GetInstance<IProjectHierarchy>()));
			this.selectClosestSubject(focusedSubject, selectedFvp);
		}

		/// <summary>
		/// Sets or clears fault sharing on every page of chips that support PSM fault sharing,
		/// while holding the hierarchy lock. Pages named "FAULT- LOG" or matching the
		/// board-debugger exclusion preference are skipped with a trace line. The 297x and 388x
		/// families use different registers. Any other supporting chip causes
		/// NotSupportedException, which releases the lock and skips the final refresh.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EnableFaultSharingOnAllChannels(bool enable)
		{
			IProjectHierarchy hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
			IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
			using (this._hierarchy.DisposableLock)
			{
				foreach (IChip chip in hierarchy.AllUserVisibleChips)
				{
					if (chip.GetChipInfo.SupportsPSMFaultSharing)
					{
						IDevicePage[] pages = chip.DevicePages;
						for (int i = 0; i < pages.Length; i++)
						{
							IDevicePage devicePage = pages[i];
							if (devicePage.Name == "FAULT- LOG" || devicePage.Name == AppPreferences.Instance.ExcludeFromBoardDebuggerRailsNamed)
							{
								Trace.WriteLine(string.Format("Skipping: Not enabling fault sharing:{0}", devicePage.Name));
							}
							else
							{
								PagePropertyBag pageBag = registry.GetPageBag(devicePage.PageRef);
								if (chip.GetChipInfo.Is297x)
								{
									// Both propagate bytes become 1 when enabling and 0 when
									// disabling.
									FieldValuePair fieldValue = pageBag.GetFieldValue(CltPmbusCommand.MFR_FAULTB1_PROPAGATE_OBDEREN2974.Command);
									fieldValue.CurrentValue.ByteValue = (byte)(enable ? 1 : 0);
									fieldValue = pageBag.GetFieldValue(CltPmbusCommand.MFR_FAULTB0_PROPAGATE_OBDEREN2974.Command);
									fieldValue.CurrentValue.ByteValue = (byte)(enable ? 1 : 0);
									// The response byte is 0 when disabling. When enabling, it is
									// 3 for a chip with exactly two pages and 15 otherwise. The
									// B10 and B11 responses are written only when the chip has
									// more than four pages.
									byte byteValue = 0;
									if (enable)
									{
										if (chip.DevicePages.Length == 2)
										{
											byteValue = 3;
										}
										else
										{
											byteValue = 15;
										}
									}
									fieldValue = pageBag.GetFieldValue(CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978.Command);
									fieldValue.CurrentValue.ByteValue = byteValue;
									fieldValue = pageBag.GetFieldValue(CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978.Command);
									fieldValue.CurrentValue.ByteValue = byteValue;
									if (chip.DevicePages.Length > 4)
									{
										fieldValue = pageBag.GetFieldValue(CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978.Command);
										fieldValue.CurrentValue.ByteValue = byteValue;
										fieldValue = pageBag.GetFieldValue(CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978.Command);
										fieldValue.CurrentValue.ByteValue = byteValue;
									}
								}
								else
								{
									if (chip.GetChipInfo.Is388x)
									{
										// 27031 is used as the propagate word only when the
										// registry has no custom commands for this chip. Otherwise
										// the custom commands supply the default for this page
										// bag.
										ushort propagateDefault = 27031;
										ICustomCommands iCustomCommands = CustomCommandRegistry.Instance[chip.MfrAndRev];
										if (iCustomCommands != null)
										{
											propagateDefault = iCustomCommands.GetDefaultValue(pageBag, CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X).WordValue.EntireWord;
										}
										FieldValuePair fieldValue = pageBag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Command);
										// The propagate word is written only when its raw value is
										// currently zero. A nonzero value is left as it is on both
										// enable and disable.
										if (fieldValue.CurrentValue.RawUShortVal == 0)
										{
											SmBusWord wordValue = fieldValue.CurrentValue.WordValue;
											int entireWord;
											if (!enable)
											{
												entireWord = 0;
											}
											else
											{
												entireWord = propagateDefault;
											}
											wordValue.EntireWord = (ushort)entireWord;
										}
										fieldValue = pageBag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Command);
										// The response register is 192 when enabling and 0 when
										// disabling, written whatever the propagate word holds.
										fieldValue.CurrentValue.RawUShortVal = (ushort)(enable ? 192 : 0);
									}
									else
									{
										throw new NotSupportedException();
									}
								}
							}
						}
					}
				}
			}
			ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyRegisterRefresh();
		}

		/// <summary>
		/// Called by SelectDeviceSet after the hierarchy change has been published. It finishes by
		/// selecting the first device page.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void selectClosestSubject(IScreenSubject focusedSubject, List<FieldValuePair> selectedFvp)
		{
			IScreenSubject screenSubject = null;
			if (focusedSubject.IsDeviceChip || focusedSubject.IsDevicePage)
			{
				IChip chip = focusedSubject.DevicePage.Chip;
				if (chip.ShouldShow)
				{
					screenSubject = focusedSubject;
				}
			}
			this.SelectFirstDevicePage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UserExportProjectAsICTProgrammingHexFile()
		{
			// Unlike the other programming exports, this one offers no way to continue when ISP is
			// not supported by the base addresses. It shows an error notice and returns without
			// opening the dialog or logging.
			if (!ObjectFactory.GetInstance<IProjectHierarchy>().BaseAddressesSuportISP)
			{
				UserMessage message = UserMessage.CreateError("ICT Exporting Error", "Device(s) not supported unless the programmer is attached. Please attach programmer and connect to board and re-enumarate chips");
				ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(message);
				return;
			}
			ObjectFactory.GetInstance<IExportProjectToICTProgrammingHexFileDialog>().FindProjectName(this);
			this.LogExportType(AppObservability.ExportType.PRG);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UserExportProjectAsSvfFileArchive()
		{
			ObjectFactory.GetInstance<IExportProjectToSvfFileArchiveDialog>().FindProjectName(this);
			this.LogExportType(AppObservability.ExportType.SVF);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UserExportProjectAsProductionFile()
		{
			if (!ObjectFactory.GetInstance<IProjectHierarchy>().BaseAddressesSuportISP)
			{
				UserMessage message = UserMessage.CreateWarning("Factory Default Memory Allocations", "A nonzero factory default memory allocation has been detected. If you choose to allocate memory, the contents of any currently active margin configurations will be erased. Continue to perform the export operation?");
				if (DialogResult.Yes != ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserYesNoCancel(message))
				{
					return;
				}
			}
			ObjectFactory.GetInstance<IExportProjectToProductionFileDialog>().FindProjectName(this);
			this.LogExportType(AppObservability.ExportType.ISP);
		}

		/// <summary>
		/// Any exception from the dialog is shown to the user. The Excel export type is logged
		/// afterwards, whether or not the export succeeded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UserExportProjectAsExcelReportFile()
		{
			try
			{
				ObjectFactory.GetInstance<IExportProjectToExcelReportFileDialog>().FindProjectName(this);
			}
			catch (Exception exception)
			{
				ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayException("Unable to export to excel", exception);
			}
			this.LogExportType(AppObservability.ExportType.Excel);
		}

		/// <summary>
		/// This overload loads settings from the given Excel file through the project repository.
		/// Errors are shown with the same message as the export, and the Excel export type is
		/// logged in every case.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UserExportProjectAsExcelReportFile(string filename)
		{
			try
			{
				ObjectFactory.GetInstance<IProjectRepository>().LoadSettingsFromExcelFile(filename);
			}
			catch (Exception exception)
			{
				ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayException("Unable to export to excel", exception);
			}
			this.LogExportType(AppObservability.ExportType.Excel);
		}

		/// <summary>
		/// Returns whatever the append dialog reports, with no logging and no recently used list
		/// update.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UserAppendProject()
		{
			return ObjectFactory.GetInstance<IAppendProjectDialog>().FindProjectName(this);
		}
	}
}

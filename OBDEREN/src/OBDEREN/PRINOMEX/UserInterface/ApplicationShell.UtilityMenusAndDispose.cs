/*
 * Handles the shell's Tools, Help, Utility, File and chip-password menu events, plus finalization
 * and disposal. Simple handlers forward to the `_controller` field, to an `IApplicationController`
 * fetched from `ObjectFactory` at click time, to Show* tool methods or to URL and help launchers.
 * The chip-password handlers work on page 0 of `_selectedChip`'s device pages. They first ask
 * `DravelioPassword` whether a chip is connected, then open a temporary auto-connection and,
 * inside it, a temporary mux connection before touching the device. The password item's text is
 * set when its drop-down opens, and that text later decides what a click on the item does.
 */
using System;
using System.IO;
using System.Windows.Forms;

using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX;
using PRINOMEX.Password;
using Linear.Common;
using Linear.Common.Updater;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface
{
	/// <summary>
	/// Summary description for ApplicationShell.
	/// </summary>
	public partial class ApplicationShell : AdjustableToolPanel, IApplicationShell, IListener<HierarchyChanged>,
		IListener<HierarchyNameChanged>, IListener<FocusedSubjectChanged>, ISystemObserver, IListener<LoadingNewProject>,
		IListener<LoadedNewProject>, IListener<FirstTimeChipSelect>, IListener<AnyStatusChanged>,
		IListener<SelectedRegisterChanged>, IListener<SystemOnlineChanged>, IListener<AnyChipLostEvent>,
		IMainAppControl
	{
		#region Event Handlers

		// ReSharper disable UnusedMember.Local
		private void obdeRen2974DemonstrationVideoToolStripMenuItem_Click(object sender, EventArgs e) {
			launchInternalUrl( "OBDEREN2974DemoHelpTopic" ); 
		}
		/// <summary>
		/// Sets the status text first, then opens a new modeless HelpBrowser on each call and
		/// navigates it to the internal topic named by url.
		/// </summary>
		private void launchInternalUrl(string url) {
			setStatusBarText(ShellStrings.StatusOpeningHelp);

			HelpBrowser hb = new HelpBrowser();
			hb.Show();
			hb.NavigateToInternalFile(string.Format(url));
		}
		private void launchExternalUrl(string url) {
			Utils.LaunchExternalUrl(url); 
		}
		private void supportRemoteCustomer()
		{
			// The temp file receives the downloaded archive. The install folder is the parent
			// directory of the app-data folder, and the installer script is expected there.
			string tempFileDownload = Path.GetTempFileName();
			string installFolder = Path.GetDirectoryName(SpecialDirectories.OBDERENAppDataFolder);
			string launchInstallerFilep = Path.Combine(installFolder,ShellStrings.Support_install_installerScriptFilenameBuiltTo);
			OnDemandFileDownload odfd = new OnDemandFileDownload( ShellStrings.Support_3537_RemoteInstallerFileMayBeDownloadedFrom , tempFileDownload, launchInstallerFilep);
			// When the installer script already exists locally, the prompt and download are
			// skipped and it is launched directly.
			bool bProceed = odfd.AlreadyHasFile;
			//// Ask user for permission to download.
			if (bProceed == false)
			{
				// Choosing Cancel returns before any download or launch.
				if( DialogResult.OK != MessageBox.Show( ShellStrings.Support_3537_ConnectToLinearInternet, string.Empty, MessageBoxButtons.OKCancel) ) return;
				try
				{
					// The wait cursor is cleared in the finally block, so an exception from the
					// download or unzip does not leave it showing.
					Application.UseWaitCursor = true;
					if( odfd.DownloadFileAsNecessary() )
					{
						// Extracts the archive into a subfolder of the install folder, and only
						// after a successful download.
						Utils.UnzipFileToFolder(tempFileDownload, Path.Combine(installFolder,ShellStrings.Support_3537_DownloadedScriptFilename ))
							;
					}
					else
					{
						MessageBox.Show( ShellStrings.Support_File_DownloadErrorMessage);	
					}
				}
				finally
				{
					Application.UseWaitCursor = false;
				}
			}
			Utils.Launch(launchInstallerFilep, string.Empty, false, true);
		}
		private void supportARemoteCustomerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			supportRemoteCustomer();
		}

		private void adjustableCompensationToolToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowAdjustableCompensationTool();
		}

		private void systemSnapshotToolStripMenuItem_Click(object sender, EventArgs e) {
			ShowSystemSnapsthoTool();
		}

		private void liveVSoureToolStripMenuItem_Click(object sender, EventArgs e) {
			ShowLiveVSource();
		}

		private void exportToRawNvmHexFileMenuItem_Click(object sender, EventArgs e) {
			_controller.UserExportProjectAsRawNvmHexFileArchive();
		}

		private void intranetGroupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			viewIntranetGroup();
		}

		private void viewIntranetGroup()
		{
			Utils.LaunchExternalUrl(ShellStrings.LinearIntranetGroupUrl);
		}

		private void intranetDocSearchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Utils.LaunchExternalUrl(ShellStrings.LinearIntranetSearchUrl);
		}

		private void utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Conversion handlers resolve the controller from ObjectFactory on each click instead
			// of using the `_controller` field.
			IApplicationController c = ObjectFactory.GetInstance<IApplicationController>( );
			c.Convert78ConfigsTo77s();
		}

		private void utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			IApplicationController c = ObjectFactory.GetInstance<IApplicationController>( );
			c.ConvertFenvanixConfigsToObderen3887s();
		}

		private void utilityConvertOBDEREN3886ToOBDEREN3886_1ToolStripMenuItem_Click( object sender, EventArgs e )
		{
			IApplicationController c = ObjectFactory.GetInstance<IApplicationController>();
			c.ConvertObderen3886ConfigsToObderen3886_1s();
		}

		private void utilityConvertOBDEREN3882PreToOBDEREN3882ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			IApplicationController c = ObjectFactory.GetInstance<IApplicationController>( );
			// Same conversion as the Selected handler further down, which passes false instead of
			// true.
			c.Convert82PreConfigsTo82s(true);
		}

		private void importTrainingModuleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			buildDynamicTrainingMenu();
		}

		private void exportExcelReportToolStripMenuItem_Click(object sender, EventArgs e) {
			_controller.UserExportProjectAsExcelReportFile();
		}

		private void appendProjectFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool bDidIt = false;
			// Exceptions from the controller are caught here and shown as a message box, so they
			// do not escape the click handler.
			try
			{ bDidIt = _controller.UserAppendProject(); }
			catch (Exception ex) { MessageBox.Show( ex.Message); }
		}

		private void fileLoadSettingsFromExcelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool bDidIt = false;
			// Same pattern as the append handler: errors are reported by message box only.
			try
			{ bDidIt = _controller.UserLoadSettingsFromExcel(); }
			catch (Exception ex) { MessageBox.Show( ex.Message); }
		}

		private void utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			IApplicationController c = ObjectFactory.GetInstance<IApplicationController>();
			c.Convert82PreConfigsTo82s(false);
		}

		private void compareToProjectFileToolStripMenuItem_Click(object sender, EventArgs e) {
			bool bDidIt = false;
			// Same pattern: a failed verification surfaces only as a message box with the
			// exception text.
			try 
			{ bDidIt = _controller.UserVerifyAgainstProjectFile(); }
			catch (Exception ex) {  MessageBox.Show( ex.Message); }
		}

		private void exportAllProgrammingFilesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_controller.UserExportProjectToAllProgrammingFilesArchive();
		}

		// ReSharper disable once UnusedMember.Local
		private void toolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			bool bEnableRST = true;
			// The resistor tool is disabled only when a chip is selected and ChipInfo.MfrIsADM127x
			// accepts its device type. With no chip selected it stays enabled.
			if (_selectedChip!=null && ChipInfo.MfrIsADM127x(_selectedChip.DeviceType))
			{
				bEnableRST = false;
			}
			resistorSelectionToolToolStripMenuItem.Enabled = bEnableRST;
			// The check mark is recomputed on every opening, so it follows the board bring-up
			// tool's current visibility.
			boardBringUpToolToolStripMenuItem.Checked = contentVisible(_boardBringUpTool);
		}

		// ReSharper disable once UnusedMember.Local
		private void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			// Custom entries are added through addCustomContents each time the Help menu opens.
			addCustomContents();
		}

		private void utilityConvertLTM4676ToLTM4676AToolStripMenuItem_Click(object sender, EventArgs e)
		{
			IApplicationController c = ObjectFactory.GetInstance<IApplicationController>();
			c.ConvertLtm4676ConfigsToLtm4676As(false);
		}
		private void dravelioToolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			string text;

			// This check passes false, while the password click handlers pass true for the same
			// page.
			if (DravelioPassword.IsConnectedToChip(_selectedChip.DevicePages[0], false))
			{
				// The auto-connection is opened before the mux connection and released after it,
				// because the using blocks are nested.
				using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
				{
					using (_selectedChip.UsingTemporaryMuxConnection)
					{
						// A locked device gets the unlock text and any other state gets the relock
						// text. The click handler later reads this text to choose its action.
						if (DravelioPassword.IsLocked(_selectedChip.DevicePages[0]))
						{
							text = ShellStrings.DravelioUnlockMenuText;
						}
						else
						{
							text = ShellStrings.DravelioRelockMenuText;
						}
					}
				}

				dravelioPasswordToolStripMenuItem.Enabled = true;
			}
			else
			{
				// With no connection the item is disabled, so its click handler cannot run until a
				// later opening finds a chip.
				text = ShellStrings.DravelioPasswordUnavailableMenuText;
				dravelioPasswordToolStripMenuItem.Enabled = false;
			}
			dravelioPasswordToolStripMenuItem.Text = text;
		}
		private void dravelioChangePasswordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (DravelioPassword.IsConnectedToChip(_selectedChip.DevicePages[0], true))
			{
				// When the check returns true the handler only shows the unavailable message and
				// returns. Otherwise it does nothing.
				MessageBox.Show(ShellStrings.ChangePasswordUnavailableMessage, ShellStrings.ChangePasswordUnavailableCaption);
				return;
			}
		}

		private void dravelioPasswordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (DravelioPassword.IsConnectedToChip(_selectedChip.DevicePages[0], true))
			{
				using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
				{
					using (_selectedChip.UsingTemporaryMuxConnection)
					{
						// The action follows the lock state read when the drop-down last opened.
						// Text starting with the unlock prefix checks the password, and any other
						// text relocks.
						if (dravelioPasswordToolStripMenuItem.Text.StartsWith(ShellStrings.DravelioUnlockPrefix))
						{
							DravelioPassword.CheckForPassword(_selectedChip.DevicePages[0]);
						}
						else
						{
							DravelioPassword.RelockPassword(_selectedChip.DevicePages[0]);
						}
					}
				}
			}
		}

		private void dravelioLockPasswordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (DravelioPassword.IsConnectedToChip(_selectedChip.DevicePages[0], true))
			{
				using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
				{
					using (_selectedChip.UsingTemporaryMuxConnection)
					{
						// Calls SetLockFuse with false, inside both temporary connections.
						DravelioPassword.SetLockFuse(_selectedChip.DevicePages[0], false);
					}
				}
			}
		}

		private void dravelioEditCmdMaskToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// When connected, the mask is shown with true inside both temporary connections.
			if (DravelioPassword.IsConnectedToChip(_selectedChip.DevicePages[0], false))
			{
				using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
				{
					using (_selectedChip.UsingTemporaryMuxConnection)
					{
						DravelioPassword.DisplayCmdMask(_selectedChip.DevicePages[0], true);
					}
				}
			}
			else
			{
				// When not connected, the mask is shown with false and no connection is opened.
				DravelioPassword.DisplayCmdMask(_selectedChip.DevicePages[0], false);
			}
		}
		private void dravelioEventLogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The event-log and MfrAhb items both show the same unavailable message and do nothing
			// else.
			MessageBox.Show(ShellStrings.DravelioFeatureUnavailableMessage, ShellStrings.DravelioFeatureUnavailableCaption);
		}

		private void dravelioMfrAhbToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show(ShellStrings.DravelioFeatureUnavailableMessage, ShellStrings.DravelioFeatureUnavailableCaption);
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// The finalizer calls unregister. It runs on the garbage collector's finalizer thread, not
		/// on the UI thread.
		/// </summary>
		~ApplicationShell()
		{
			unregister();
		}
		#endregion

		#region IApplicationShell Members

		/// <summary>
		/// CloseMe and HideMe let IApplicationShell callers reach CloseApp and HideApp.
		/// </summary>
		public void CloseMe()
		{
			CloseApp();
		}

		public void HideMe()
		{
			HideApp();
		}
		#endregion

		#region Dispose Combinations

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are disposed only on the explicit path, when disposing is
			// true. base.Dispose runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion
    }
}

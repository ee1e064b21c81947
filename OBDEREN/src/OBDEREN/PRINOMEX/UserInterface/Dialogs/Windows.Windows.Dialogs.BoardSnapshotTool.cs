/*
 * Keeps a list of snapshot zip archives from the Snapshots subfolder of the user's Personal
 * folder, and creates new archives from the running application. A save writes the loaded project
 * file, the live board values and the fault logs of the chosen chips into one archive, then
 * InitDisplay rescans the folder to rebuild the list. Double-clicking a row or clicking the
 * explore link opens the selected archives. The Delete key removes them after the user confirms.
 * Telemetry refreshes are not drawn at once: RefreshTelemetryStatusInfo sets a flag, and a 500 ms
 * timer acts on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using Timer = System.Windows.Forms.Timer;
using ICSharpCode.SharpZipLib.Zip;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
	public class BoardSnapshotTool : AdjustableToolPanel
	{
		/// <summary>
		/// The timer is only enabled in OnLoad. Each tick checks _pendingUpdate.
		/// </summary>
		Timer _updateTimer;

		private IContainer components;
		private ListView listView1;
		private ColumnHeader columnName;
		private ColumnHeader columnDateTime;
		private Panel panel1;
		private Splitter splitter1;
		private ColumnHeader columnProjFile;
		private LinkLabel linkSaveSnapshot;
		private TextBox txtSelectedSnapshotComments;
		private LinkLabel linkExploreSelectedSnapshot;
		private Label label1;

		public BoardSnapshotTool()
		{

			_updateTimer = new Timer();

			InitializeComponent();

			// This must run after InitializeComponent, because it reads listView1 and label1,
			// which are null until then.
			updateGUI();

			_updateTimer.Interval = 500;
			_updateTimer.Tick += _updateTimer_Tick;
		}

		protected string folderName
		{
			get
			{
				// The path is rebuilt on each call. The folder itself is only created by
				// createFile on the first save.
				return Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), "Snapshots" );
			}
		}

		IDevicePage _page;
		/// <summary>
		/// RefreshTelemetryStatusInfo sets this flag, and a timer tick clears it.
		/// </summary>
		bool _pendingUpdate;

		/// <summary>
		/// Make a refresh command pending. The next time the timer runs, we will actually redraw.
		/// This is used to help make this tab be responsive
		/// </summary>
		public void RefreshTelemetryStatusInfo()
		{
			_pendingUpdate = true;
		}

		public void InitDisplay()
		{
			// The list is cleared and rebuilt from disk, so files deleted or added since the last
			// call are reflected.
			listView1.Items.Clear();
			if( Directory.Exists(folderName) )
			{
				// Only .obderenSS files are listed. If the folder does not exist, the list stays
				// empty and the "No Snapshots Taken" label shows.
				string[] files = Directory.GetFiles( folderName, "*.obderenSS" );
				foreach( var file in files )
				{
					List<String> text = new List<string>();
					text.Add( Path.GetFileNameWithoutExtension( file ) );
					var creationTime = File.GetCreationTime( file );
					text.Add( creationTime.ToString() );
					text.Add( string.Empty );

					var lvi = new ListViewItem( text.ToArray() );
					listView1.Items.Add( lvi );
					// The tag keeps the full path and the creation time, which SelectNewest and
					// the open and delete actions read back.
					lvi.Tag = new SnapshotItem( creationTime, file );
				}
				listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			}

			updateGUI();
		}

		public event Linear.Common.VoidHandler OnChange;
		public event Linear.Common.VoidHandler OnDone;

		private void _updateTimer_Tick( object sender, EventArgs e )
		{
			// If the application is not fully online, the flag stays set and the check repeats on
			// the next tick.
			if (_pendingUpdate && ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline)
			{
				_pendingUpdate = false;
				DoRefreshTelemetryStatusDisplay();
			}
		}

		private void DoRefreshTelemetryStatusDisplay()
		{

		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad( e );

			InitDisplay();
			_updateTimer.Enabled = true;
		}

		void setTabText()
		{
			var tabTextRaw = "Snapshots";
			TabText = Text = tabTextRaw;
		}

		void updateGUI()
		{
			// The "No Snapshots Taken" label covers the list only when it has no rows. The explore
			// link needs at least one selected row.
			bool filesInDir = listView1.Items.Count > 0;
			label1.Visible = !filesInDir;
			txtSelectedSnapshotComments.Visible = false;
			linkExploreSelectedSnapshot.Enabled = listView1.SelectedIndices.Count > 0;
		}

		void SaveSnapshot()
		{
			DateTime now = DateTime.Now;
			// The archive name is the local time, without the path separators of a date format.
			string ssFileName = Path.Combine( folderName, string.Format("{0:yyyy-MM-dd HH.mm.ss}.obderenSS", now ) );
			using( var zipStream = new ZipOutputStream( createFile( ssFileName ) ) )
			{
				// Uses SharpZipLib compression level 6 on its 0 to 9 scale.
				zipStream.SetLevel( 6 );
				var projectController = ObjectFactory.GetInstance<IApplicationController>();
				var projectRepo = ObjectFactory.GetInstance<IProjectRepository>();
				var hierarchyMenu = ObjectFactory.GetInstance<IProjectHierarchy>();
				string projectStoragePath = "Project";
				// Add Project itself
				if (projectController.LoadedProjectFileName != null && File.Exists(projectController.LoadedProjectFileName))
				{
					using (StreamReader sr = new StreamReader(projectController.LoadedProjectFileName))
					{
						Utils.PutZipFileEntry( zipStream, Path.Combine( projectStoragePath, "Project.obderen" ), sr.BaseStream );
					}
				}

				// Add living board memory
				using( MemoryStream ms = new MemoryStream() )
				{
					IProjectConfigState ipcs = ObjectFactory.GetInstance<IProjectConfigState>();
					global::PRINOMEX.Persistence.PersistedProject pp = new global::PRINOMEX.Persistence.PersistedProject("id", hierarchyMenu, ipcs );

					projectRepo.SaveProjectToStream( pp, ms, false );

					// After saving, the stream is positioned at its end. Without rewinding to 0,
					// the entry would be copied from the end and get no project data.
					ms.Seek( 0, SeekOrigin.Begin );
					Utils.PutZipFileEntry( zipStream, Path.Combine( projectStoragePath, "LiveBoardValues.obderen" ), ms );
				}


				// Add fault logs
				using( ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLockWithComms )
				{
					using( hierarchyMenu.FirstChip.UsingTemporaryConnection )
					{
						var faultDir = "FaultLogs";
						foreach( IChip chip in hierarchyMenu.AllUserVisibleChips )
						{
							// Some chip types are read even when FaultLogPresent is false.
							if (chip.FaultLogPresent || chip.GetChipInfo.Is880x || chip.GetChipInfo.MfrType == eMfrType.Obderen4286 || chip.GetChipInfo.MfrType == eMfrType.Obderen4287)
							{
								using( MemoryStream ms = new MemoryStream() )
								{
									using( StreamWriter sw = new StreamWriter( ms ) )
									{
										using( chip.UsingTemporaryMuxConnection )
										{
											if (chip.GetChipInfo.Is297x)
											{
												// On 297x chips, a restore command on page 0 runs
												// before the log is read.
												chip.DevicePages[ 0 ].MFR_FAULT_LOG_RESTORE_OBDEREN2978();
											}
											sw.Write( chip.ReadFaultLog( null ).ToRtfString() );
											// The writer buffers its text. Flushing pushes it into
											// ms before the rewind, otherwise the entry could be
											// empty or cut short.
											sw.Flush( );
											ms.Flush( );
											ms.Seek( 0, SeekOrigin.Begin );
											Utils.PutZipFileEntry( zipStream, Path.Combine( faultDir, string.Format( "{0}.rtf", chip.Name ) ), ms );
										}
									}
								}
							}
						}
					}
				}

				// Finish writes the zip central directory. Without it, the archive cannot be read.
				zipStream.Finish();
				zipStream.Close();
			}
		}

		private Stream createFile( string zipFile )
		{
			string directory = Path.GetDirectoryName( zipFile );
			if( !Directory.Exists( directory ) )
			{
				// The Snapshots folder is created on demand the first time a snapshot is saved.
				Directory.CreateDirectory( Path.GetDirectoryName( zipFile ) );
			}
			return File.Create( zipFile );
		}

		private void ViewSelectedSnapshots()
		{
			foreach( ListViewItem lvi in listView1.SelectedItems )
			{
				SnapshotItem si = lvi.Tag as SnapshotItem;

				Utils.Launch( si.SpanshotFile, "", false, true );
			}
		}

		void DeleteSelectedSnapshots()
		{
			int count = listView1.SelectedItems.Count;
			if( count > 0 )
			{
				UserMessage msg = UserMessage.CreateInfo( "Deleting Snapshots", string.Format( "Are you sure you want to Delete all {0} selected Snapshot Files?", count ) );

				// Only a Yes answer deletes. No or Cancel leaves every file in place.
				if (DialogResult.Yes == ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserYesNoCancel(msg))
				{
					foreach (ListViewItem lvi in listView1.SelectedItems)
					{
						SnapshotItem si = lvi.Tag as SnapshotItem;
						try
						{
							File.Delete(si.SpanshotFile);
						}
						catch (Exception ex)
						{
							// A failed delete shows its error and the loop goes on to the
							// remaining selected files.
							ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Failed to Delete file", ex.Message));
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike the link click, this path also selects the new archive after the list is rebuilt.
		/// </summary>
		public void TakeSnapshot()
		{
			SaveSnapshot();
			InitDisplay();
			SelectNewest();
		}

		void SelectNewest()
		{

			ListViewItem currOldest = null;
			foreach( ListViewItem lvi in listView1.Items )
			{
				SnapshotItem si = lvi.Tag as SnapshotItem;

				// Keeps the row with the latest creation time. When two rows tie, the first one
				// listed stays.
				if( currOldest == null || si.SnapshotCreationTime > ( currOldest.Tag as SnapshotItem ).SnapshotCreationTime )
				{
					currOldest = lvi;
				}
			}

			if (currOldest != null)
			{
				// Other selections are cleared so that only the newest row is selected.
				listView1.SelectedItems.Clear();
				currOldest.Selected = true;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager( typeof( BoardSnapshotTool ) );
			this.listView1 = new ListView();
			this.panel1 = new Panel();
			this.splitter1 = new Splitter();
			this.columnName = new ColumnHeader();
			this.columnDateTime = new ColumnHeader();
			this.columnProjFile = new ColumnHeader();
			this.txtSelectedSnapshotComments = new TextBox();
			this.linkSaveSnapshot = new LinkLabel();
			this.linkExploreSelectedSnapshot = new LinkLabel();
			this.label1 = new Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//
			// listView1
			//
			this.listView1.Columns.AddRange( new ColumnHeader[] { this.columnName, this.columnDateTime } );
			this.listView1.Dock = DockStyle.Fill;
			this.listView1.Location = new Point( 140, 0 );
			this.listView1.Name = "listView1";
			this.listView1.Size = new Size( 344, 300 );
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = View.Details;
			this.listView1.HideSelection = false;
			this.listView1.SelectedIndexChanged += new EventHandler( this.listView1_SelectedIndexChanged );
			this.listView1.DoubleClick += new EventHandler( this.listView1_DoubleClick );
			this.listView1.KeyUp += new KeyEventHandler( this.listView1_KeyUp );
			//
			// panel1
			//
			this.panel1.Controls.Add( this.linkExploreSelectedSnapshot );
			this.panel1.Controls.Add( this.linkSaveSnapshot );
			this.panel1.Dock = DockStyle.Left;
			this.panel1.Location = new Point( 0, 0 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size( 130, 368 );
			this.panel1.TabIndex = 1;
			//
			// splitter1
			//
			this.splitter1.Location = new Point( 130, 0 );
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new Size( 10, 368 );
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			//
			// columnName
			//
			this.columnName.Text = "Name";
			//
			// columnDateTime
			//
			this.columnDateTime.Text = "Date";
			//
			// columnProjFile
			//
			this.columnProjFile.Text = "Project File";
			//
			// txtSelectedSnapshotComments
			//
			this.txtSelectedSnapshotComments.Dock = DockStyle.Bottom;
			this.txtSelectedSnapshotComments.Location = new Point( 140, 300 );
			this.txtSelectedSnapshotComments.Multiline = true;
			this.txtSelectedSnapshotComments.Name = "txtSelectedSnapshotComments";
			this.txtSelectedSnapshotComments.Size = new Size( 344, 68 );
			this.txtSelectedSnapshotComments.TabIndex = 3;
			this.txtSelectedSnapshotComments.Text = "Comments";
			this.txtSelectedSnapshotComments.Visible = false;
			//
			// linkSaveSnapshot
			//
			this.linkSaveSnapshot.AutoSize = true;
			this.linkSaveSnapshot.Location = new Point( 7, 9 );
			this.linkSaveSnapshot.Name = "linkSaveSnapshot";
			this.linkSaveSnapshot.Size = new Size( 117, 13 );
			this.linkSaveSnapshot.TabIndex = 4;
			this.linkSaveSnapshot.TabStop = true;
			this.linkSaveSnapshot.Text = "Take Snapshot Now";
			this.linkSaveSnapshot.Click += new EventHandler( this.linkSaveSnapshot_Click );
			//
			// linkExploreSelectedSnapshot
			//
			this.linkExploreSelectedSnapshot.AutoSize = true;
			this.linkExploreSelectedSnapshot.Enabled = false;
			this.linkExploreSelectedSnapshot.Location = new Point( 7, 34 );
			this.linkExploreSelectedSnapshot.Name = "linkExploreSelectedSnapshot";
			this.linkExploreSelectedSnapshot.Size = new Size( 90, 13 );
			this.linkExploreSelectedSnapshot.TabIndex = 5;
			this.linkExploreSelectedSnapshot.TabStop = true;
			this.linkExploreSelectedSnapshot.Text = "Explore Selected";
			this.linkExploreSelectedSnapshot.Click += new EventHandler( this.linkExploreSelectedSnapshot_Click );
			//
			// label1
			//
			this.label1.Dock = DockStyle.Fill;
			this.label1.Font = new Font( "Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label1.Location = new Point( 140, 0 );
			this.label1.Name = "label1";
			this.label1.Size = new Size( 344, 300 );
			this.label1.TabIndex = 4;
			this.label1.Text = "No Snapshots Taken";
			//
			// BoardSnapshotTool
			//
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.ClientSize = new Size( 484, 368 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.listView1 );
			this.Controls.Add( this.txtSelectedSnapshotComments );
			this.Controls.Add( this.splitter1 );
			this.Controls.Add( this.panel1 );
			this.Icon = ( (Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "BoardSnapshotTool";
			this.Text = "Snapshots";
			this.panel1.ResumeLayout( false );
			this.panel1.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private void listView1_KeyUp( object sender, KeyEventArgs e )
		{
			if( e.KeyCode == Keys.Delete )
			{
				DeleteSelectedSnapshots();
				// The list is rebuilt even if the user declined, which is harmless because the
				// files are unchanged.
				InitDisplay();
			}
		}

		private void listView1_DoubleClick( object sender, EventArgs e )
		{
			ViewSelectedSnapshots();
		}

		private void linkExploreSelectedSnapshot_Click( object sender, EventArgs e )
		{
			ViewSelectedSnapshots();
		}

		private void listView1_SelectedIndexChanged( object sender, EventArgs e )
		{
			updateGUI();
		}

		private void linkSaveSnapshot_Click( object sender, EventArgs e )
		{
			SaveSnapshot();
			InitDisplay();
		}

		/// <summary>
		/// Holds one archive's path and creation time, both fixed at construction, in a list row's
		/// Tag.
		/// </summary>
		public class SnapshotItem
		{
			DateTime _snapshotCreationTime;
			string _spanshotFile;
			public SnapshotItem(DateTime snapshotCreationTime, string spanshotFile)
			{
				_snapshotCreationTime = snapshotCreationTime;
				_spanshotFile = spanshotFile;
			}

			public string SpanshotFile
			{
				get { return _spanshotFile; }
			}

			public DateTime SnapshotCreationTime
			{
				get { return _snapshotCreationTime; }
			}
		}
	}
}

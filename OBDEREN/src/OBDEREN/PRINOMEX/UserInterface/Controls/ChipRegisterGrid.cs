/*
 * A docked tool panel that shows one chip's registers in an inner property grid, with a header
 * label above it. DisplayChipRegisters stores the chip, resets the tab text, passes the chip to
 * the grid and then rewrites the label. When the panel is shown or activated while no chip is
 * loaded, it asks the application controller for the focused subject and loads that subject's
 * chip. The refresh and rebuild calls go straight to the inner grid, and selection changes in the
 * grid are raised again as SelectedPropsChanged.
 */
using System;
using System.Windows.Forms;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common;

using OBDEREN.PRINOMEX.UserInterface.Suites;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.Commands;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Tool panel that shows the registers of a single device chip.
	/// </summary>
	public class ChipRegisterGrid : AdjustableToolPanel, IDeviceChipRegisterView, IRegisterView, IListener<FirstTimeChipSelect>
	{
		#region Private Member Variables
		/// <summary>
		/// The chip on display. It stays null until DisplayChipRegisters runs, and
		/// syncChipToSelection acts only while it is null.
		/// </summary>
		IChip _chip;
		private System.ComponentModel.IContainer components;
		private CltLowLevelChipPropertyGrid cltLowLevelChipPropertyGrid1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblSelectedItem;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		#endregion
		#region Private Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ChipRegisterGrid"/> class.
		/// </summary>
		public ChipRegisterGrid()
		{
			InitializeComponent();
			// This must follow InitializeComponent, because the grid is created there.
			this.cltLowLevelChipPropertyGrid1.SelectedPropsChanged += new EventHandler(cltLowLevelChipPropertyGrid1_SelectedPropsChanged);
		}
		#endregion
		#region Public Properties
		/// <summary>
		/// Gets the grid.
		/// </summary>
		/// <value>The grid.</value>
		public CltLowLevelPropertyGrid Grid
		{
			get { return this.cltLowLevelChipPropertyGrid1; }
		}
		#endregion
		#region Public Methods
		public void Start(string headerText)
		{
			// Text keeps this header, but DisplayChipRegisters and RebuildRegisterDisplay later
			// overwrite TabText with the PmBus resource.
			TabText = this.Text = headerText;
		}
		public void DisplayChipRegisters(IChip chip)
		{
			// The chip is stored before updateHeaderInfo runs, so the label shows the new chip's
			// name. A null chip gives the NoChip text.
			this._chip=chip;
			setTabText();
			cltLowLevelChipPropertyGrid1.DisplayChipRegisters(chip);
			updateHeaderInfo();
		}
		public void RefreshRegisterDisplay()
		{
			this.cltLowLevelChipPropertyGrid1.RefreshRegisterDisplay();;
		}
		public void RefreshTelemetryStatusDisplay()
		{
			this.cltLowLevelChipPropertyGrid1.RefreshTelemetryStatusDisplay();
		}
		public void RebuildRegisterDisplay()
		{
            // The grid is rebuilt, but _chip and the header label stay as they were.
            setTabText();
            this.cltLowLevelChipPropertyGrid1.RebuildRegisterDisplay();
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Raised with this panel as the sender whenever the inner grid's selected properties
        /// change.
        /// </summary>
        public event EventHandler SelectedPropsChanged;
		#endregion
		#region Private Methods
		#endregion
        #region IListener<FirstTimeChipSelect> Members
        public void HandleEvent(FirstTimeChipSelect subject)
        {
        }

        #endregion

        #region Form overrides
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Both OnShown and OnActivated sync, but only the first call made while no chip is
            // loaded changes anything.
            syncChipToSelection();
        }
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            syncChipToSelection();
        }
        #endregion
        #region Events Handlers
        private void cltLowLevelChipPropertyGrid1_SelectedPropsChanged(object sender, EventArgs e)
        {
            // With no subscribers the delegate is null, so it is checked first. A fresh EventArgs
            // replaces the grid's own arguments.
            if (null != this.SelectedPropsChanged)
                this.SelectedPropsChanged(this, new EventArgs());
        }
        #endregion

        #region General Commands
        private void syncChipToSelection()
        {
            //only attempt to reload if null
            if (null == _chip)
            {
                // The controller is looked up through ObjectFactory on every call, not cached.
                IScreenSubject screenSubject = Linear.Common.ObjectFactory.GetInstance<IApplicationController>().FocusedSubject;
                if (screenSubject != null)
                {
                    // Subjects of both kinds reach their chip through DevicePage.Chip.
                    if (screenSubject.IsDeviceChip || screenSubject.IsDevicePage)
                    {
                        this.DisplayChipRegisters(screenSubject.DevicePage.Chip);
                    }
                }
            }
        }
        #endregion
        #region Private Functions
        void updateHeaderInfo()
        {
            bool chipLoaded = _chip != null;
            // For a chip named U1, the ChipRegisters format string is filled with U1.
            lblSelectedItem.Text = chipLoaded ? string.Format(LioResources.ChipRegisters, _chip.Name) : LioResources.NoChip;
        }
        private void setTabText()
        {
            TabText = LioResources.PmBus;
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    // The container owns the inner property grid, which was built with
                    // this.components, so the grid is disposed here.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChipRegisterGrid));
            this.cltLowLevelChipPropertyGrid1 = new OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelChipPropertyGrid(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSelectedItem = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cltLowLevelChipPropertyGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cltLowLevelChipPropertyGrid1
            // 
            this.cltLowLevelChipPropertyGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cltLowLevelChipPropertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cltLowLevelChipPropertyGrid1.DrawingManager = VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers.CustomDrawManager;
            this.cltLowLevelChipPropertyGrid1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cltLowLevelChipPropertyGrid1.Location = new System.Drawing.Point(4, 23);
            this.cltLowLevelChipPropertyGrid1.Name = "cltLowLevelChipPropertyGrid1";
            this.cltLowLevelChipPropertyGrid1.NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.TabKey;
            this.cltLowLevelChipPropertyGrid1.ReturnKeyTabsToNext = false;
            this.cltLowLevelChipPropertyGrid1.SelectedNotFocusedBackColor = System.Drawing.SystemColors.Control;
            this.cltLowLevelChipPropertyGrid1.ShowTabs = false;
            this.cltLowLevelChipPropertyGrid1.Size = new System.Drawing.Size(559, 501);
            this.cltLowLevelChipPropertyGrid1.TabIndex = 0;
            this.cltLowLevelChipPropertyGrid1.TabKeyNavigationMode = VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeyInChildProperties | VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeySkipReadonlyProperties;
            this.cltLowLevelChipPropertyGrid1.Text = "cltLowLevelChipPropertyGrid1";
            this.cltLowLevelChipPropertyGrid1.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnValuesAndLabels;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.lblSelectedItem);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(559, 19);
            this.panel1.TabIndex = 3;
            // 
            // lblSelectedItem
            // 
            this.lblSelectedItem.BackColor = System.Drawing.SystemColors.Control;
            this.lblSelectedItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSelectedItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedItem.Location = new System.Drawing.Point(0, 0);
            this.lblSelectedItem.Name = "lblSelectedItem";
            this.lblSelectedItem.Size = new System.Drawing.Size(559, 19);
            this.lblSelectedItem.TabIndex = 1;
            this.lblSelectedItem.Text = "<<lbl>>";
            this.lblSelectedItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(559, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(0, 19);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // ChipRegisterGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(567, 528);
            this.Controls.Add(this.cltLowLevelChipPropertyGrid1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChipRegisterGrid";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.TabText = LioResources.PmBus;
            this.Text = LioResources.PmBus;
            this.TitleText = LioResources.PmBus;
            ((System.ComponentModel.ISupportInitialize)(this.cltLowLevelChipPropertyGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        public void ClearDisplay()
        {
            // _chip is not reset, so a later show or activation does not reload a chip after this
            // clear.
            this.Grid.Clear();
            this.Grid.SelectedObject = null;
        }
    }
}

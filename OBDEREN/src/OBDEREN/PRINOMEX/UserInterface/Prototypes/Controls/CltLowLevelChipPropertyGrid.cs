using System;
using System.ComponentModel;
using System.Drawing;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Suites;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    /// <summary>
    /// The chip view of the register grid: the chip-wide (global) commands of a chip, read from the
    /// property bag of its first page. Page-scoped and status registers are left to the page and
    /// telemetry grids.
    /// </summary>
    public class CltLowLevelChipPropertyGrid : CltLowLevelPropertyGrid, IDeviceChipRegisterView
    {
        private IChip _chip;
        private IDevicePage _devicePage;
        private IContainer components;

        public CltLowLevelChipPropertyGrid() : base()
        {
            InitializeComponent();
        }

        public CltLowLevelChipPropertyGrid(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        public override IDevicePage devicePage
        {
            get { return _devicePage; }
        }

        public IChip Chip
        {
            get { return _chip; }
        }

        protected override bool returnTabsToNext
        {
            get { return false; }
        }

        /// <summary>
        /// Status is not shown on this grid, so there is nothing to refresh.
        /// </summary>
        public override void RefreshTelemetryStatusDisplay()
        {
        }

        public void ClearDisplay()
        {
            Grid.Clear();
            Grid.SelectedObject = null;
        }

        /// <summary>
        /// Shows the chip's global registers. Chip-model parts other than the LT718x family fill the
        /// grid themselves, as in the page grid; all others bind the first page's property bag.
        /// </summary>
        public void DisplayChipRegisters(IChip chip)
        {
            IDevicePage[] pages = chip == null ? null : chip.GetAllPages();
            if (pages == null || pages.Length == 0)
            {
                _chip = chip;
                _devicePage = null;
                ClearDisplay();
                return;
            }

            _projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();

            bool blockRebuild = chip.GetChipInfo.UsesChipModel && !chip.GetChipInfo.IsLT718x;

            if (_chip != chip || _devicePage != pages[0])
            {
                _chip = chip;
                _devicePage = pages[0];
                mSetupGrid();
            }

            if (blockRebuild)
            {
                preRebuild();
                _chip.PopulatePropGrid(this, _selectedTabName, selectedFilter, false);
                postRebuild(true);
            }
            else
            {
                setSelectedObject(ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(_devicePage.PageRef));
                RefreshProperties();
            }

            DecorateAll();
            this.Update();
            this.Refresh();
        }

        /// <summary>
        /// Only chip-wide commands that are not status registers, narrowed by the text filter.
        /// </summary>
        public override bool ShouldDisplayThisProperty(FieldValuePair fvp)
        {
            bool ret = !fvp.IsStatus && fvp.PmbusCommand.Global;

            if (ret)
            {
                ret = !fvp.IsFilteredOut(selectedFilter);
            }

            return ret;
        }

        protected override void mCustomSetup()
        {
            this.CommentsVisibility = true;
            this.CommentsHeight = 80;
            this.CommentsBackColor = Color.LightYellow;
            this.CommentsForeColor = Color.Black;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

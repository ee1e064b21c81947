using System;
using System.ComponentModel;
using System.Text;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.Suites;
using Linear.Common;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    /// <summary>
    /// The register grid of the all-pages view: either one page's bag or a MetaPropertyBag that
    /// puts the same register of every selected page on one row.
    /// </summary>
    public class CltLowLevelAllPagesPropertyGrid : CltLowLevelPropertyGrid, IAllPagesRegisterView
    {
        private IDevicePage _devicePage;
        private IContainer components;

        public CltLowLevelAllPagesPropertyGrid() : base()
        {
            InitializeComponent();
        }

        public CltLowLevelAllPagesPropertyGrid(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        public override IDevicePage devicePage
        {
            get { return _devicePage; }
        }

        /// <summary>
        /// The page of the selected register, or the page shown when no register is selected.
        /// </summary>
        public ILeaf SelectedLeaf
        {
            get
            {
                FieldValuePair fvp = GetSelectedRegister();
                if (fvp != null && fvp.WorkingModes != null && fvp.WorkingModes.PageRef != null)
                {
                    return ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPhysicalPageRegistry>().GetPage(fvp.WorkingModes.PageRef);
                }
                return _devicePage;
            }
        }

        public void ClearDisplay()
        {
            Grid.Clear();
            Grid.SelectedObject = null;
        }

        public void DisplayPageRegisters(IDevicePage page)
        {
            _projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();

            if (_devicePage != page)
            {
                _devicePage = page;
                mSetupGrid();
            }

            setSelectedObject(ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(page.PageRef));
            RefreshProperties();

            DecorateAll();
            this.Update();
            this.Refresh();
        }

        /// <summary>
        /// Brings the register selected in the grid back into view for the newly focused subject.
        /// A subject without pages leaves the grid as it is.
        /// </summary>
        public void SelectSubject(IScreenSubject subject)
        {
            if (subject == null || !subject.HasAnyDevicePages)
            {
                return;
            }

            FieldValuePair fvp = GetSelectedRegister();
            if (fvp != null)
            {
                SelectRegister(fvp);
            }
        }

        /// <summary>
        /// One line naming the selected register followed by its value on every page shown in the
        /// row, as "page: value". Empty when nothing is selected.
        /// </summary>
        public string GetRegisterSummaryForAllPages()
        {
            Property prop = this.SelectedPropertyEnumerator == null ? null : this.SelectedPropertyEnumerator.Property;
            if (prop == null || prop.Value == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(prop.DisplayName);

            foreach (object ti in prop.Value.TargetInstances)
            {
                FieldValuePair fvp = null;
                if (ti is MetaPropertyBag)
                {
                    fvp = (ti as MetaPropertyBag).GetFieldValue(prop);
                }
                else if (ti is PagePropertyBag)
                {
                    fvp = mGetPropFieldValuePair(prop);
                }

                if (fvp != null && fvp.CurrentValue != null)
                {
                    string pageName = fvp.WorkingModes == null ? string.Empty : fvp.WorkingModes.PageName;
                    sb.AppendFormat("\t{0}: {1}", pageName, fvp.ConvertDataValueWithUnits(fvp.CurrentValue));
                }
            }

            return sb.ToString();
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

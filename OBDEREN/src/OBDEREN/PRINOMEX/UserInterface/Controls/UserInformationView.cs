/*
 * Shows a property grid for the chip or device page that currently has focus, and lets the user
 * edit that item's customer-facing text fields. The panel registers with the event publisher when
 * it is constructed and refreshes when a FocusedSubjectChanged event arrives, when it is shown, or
 * when it becomes visible. updateGui reads the focused subject from the application controller and
 * wraps the chip or page in a small mediary object that it hands to the grid. Each mediary
 * property gets and sets the matching member of the wrapped object, so a value set through the
 * grid is written to the chip or page. Listener registration is removed in Dispose and again in
 * the finalizer.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using Linear.Common;
using VisualHint.SmartPropertyGrid;

#endregion

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Shows the selected chip data information in a property grid.
    /// </summary>
    public class UserInformationView : AdjustableToolPanel, IListener<FocusedSubjectChanged>
    {
        #region Constructors and Destructors

        public UserInformationView()
        {
            InitializeComponent();
            // Subscribes to focus changes; Dispose and the finalizer both call RemoveListener to
            // undo this.
            ObjectFactory.GetInstance<IEventPublisher>().AddListener(this);
        }

        ~UserInformationView()
        {
            ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
        }

        #endregion

        #region Implemented Interfaces

        #region IListener<FocusedSubjectChanged>

        /// <summary>
        /// The event argument is not used: updateGui reads the focused subject from the application
        /// controller itself.
        /// </summary>
        public void HandleEvent(FocusedSubjectChanged subject)
        {
            updateGui();
        }

        #endregion

        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            // Runs only on explicit disposal; the finalizer repeats the removal if Dispose was
            // never called.
            if (disposing)
                ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            updateGui();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                updateGui();
        }

        private void updateGui()
        {
            // Focus changes that arrive before the handle exists or while the panel is hidden are
            // dropped here; OnShown and OnVisibleChanged call this again, so the grid catches up when the panel
            // appears.
            if (!IsHandleCreated)
                return;
            if (!Visible)
                return;
            var screenSubject = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject;
            // If nothing is focused, or the subject is neither a chip nor a page, the grid keeps
            // its previous SelectedObject instead of being cleared.
            if ((screenSubject != null) && (screenSubject.IsDeviceChip || screenSubject.IsDevicePage))
            {
                // The chip test comes first, so a subject that reports both IsDeviceChip and
                // IsDevicePage gets the chip view; the chip is reached through DevicePage.Chip.
                if (screenSubject.IsDeviceChip)
                    genericPropertyViewer1.SelectedObject = new ChipUserInfoMediary(screenSubject.DevicePage.Chip);
                else if (screenSubject.IsDevicePage)
                    genericPropertyViewer1.SelectedObject = new PageUserInfoMediary(screenSubject.DevicePage);
            }
        }

        #endregion


        #region User Property Viewer

        /// <summary>
        /// Mediates with chip descriptor object for the sake of using a property grid.
        /// </summary>
        public class ChipUserInfoMediary
        {
            #region Constructors and Destructors

            /// <summary>
            /// The chip is stored without a null check, so every getter and setter dereferences it
            /// directly.
            /// </summary>
            public ChipUserInfoMediary(IChip chip)
            {
                _chip = chip;
            }

            #endregion

            #region Properties

            /// <summary>
            /// The SortedProperty values order the rows: Customer P/N (1), this designator (2),
            /// then Comments (3).
            /// </summary>
            [DisplayName("Customer Reference Designator")]
            [Description("The customer schematic reference designator associated with this chip (i.e. U401)")]
            [Category("Chip Information")]
            [SortedProperty(2)]
            public string CustomerReferenceDesignator
            {
                get
                {
                    return _chip.CustomerReferenceDesignator;
                }

                set
                {
                    _chip.CustomerReferenceDesignator = value;
                }
            }

            [Description("The customer part number associated with this chip")]
            [SortedProperty(1)]
            [Category("Chip Information")]
            [DisplayName("Customer P/N")]
            public string CustomerPartNumber
            {
                get
                {
                    return _chip.CustomerPartNumber;
                }

                set
                {
                    _chip.CustomerPartNumber = value;
                }
            }

            /// <summary>
            /// Edited in a multiline box that is five times the normal row height.
            /// </summary>
            [Description("Enter any comments you would like associated with this chip.")]
            [DisplayName("Comments")]
            [PropertyLook(typeof(PropertyMultilineEditLook))]
            [SortedProperty(3)]
            [Category("Chip Information")]
            [PropertyFeel("multilineedit")]
            [PropertyHeightMultiplier(5)]
            public string CustomerComments
            {
                get
                {
                    return _chip.CustomerComment;
                }

                set
                {
                    _chip.CustomerComment = value;
                }
            }

            #endregion

            #region Fields

            private IChip _chip;

            #endregion
        }

        /// <summary>
        /// Page counterpart of ChipUserInfoMediary; it exposes only the comments, read from and
        /// written to the wrapped page, and carries no grid attributes.
        /// </summary>
        public class PageUserInfoMediary
        {
            #region Constructors and Destructors

            public PageUserInfoMediary(IDevicePage page)
            {
                _page = page;
            }

            #endregion

            #region Properties

            public string CustomerComments
            {
                get
                {
                    return _page.CustomerComments;
                }

                set
                {
                    _page.CustomerComments = value;
                }
            }

            #endregion

            #region Fields

            private IDevicePage _page;

            #endregion
        }

        #endregion

        #region Fields

        private IContainer components;

        /// <summary>
        /// Receives a fresh mediary from updateGui on each refresh; it is built in
        /// InitializeComponent and fills the whole panel.
        /// </summary>
        private GenericPropertyViewer genericPropertyViewer1;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(OBDEREN.PRINOMEX.UserInterface.Controls.UserInformationView));
            this.genericPropertyViewer1 = new OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.GenericPropertyViewer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.genericPropertyViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // genericPropertyViewer1
            // 
            this.genericPropertyViewer1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.genericPropertyViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.genericPropertyViewer1.Location = new System.Drawing.Point(0, 0);
            this.genericPropertyViewer1.Name = "genericPropertyViewer1";
            this.genericPropertyViewer1.Size = new System.Drawing.Size(284, 262);
            this.genericPropertyViewer1.TabIndex = 0;
            this.genericPropertyViewer1.Text = "genericPropertyViewer1";
            // 
            // UserInformationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.genericPropertyViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserInformationView";
            this.TabText = "Chip Information";
            this.Text = "Chip Information";
            this.TitleText = "Chip Information";
            ((System.ComponentModel.ISupportInitialize)(this.genericPropertyViewer1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

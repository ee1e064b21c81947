/*
 * Wraps one WinForms control so an owning UserControl can relay its size and validation events and
 * keep a stored location, size, minimum size and grid row and column for it. A Validating handler
 * can reject input with a reason through CancelWithReasonEventArgs. When an error provider is
 * included, that reason is shown on it and cleared once validation passes. The owner calls
 * PreSuspendLayout, ControlInitializeComponent and PreResumeLayout in that order, because the
 * first call creates the error provider the other two use.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Linear.common.mh.LabInterfaces.Controls
{
    public class ControlManager
    {
        #region private variables
        /// <summary>
        /// May be null: the handlers are then never subscribed, the methods that use it skip their
        /// work, and RequiredWidth and RequiredHeight return 0.
        /// </summary>
        private readonly Control control;
        /// <summary>
        /// Stays null unless includeErrorProvider is set and PreSuspendLayout has run; the
        /// validation handlers skip it while it is null.
        /// </summary>
        private ErrorProvider errorProvider;
        /// <summary>
        /// Taken from the control at construction or set later through Location; ResizeControl
        /// copies it back onto the control.
        /// </summary>
        private Point location;
        private Size size;
        private Size minimumSize;
        private int assignedRow = 0;
        private int assignedColumn = 0;
        /// <summary>
        /// Set only by the second constructor, and only when the control is non-null; otherwise it
        /// stays false.
        /// </summary>
        private readonly bool includeErrorProvider = false;
        #endregion

        #region events
        public event EventHandler SizeChanged;

        public event CancelWithReasonEventHandler Validating;

        public event EventHandler Validated;

        public event EventHandler InitializeComponent;

        #endregion
        #region constructors
        public ControlManager(Control control)
        {
            this.control = control;
            if (control != null)
            {
                this.location = new Point(control.Location.X, control.Location.Y);
                this.size = new Size(control.Size.Width, control.Size.Height);
                this.control.SizeChanged += new EventHandler(this.LocalSizeChanged);
                this.control.Validating += new CancelEventHandler(this.LocalValidating);
                this.control.Validated += new EventHandler(this.LocalValidated);
            }
        }

        public ControlManager(Control control, bool includeErrorProvider)
        {
            this.control = control;
            if (control != null)
            {
                this.location = new Point(control.Location.X, control.Location.Y);
                this.size = new Size(control.Size.Width, control.Size.Height);
                this.control.SizeChanged += new EventHandler(this.LocalSizeChanged);
                this.control.Validating += new CancelEventHandler(this.LocalValidating);
                this.control.Validated += new EventHandler(this.LocalValidated);
                this.includeErrorProvider = includeErrorProvider;
            }
        }
        #endregion

        #region local functions
        /// <summary>
        /// Creates the error provider inside the owner's components container, so it is disposed
        /// with them, and opens the BeginInit that PreResumeLayout closes.
        /// </summary>
        internal void PreSuspendLayout(UserControl owner, IContainer components)
        {
            if (null != this.control)
            {
                if (this.includeErrorProvider)
                {
                    this.errorProvider = new ErrorProvider(components);
                    ((ISupportInitialize)this.errorProvider).BeginInit();
                }
            }
        }

        /// <summary>
        /// When the error provider is included, PreSuspendLayout must have run first, because
        /// errorProvider is dereferenced here. The provider is attached to the owner before
        /// InitializeComponent is raised with the wrapped control as sender.
        /// </summary>
        internal void ControlInitializeComponent(UserControl owner, IContainer components)
        {
            if (null != this.control)
            {
                if (this.includeErrorProvider)
                {
                    this.errorProvider.ContainerControl = owner;
                }
            }
            if (this.InitializeComponent != null)
            {
                EventArgs e = new EventArgs();
                this.InitializeComponent(this.control, e);
            }
        }

        internal void PreResumeLayout(UserControl owner, IContainer components)
        {
            if (null != this.control)
            {
                if (this.includeErrorProvider)
                {
                    ((ISupportInitialize)this.errorProvider).EndInit();
                }
            }
        }

        internal void ResizeControl()
        {
            if (null != this.control)
            {
                this.control.Location = new Point(this.location.X, this.location.Y);
            }
        }

        private void LocalSizeChanged(object sender, EventArgs e)
        {
            if (this.SizeChanged != null)
            {
                this.SizeChanged(this, e);
            }
        }

        /// <summary>
        /// Translates the control's CancelEventArgs into CancelWithReasonEventArgs so handlers can
        /// give a reason. A rejected value puts that reason on the error provider; an accepted one
        /// leaves the clearing to LocalValidated.
        /// </summary>
        private void LocalValidating(object sender, CancelEventArgs e)
        {
            CancelWithReasonEventArgs localArgs = new CancelWithReasonEventArgs();
            if (this.Validating != null)
            {
                this.Validating(sender, localArgs);
            }
            if (null != this.errorProvider)
            {
                if (localArgs.Cancel)
                {
                    this.errorProvider.SetError(this.control, localArgs.Reason);
                }
            }
            // Overwrites any Cancel value that earlier handlers set on e, so the manager's
            // subscribers decide the outcome.
            e.Cancel = localArgs.Cancel;
        }

        /// <summary>
        /// Runs only after validation has passed, so clearing the whole provider removes the reason
        /// left by an earlier failed attempt.
        /// </summary>
        private void LocalValidated(object sender, EventArgs e)
        {
            if (this.Validated != null)
            {
                this.Validated(sender, e);
            }
            if (null != this.errorProvider)
            {
                this.errorProvider.Clear();
            }
        }

        #endregion
        #region public properties
        internal int AssignedRow
        {
            get
            {
                return this.assignedRow;
            }
            set
            {
                this.assignedRow = value;
            }
        }
        internal int AssignedColumn
        {
            get
            {
                return this.assignedColumn;
            }
            set
            {
                this.assignedColumn = value;
            }
        }

        public Control Control
        {
            get {return this.control;}
        }

        /// <summary>
        /// Each axis must be at least the larger of the required size and MinimumSize. Example: a
        /// control 100 wide with an error provider requires 125, so a width of 120 throws even when
        /// MinimumSize.Width is 0.
        /// </summary>
        internal Size Size
        {
            get
            {
                return this.size;
            }
            set
            {
                if ((value.Width < this.RequiredWidth) ||
                    (value.Width < this.minimumSize.Width))
                {
                    throw new ApplicationException("cusManager Width cannot be made smaller than minimum");
                }
                if ((value.Height < this.RequiredHeight) ||
                    (value.Height < this.minimumSize.Height))
                {
                    throw new ApplicationException("cusManager Height cannot be made smaller than minimum");
                }
                // set the new value.
                this.size = value;
            }
        }

        internal Point Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }

        /// <summary>
        /// Zero is allowed and negative values throw; the Size setter enforces this together with
        /// RequiredWidth and RequiredHeight.
        /// </summary>
        internal Size MinimumSize
        {
            get
            {
                return this.minimumSize;
            }
            set
            {
                if (value.Width < 0)
                {
                    throw new ApplicationException("Minimum width cannot be less than 0");
                }
                if (value.Height < 0)
                {
                    throw new ApplicationException("Minimum height cannot be less than 0");
                }
                this.minimumSize = new Size(value.Width, value.Height);
            }
        }
        #endregion

        #region public properties
        public int RequiredHeight
        {
            get
            {
                int height = 0;
                if (null != this.control)
                {
                    height = this.control.Size.Height;
                }
                return height;
            }
        }

        /// <summary>
        /// Control width plus 25 when an error provider is included, so a control 100 wide gives
        /// 125. A null control gives 0 either way.
        /// </summary>
        public int RequiredWidth
        {
            get
            {
                int width = 0;
                if (null != this.control)
                {
                    width = this.control.Size.Width;
                    if (this.includeErrorProvider)
                    {
                        width += 25;
                    }
                }
                return width;
            }
        }
        #endregion
    }
}

/*
 * Defines a command that adds a new chip by handing off to the application controller: Execute
 * calls addNewChip, which calls the controller's AddNewChip. It also implements the dialog
 * contract, exposing a shared AddItemChoice dialog as its control, size and button anchor. Whether
 * that dialog is shown depends on the UseRailWizard preference rather than the base class rule.
 * Button emphasis depends on whether the system is online, and the label is built from the single
 * supported manufacturer type.
 */
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using System;
using System.Drawing;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.UserInterface.Commands.Projects
{

    public class AddNew2978DradaViaand : CommandBase, IDialogCommand, IEmphasisCommand
    {
        #region Fields (2) 

        /// <summary>
        /// Static, so every instance of this command shares one AddItemChoice; Control, ControlSize
        /// and BottomRightControl all read this same instance.
        /// </summary>
        private static AddItemChoice _dialog = new AddItemChoice();
        private readonly IApplicationController _controller;

        #endregion Fields 

        #region Constructors (1) 

        public AddNew2978DradaViaand(OBDEREN.PRINOMEX.Domain.IProjectHierarchy project, IApplicationController controller)
        {
            _controller = controller;
        }

        #endregion Constructors 

        #region Properties (5) 

        public IDialogControl Control
        {
            get { return _dialog; }
        }

        public bool Ready
        {
            get { return true; }
        }

        public bool NeedsOk
        {
            get { return false; }
        }

        public string OkText
        {
            get { return "Create"; }
        }

        public string CancelText
        {
            get { return "Cancel"; }
        }

        #endregion Properties 

        #region Methods (4) 

        // Public Methods (2) 

        public Size ControlSize
        {
            get { var size = _dialog.Size; return size; }
        }

        /// <summary>
        /// Get where the OK and Create buttons should be anchored to.
        /// </summary>
        public Control BottomRightControl
        {
            get { return _dialog.BottomRightControl; }
        }

        /// <summary>
        /// Add a new chip.
        /// </summary>
        public void addNewChip()
        {
            _controller.AddNewChip();
        }

        public void Start()
        {
            
        }

        #endregion Methods 

        #region Properties (5) 
        /// <summary>
        /// Overrides the base rule, which is true for any IDialogCommand, so the dialog comes up
        /// only when the UseRailWizard preference is set.
        /// </summary>
        public override bool NeedsDialog
        {
            get { return AppPreferences.Instance.UseRailWizard; }
        }
        // Public Methods (2) 

        /// <summary>
        /// Add a new chip.
        /// </summary>
        public override void Execute()
        {
            // No dialog state is read here; the controller alone decides what chip is added.
            addNewChip();
        }


        public ButtonEmphasisState EmphasisLevel
        {
            get
            {
                // The controller comes from ObjectFactory here, not from _controller; offline
                // gives Normal emphasis, online gives Muted.
                if (!Linear.Common.ObjectFactory.GetInstance<IApplicationController>().SystemOnline)
                {
                return ButtonEmphasisState.Normal;
                }
                else
                {
                return ButtonEmphasisState.Muted;
                }
            }
        }

        public override string Text
        {
            get
            {
                // The enum member name of the preference value is upper-cased, so a member named
                // Abc becomes ABC before it fills the AddItemOfType format.
                var type = Enum.GetName(typeof (eMfrType),  AppPreferences.Instance.SingleSupportedMfrType ).ToUpper();
                return string.Format( UserMessages.AddItemOfType, type ); 
            }
        }

        public override Pictures Picture
        {
            get { return Pictures.AddChip; }
        }


        #endregion Properties 
    }
}

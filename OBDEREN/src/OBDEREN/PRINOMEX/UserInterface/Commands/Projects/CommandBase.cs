using System.Drawing;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Graphics;

namespace OBDEREN.PRINOMEX.UserInterface.Commands.Projects
{
    /// <summary>
    /// A Command pattern that implements proper enabled.
    /// </summary>
    /// <remarks>
    /// .NET nodes seem to not support command handlers, so we simulate that behavior here.
    /// </remarks>
    public abstract class CommandBase : ICommand
    {
        #region Fields (1) 

        protected string _text;

        #endregion Fields 

        #region Properties (4) 

        /// <summary>
        /// A description of what the command does.
        /// </summary>
        public virtual string HelpText
        {
            get { return _text; }
        }

        /// <summary>
        /// Does this command need to bring up a dialog before it actually does something?
        /// </summary>
        public virtual bool NeedsDialog
        {
            // A command needs a dialog exactly when it implements IDialogCommand, unless a
            // subclass overrides this.
            get { return this is IDialogCommand; }
        }

        public virtual Image ToolbarImage
        {
            // A fresh image is fetched on each read; callers that read it repeatedly get separate
            // Image objects.
            get { return new ImageSource().GetPicture(Picture); }
        }

        public virtual bool VisibleInToolbar
        {
            get { return true; }
        }

        #endregion Properties 

        #region Methods (2) 

        // Public Methods (2) 

        /// <summary>
        /// Executes the command
        /// </summary>
        public abstract void Execute();

        /// <summary>
        /// Executes the command
        /// </summary>
        public virtual void Execute(object[] parms)
        {
            // The default ignores the parameters; subclasses that need them override this
            // overload.
            Execute();
        }

        #endregion Methods 

        #region Properties (2) 

        public abstract string Text { get; }
        public abstract Pictures Picture { get; }

        #endregion Properties 
    }
}

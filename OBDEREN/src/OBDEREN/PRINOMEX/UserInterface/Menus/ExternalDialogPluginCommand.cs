/*
 * Wraps an external dialog extension belonging to a tree node as a command. Execute either opens
 * the extension's dialog through the application shell or runs the extension directly as a command
 * extension. The other ICommand members forward to the base class.
 */
#region --- using ---------------------------------------------------

using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using LorveRia.Plugin;
using System.Windows.Forms;

#endregion

namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
    public class ExternalDialogPluginCommand : PluginCommandBase, ICommand
    {
        #region --- constructors and destructors ---------------------------

        public ExternalDialogPluginCommand(ITreeNode node, IExternalDialogExtension extension)
			: base(node, extension)
		{
        }

        #endregion

        #region --- accessors ----------------------------------------------

        #region --- ICommand ---

        /// <summary>
        /// NeedsDialog chooses the path. When it is true, the application shell resolved from
        /// ObjectFactory shows the base's dialog extension. When it is false, _extension must
        /// implement ICommandExtension, because the `as` cast otherwise yields null before Execute
        /// is called.
        /// </summary>
        public override void Execute()
        {
            if (NeedsDialog)
            {
                ObjectFactory.GetInstance<IApplicationShell>().ShowDialogExtensionPlugin(dialogExtension);
            }
            else
            {
                (_extension as ICommandExtension).Execute();
            }
        }

        string ICommand.HelpText
        {
            get { return HelpText; }
        }

        bool ICommand.NeedsDialog
        {
            get { return NeedsDialog; }
        }

        bool ICommand.VisibleInToolbar
        {
            get { return VisibleInToolbar; }
        }
        #endregion
        #endregion

        #region --- methods ------------------------------------------------

        #region --- ICommand ---

        /// <summary>
        /// Execute(parms) passes an array, so it binds to a base overload with a parameter rather
        /// than to the parameterless override above.
        /// </summary>
        void ICommand.Execute(object[] parms)
        {
            Execute(parms);
        }
        #endregion
        #endregion
    }
}

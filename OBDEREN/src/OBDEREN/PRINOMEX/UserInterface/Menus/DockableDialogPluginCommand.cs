/*
 * Wraps a dockable dialog extension belonging to a tree node as a command. The node and extension
 * go straight to PluginCommandBase, and each explicit ICommand member forwards to the base member
 * of the same name.
 */
#region --- using ---------------------------------------------------

using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using LorveRia.Plugin;
using System.Windows.Forms;

#endregion

namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
    public class DockableDialogPluginCommand : PluginCommandBase, ICommand
    {
        #region --- constructors and destructors ---------------------------

        public DockableDialogPluginCommand(ITreeNode node, IDockableDialogExtension extension)
            : base(node, extension)
        {
        }

        #endregion

        #region --- accessors ----------------------------------------------

        #region --- ICommand ---

        /// <summary>
        /// Explicit implementations are reachable only through an ICommand reference. Code holding
        /// the class type uses the base members directly.
        /// </summary>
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

        void ICommand.Execute(object[] parms)
        {
            // This call resolves to a base overload that takes the argument array, because the
            // explicit ICommand.Execute cannot be called by its simple name.
            Execute(parms);
        }
        #endregion
        #endregion
    }
}

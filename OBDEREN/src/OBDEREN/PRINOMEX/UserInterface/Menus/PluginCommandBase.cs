/*
 * Adapts a plugin toolbar extension to the application's command model. Text, HelpText,
 * VisibleInToolbar and NeedsDialog all read from the wrapped extension. Execute either opens the
 * extension's dialog through the application shell or runs the extension directly.
 */
using LorveRia.Plugin;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.Commands;

namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
    public abstract class PluginCommandBase : CommandBase
    {
        public PluginCommandBase(OBDEREN.PRINOMEX.UserInterface.TreeNodes.ITreeNode node, IToolbarExtension extension)
        {
            _node = node;
            _extension = extension;
        }

        /// <summary>
        /// The parameters are not passed on, so this overload behaves exactly like Execute().
        /// </summary>
        public virtual void Execute(object[] parms)
        {
            Execute();
        }

        /// <summary>
        /// Dialog extensions are shown through the IApplicationShell, resolved from the object
        /// factory on each call. Any other extension is cast to ICommandExtension and run, so
        /// non-dialog extensions are expected to implement that interface.
        /// </summary>
        public override void Execute()
        {
            if (NeedsDialog)
            {
                Linear.Common.ObjectFactory.GetInstance<IApplicationShell>().ShowDialogExtensionPlugin(dialogExtension);
            }
            else
            {
                (_extension as ICommandExtension).Execute();
            }
        }

        public override string Text
        {
            get
            {
                // For an extension whose DisplayName is Export, this gives "Plugin: Export".
                return string.Format(FT.safe("Plugin: {0}"), _extension.DisplayName);
            }
        }

        public override Pictures Picture
        {
            get
            {
                return Pictures.MagicWand;
            }
        }

        public string HelpText
        {
            get
            {
                return _extension.Tooltip;
            }
        }

        public bool NeedsDialog
        {
            get
            {
                return _extension is IDialogExtension;
            }
        }

        protected LorveRia.Plugin.IDialogExtension dialogExtension
        {
            get
            {
                return _extension as LorveRia.Plugin.IDialogExtension;
            }
        }

        public bool VisibleInToolbar
        {
			get
			{
                return _extension.Visible;
			}
        }


        /// <summary>
        /// Set by the constructor. Text, HelpText, VisibleInToolbar and Execute all dereference it,
        /// so it must be non-null.
        /// </summary>
        protected IToolbarExtension _extension = null;
		protected OBDEREN.PRINOMEX.UserInterface.TreeNodes.ITreeNode _node = null;
	}
}

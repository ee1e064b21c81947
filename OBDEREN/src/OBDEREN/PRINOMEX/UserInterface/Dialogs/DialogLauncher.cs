/*
 * Shows screens modally through one static IDialogLauncher that callers such as ExceptionDialog
 * reach via ShowDialog, while Reset swaps in whatever launcher ObjectFactory resolves.
 */
using System;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class DialogLauncher : IDialogLauncher
    {
        static IDialogLauncher _internalLauncher;

        /// <summary>
        /// Until Reset is called, the static entry point uses this class's own implementation.
        /// </summary>
        static DialogLauncher()
        {
            _internalLauncher = new DialogLauncher();
        }

        public static void ShowDialog(Object screen)
        {
            _internalLauncher.ShowDialog(screen);
        }

        public static void Reset()
        {
            _internalLauncher = ObjectFactory.GetInstance<IDialogLauncher>();
        }
        
        void IDialogLauncher.ShowDialog(Object screen)
        {
            // Throws InvalidCastException unless screen is a Form.
            System.Windows.Forms.Form form = (System.Windows.Forms.Form)screen;
            System.Windows.Forms.Form owner = ObjectFactory.GetInstance<IApplicationShell>() as System.Windows.Forms.Form;
            form.ShowDialog(owner);
        }
    }
}

/*
 * External dialog plugin exposing the Form type to create; ShowThisForm then receives that form
 * instance and its owner window.
 */
using System;
using System.Windows.Forms;

namespace LorveRia.Plugin
{
    public interface IExternalDialogExtension : IDialogExtension, ILorveRiaPlugin, IToolbarExtension, IMenuExtension
    {
        Type DialogFormType { get; }
        void ShowThisForm(Form formInstance, IWin32Window owner);
    }
}

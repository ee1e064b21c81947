/*
 * Contract for a user action. It provides display text, a picture, help text, toolbar visibility
 * and image, and a NeedsDialog flag. Execute comes in two forms, with no arguments or with an
 * untyped object array.
 */
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public interface ICommand
    {
        string Text { get; }
        Pictures Picture { get; }
        string HelpText { get; }
        bool NeedsDialog{get;}
        bool VisibleInToolbar { get; }
        System.Drawing.Image ToolbarImage { get; }
        void Execute();
        void Execute(object[] parms);
    }
}

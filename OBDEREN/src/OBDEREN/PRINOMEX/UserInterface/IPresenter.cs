/*
 * Presenter holding an untyped View and its IScreenSubject. It is activated into an
 * IViewContainer, deactivated, adds commands to a CommandSet, and accepts an IVisitor.
 */
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public interface IPresenter
    {
        object View { get; }
        IScreenSubject Subject { get; }
        void Activate(IViewContainer container);
        void Deactivate();
        void ConfigureCommands(CommandSet commands);
        void AcceptVisitor(IVisitor visitor);
    }
}

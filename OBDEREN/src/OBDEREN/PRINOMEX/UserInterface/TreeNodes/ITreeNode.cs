/*
 * The base for every tree node: a parent link, the screen subject it shows, a command memento, and
 * selection, refresh and label-edit hooks.
 */
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;

namespace OBDEREN.PRINOMEX.UserInterface.TreeNodes
{
    public interface ITreeNode
    {
        ITreeNode ParentNode { get; }
        IScreenSubject ScreenSubject { get; }
        MenuItemMemento CommandMemento();
        void BeforeSelect();
        void RefreshParent();
        void RefreshSelf();
        bool CanEditLabel();
    }
}

/*
 * One tab in the content area with text, visibility, focus state, a mouse down event, and
 * presenter menus.
 */
using System.Windows.Forms;


namespace OBDEREN.PRINOMEX.UserInterface
{
    public interface IContentTab
    {
        string Text { get; set; }
        bool Visible { get; set; }
        void DisplayMenus(IPresenter presenter);
        bool IsFocused { get; }
        event MouseEventHandler MouseDown;
    }
}

/*
 * Host with settable title text and an ActivateDisplay call.
 */
namespace OBDEREN.PRINOMEX.UserInterface
{
    public interface IViewContainer
    {
        string TitleText { get; set; }  
        void ActivateDisplay();
    }
}

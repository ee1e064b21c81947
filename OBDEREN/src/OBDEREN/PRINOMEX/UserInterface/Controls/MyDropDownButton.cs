using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Interactive button that opens and closes a drop-down on click. Subclasses show their panel
    /// in dropDown and read the state from isDroppedDown.
    /// </summary>
    public class MyDropDownButton : MyInteractiveButton
    {
        private bool _isDroppedDown;

        protected bool isDroppedDown
        {
            get { return _isDroppedDown; }
        }

        /// <summary>
        /// Each click on the button toggles the drop-down.
        /// </summary>
        public override void OnClick(InputEventArgs args)
        {
            base.OnClick(args);
            dropDown(!_isDroppedDown);
        }

        protected virtual void dropDown(bool b)
        {
            _isDroppedDown = b;
        }
    }
}

/*
 * Declares an empty Picture subclass whose constructor calls the base constructor and then an
 * empty InitializeComponent.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{

    public class SystemSequenceArrangerPicture : Prodige.Drawing.Picture
    {
        public SystemSequenceArrangerPicture()
            : base()
        {
            InitializeComponent();
        }

        #region Initialization
        private void InitializeComponent()
        {
        }
        #endregion
    }
}

/*
 * Declares a class whose constructor and InitializeComponent have empty bodies; it holds no state
 * or behavior.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;

    class AutoSizeTextRectangle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutoSizeTextRectangle()
        {
        }
    }

    

}

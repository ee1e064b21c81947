namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using Linear.NovusCommon;
    using Prodige.Drawing;
    using Prodige.Drawing.Paths;
    using Prodige.Drawing.Primitives;
    using Prodige.Drawing.Styles;
    using Prodige.Drawing.Tools;

    /// <summary>
    /// Has no members beyond an empty constructor and an empty InitializeComponent, so it holds no
    /// state and draws nothing.
    /// </summary>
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

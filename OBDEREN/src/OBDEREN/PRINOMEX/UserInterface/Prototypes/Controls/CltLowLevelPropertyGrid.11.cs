/*
 * Extends a SmartPropertyGrid property grid with an in-place button and a property feel that shows
 * that button in a property's value cell. The feel creates the button lazily, moves it over the
 * value rectangle, and then lets the base feel finish showing it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using OBDEREN.PRINOMEX.UserInterface.Helpers;
using System.Drawing;
using OBDEREN.PRINOMEX.UserInterface.Properties;
using OBDEREN.PRINOMEX.UserInterface.HelperAppletts;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.Raldaren.Cltc.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus.SMBus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Cltc;
 
namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
  public class CltLowLevelPropertyGrid : PropertyGrid
  {
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible", Justification = "Required by Microsoft.FxCop.Winforms.Analyzers.")]
    [ToolboxItem(false)]
    public class PropInPlaceLinearComputeButton : PropInPlaceButton
    {
      protected override void RunButton()
      {
      }
    }

    public class PropertyLinearComputeFeel : PropertyFeel
    {
      /// <summary>
      /// One button is made on the first call, parented to the grid, and reused for each property;
      /// every call moves it into the value rectangle.
      /// </summary>
      public override System.Windows.Forms.Control ShowControl(Rectangle valueRect, PropertyEnumerator propEnum)
      {
        if (mInPlaceCtrl == null)
        {
          mInPlaceCtrl = new PropInPlaceLinearComputeButton();
          // The button is parented to the grid window because a Windows Forms control with no
          // parent is not displayed on any form.
          mInPlaceCtrl.Parent = mParentWnd;
        }
        // The move runs on every call, not only on creation, because each property has its own
        // value rectangle and the one button is shared.
        MoveControl(valueRect, propEnum);
        // The button is already created and positioned when the base feel receives it.
        return base.ShowControl(valueRect, propEnum);
      }
    }
  }
}

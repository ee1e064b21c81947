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
      /// Returns a new button instance on each call; valueRect and propEnum are not used, so the
      /// button gets no position or size here.
      /// </summary>
      public override System.Windows.Forms.Control ShowControl(Rectangle valueRect, PropertyEnumerator propEnum)
      {
        return new PropInPlaceLinearComputeButton();
      }
    }
  }
}

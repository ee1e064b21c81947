/*
 * Nests combo-box cell editors inside the MultiphaseTest form. Two concrete editors derive from
 * one abstract base built on the SourceGrid combo-box editor, and each supplies its own
 * copySettingsFromGui override.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using SourceGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
  [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible", Justification = "Required by Microsoft.FxCop.Winforms.Analyzers.")]
  public partial class MultiphaseTest : Form
  {
    private class OperatingModeEditor : MyComboBoxEditor
    {
      protected override void copySettingsFromGui()
      {
      }
    }

    private class MfrModelEditor : MyComboBoxEditor
    {
      protected override void copySettingsFromGui()
      {
      }
    }

    /// <summary>
    /// Being abstract, this base is only used through the editors derived from it, and its private
    /// handler cannot be called from those subclasses.
    /// </summary>
    abstract class MyComboBoxEditor : SourceGrid.Cells.Editors.ComboBox
    {
      private void handler(object a, EventArgs b)
      {
      }
    }

  }
}

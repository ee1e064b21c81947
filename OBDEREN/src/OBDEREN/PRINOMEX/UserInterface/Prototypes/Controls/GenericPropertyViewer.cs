using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel.Design;
using System.Windows.Forms;


namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls {
   /// <summary>
   /// Property grid that accepts the Enter key as a new line in text editing.
   /// </summary>
   public class GenericPropertyViewer : VisualHint.SmartPropertyGrid.PropertyGrid {

      private IContainer components;


      public GenericPropertyViewer() {
         this.InitializeComponent();
      }
      /// <summary>
      /// Adding to the container lets it dispose this grid along with its other components.
      /// </summary>
      public GenericPropertyViewer(IContainer container) {
         ///
         /// Required for Windows.Forms Class Composition Designer support
         ///
         container.Add(this);

         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      /// <summary>
      /// Enter in a visible in-place textbox becomes a line break, so multi-line text can be typed
      /// instead of committing the edit.
      /// </summary>
      protected override void OnKeyUp(KeyEventArgs e) {
         if (e.KeyCode == Keys.Enter && this.InPlaceControl != null && this.InPlaceControl.Visible
            && this.InPlaceControl is PropInPlaceTextbox) {
            // Marking the key handled and returning skips base.OnKeyUp, so the grid does not also
            // act on Enter.
            e.Handled = true;
            ((this.InPlaceControl as PropInPlaceTextbox)).AppendText("\r\n");
            return;
         }
         base.OnKeyUp(e);
      }



      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
      }
      #endregion

      protected override void Dispose(bool disposing) {
         if (disposing && this.components != null) {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }
   } // class GenericPropertyViewer
} // namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls

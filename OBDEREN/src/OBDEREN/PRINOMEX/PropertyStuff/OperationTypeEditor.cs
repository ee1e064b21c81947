using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Under code access security, every caller must hold full trust.
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name="FullTrust")]
    public class OperationTypeEditor : UITypeEditor
    {
        //to reference the IWindowsFormsEditorService object
        //This object is used to show a modal dialog or a dropdown control
        private IWindowsFormsEditorService mEditorService;

        //set when the drop-down control reports a new value
        private bool mValueChanged;

        //indicates whether the UITypeEditor provides a form-based (modal)* dialog, 
        //drop down control, or no UI outside of the properties window.
        //*Note that the Modal style is used to inform the browser site that 
        //the dialog provided doesn't need Invalidate notification to the PropertyGrid.
        //PropertyGrid can raise the OnChanged event irrespective of the invalidateEditors flag
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // DropDown makes the grid show an arrow button that opens the control supplied in
            // EditValue.
            return UITypeEditorEditStyle.DropDown;
        }

        //indicates that this editor can draw a representation of the property's value
        public override Boolean GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        //Draws a representation of the property's value        
        public override void PaintValue(PaintValueEventArgs e)
        {

            // Precondition: the property must be an eOperation. Any other boxed type, or null,
            // throws here.
            var oper = (eOperation)e.Value;

            // Any value not matched below is drawn as green "Run Closed-Loop".
            var opString = "Run Closed-Loop";
            Brush background = Brushes.LimeGreen;
            
            if (oper == eOperation.SoftOff)
            {
                background = Brushes.Red;
                opString = "SoftOff";
            }
            else if (oper == eOperation.MarginLowIgnoreFaults)
            {
                background = Brushes.Yellow;
                opString = "MarginLow";
            }
            else if (oper == eOperation.MarginLow)
            {
                background = Brushes.Yellow;
                opString = "MarginLow";
            }
            else if (oper == eOperation.MarginHigh)
            {
                background = Brushes.Yellow;
                opString = "MarginHigh";
            }
            else if (oper == eOperation.MarginHighIgnoreFaults)
            {
                // Orange separates this state from plain MarginHigh, which shares the same label.
                background = Brushes.Orange;
                opString = "MarginHigh";
            }
            else if (oper == eOperation.ImmediateOff)
            {
                background = Brushes.Red;
                opString = "SoftOff";
            }

            Brush text = Brushes.Black;
            var graphics = e.Graphics;
            graphics.FillRectangle(background, e.Bounds);
            var font = new Font("Arial", 8);
            var sz = graphics.MeasureString(opString, font);
            // This is the centre of the swatch. Bounds with Left 0 and Right 20 give X = 10.
            var pt = new PointF((e.Bounds.Left + e.Bounds.Right) / 2f, (e.Bounds.Top + e.Bounds.Bottom) / 2f);
            // Shifting back by half the measured text size centres the label on that point.
            var pt2 = new PointF(pt.X - sz.Width / 2, pt.Y - sz.Height / 2);
            graphics.DrawString(opString, font, text, pt2);
        }

        /// <summary>
        /// Non-eOperation values, and hosts without an editor service, get the value back
        /// unchanged.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            //If the value is not an operation, just return
            if (value.GetType() != typeof(eOperation)) return value;

            //Grab the service
            mEditorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            // DropDownControl blocks until the drop-down closes. The handler closes it on the
            // first change, so one pick commits. The service is kept in a field because the
            // handler needs it, and the handler is detached afterwards.
            if (mEditorService != null)
            {
                //Create and initialize the object that will provide the dropdown control for this editor
                CltPmbusOperation ctl = new CltPmbusOperation();

                //Register event handler to the object's ValueChanged event
                ctl.ValueChanged += new EventHandler(ctl_ValueChanged);

                //Show the dropdown control (open the drop down)
                mValueChanged = false;
                mEditorService.DropDownControl(ctl);

                //We've returned back to the editor, so let's unregister our event
                ctl.ValueChanged -= new EventHandler(ctl_ValueChanged);

                //If the type returned is the correct type, just return it
                if (value.GetType() == typeof(eOperation) && mValueChanged) return ctl.Value;
            }

            // Without an editor service no UI can be shown, so the value stays as it was.
            return value;
        }

        //This event will fire when the value has been changed
        //in the client (drop down) control
        private void ctl_ValueChanged(object sender, EventArgs e)
        {
            //Lets close the drop-down on any change in the value
            mValueChanged = true;
            mEditorService.CloseDropDown();
        }
    }
}

using Prodige.Drawing;
using System;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// This Rectangle has a special feature: It pop up a edit dialog when clicked.
    /// </summary>
    public class PopupEditRectangle : Rectangle
    {
        /// <summary>
        /// One dialog instance is shared by every rectangle, so its name and value are overwritten
        /// on each click and must be read back before another rectangle uses it.
        /// </summary>
        static private EditParameterDialog _editDialog = new EditParameterDialog();
        private string _label = "";
        private float _value = 0;

        public PopupEditRectangle()
        {          
        }
        /// <summary>
        /// The internal parameter name of this Graph Object.
        /// </summary>
        public string Label
        {
            get { return _label; }
            // Setting the label also sets the displayed Text; setting Value does not.
            set { _label = value; updateGui(); }
        }
        /// <summary>
        /// The internal parameter value of this Graph Object.
        /// </summary>
        public float Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override void OnMouseEnter(InputEventArgs args)
        {
            base.OnMouseEnter(args);
            // Entering scales to 1.1 in both axes, so a 100-wide rectangle draws 110 wide.
            this.Scaling = new Scaling(1.1, 1.1);
        }
        
        public override void OnClick(InputEventArgs args)
        {
            base.OnClick(args);
            _editDialog.ParamName = _label;
            _editDialog.Paramvalue = _value;
            // The value is read back only when the dialog is confirmed; cancelling keeps the old value.
            if (_editDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                _value = _editDialog.Paramvalue;
        }

        /// <summary>
        /// An Event for changes of this popup object.
        /// </summary>
        public event EventHandler OnChanged;

        /// <summary>
        /// Update the GUI
        /// </summary>
        void updateGui()
        {
            Text = _label;
        }
    }
}

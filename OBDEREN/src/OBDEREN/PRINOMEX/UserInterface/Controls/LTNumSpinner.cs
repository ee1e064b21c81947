using System.ComponentModel;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// The numeric spinner of the design and rail forms: a NumericUpDown that the designer adds to
    /// the form's component container.
    /// </summary>
    public class LTNumSpinner : NumericUpDown
    {
        public LTNumSpinner()
        {
        }

        public LTNumSpinner(IContainer container)
        {
            container.Add(this);
        }
    }
}

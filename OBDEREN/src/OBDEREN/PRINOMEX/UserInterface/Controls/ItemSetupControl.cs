namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Setup of a page of any chip without its own setup control: the scale factors and offsets
    /// of its VOUT and IOUT readings. ShowVoutScale shows or hides the VOUT pair.
    /// </summary>
    public class ItemSetupControl : SetupValuesControl
    {
        private bool _showVoutScale = true;

        public ItemSetupControl()
        {
            AddValue("VOUT Scale Factor", p => p.VoutScaleFactor, (p, v) => p.VoutScaleFactor = v, 1, 4, -1000, 1000);
            AddValue("VOUT Offset", p => p.VoutOffsetValue, (p, v) => p.VoutOffsetValue = v, 1, 4, -1000, 1000);
            AddValue("IOUT Scale Factor", p => p.IoutScaleFactor, (p, v) => p.IoutScaleFactor = v, 1, 4, -1000, 1000);
            AddValue("IOUT Offset", p => p.IoutOffsetValue, (p, v) => p.IoutOffsetValue = v, 1, 4, -1000, 1000);
        }

        public bool ShowVoutScale
        {
            get { return _showVoutScale; }
            set
            {
                _showVoutScale = value;
                SetValueVisible(0, value);
                SetValueVisible(1, value);
            }
        }
    }
}

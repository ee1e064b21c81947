using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Current-sense calibration view of the selected page: its IOUT_CAL_GAIN setting beside the measured
    /// READ_IOUT, refreshed with the telemetry.
    /// </summary>
    public class IsenseCal2 : AdjustableToolPanel
    {
        private readonly Label _page = new Label { AutoSize = true };
        private readonly Label _gain = new Label { AutoSize = true };
        private readonly Label _current = new Label { AutoSize = true };
        private IDevicePage _selectedPage;

        public IsenseCal2()
        {
            TitleText = "Current Sense Calibration";
            var body = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            body.Controls.AddRange(new Control[] { _page, _gain, _current });
            Controls.Add(body);
        }

        public void SetSelectedPage(IDevicePage page)
        {
            _selectedPage = page;
            RefreshTelemetryStatusInfo();
        }

        public void RefreshTelemetryStatusInfo()
        {
            if (_selectedPage == null)
            {
                return;
            }
            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(_selectedPage.PageRef);
            _page.Text = _selectedPage.Name;
            _gain.Text = "IOUT_CAL_GAIN: " + valueOf(bag, CltPmbusCommand.IOUT_CAL_GAIN);
            _current.Text = "READ_IOUT: " + valueOf(bag, CltPmbusCommand.READ_IOUT);
        }

        private static string valueOf(PagePropertyBag bag, CltPmbusCommand command)
        {
            return bag.HasFieldValue(command.Name) ? bag.GetFieldValue(command.Name).DataValueWithUnits : "-";
        }
    }
}

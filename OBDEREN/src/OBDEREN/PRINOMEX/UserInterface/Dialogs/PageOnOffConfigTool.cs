using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Shows a page's ON_OFF_CONFIG bits as check boxes. Nothing is stored until CopySettingsToPropBags is
    /// called; the chip-family tools derive from it.
    /// </summary>
    public class PageOnOffConfigTool : ModalToolForm
    {
        private readonly Label _page = new Label { AutoSize = true };
        private readonly CheckBox _respectControlAndOperation = new CheckBox { Text = "Respect CONTROL pin and OPERATION", AutoSize = true };
        private readonly CheckBox _respectControlPin = new CheckBox { Text = "Respect CONTROL pin", AutoSize = true };
        private readonly CheckBox _respectOperation = new CheckBox { Text = "Respect OPERATION command", AutoSize = true };
        private readonly CheckBox _activeHigh = new CheckBox { Text = "CONTROL pin active high", AutoSize = true };
        private readonly CheckBox _immediateOff = new CheckBox { Text = "CONTROL pin turns off immediately", AutoSize = true };

        public PageOnOffConfigTool(string title) : base(title)
        {
            Body.Controls.AddRange(new Control[] { _page, _respectControlAndOperation, _respectControlPin, _respectOperation, _activeHigh, _immediateOff });
        }

        private static CltOnOffConfigDataValue onOffConfig(IDevicePage page)
        {
            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef);
            return bag.GetFieldValue(CltPmbusCommand.ON_OFF_CONFIG.Name).CurrentValue.OnOffConfigValue;
        }

        public DialogResult ShowModal(Form parent, IDevicePage page)
        {
            CltOnOffConfigDataValue val = onOffConfig(page);
            _page.Text = page.Name;
            _respectControlAndOperation.Checked = val.RespectControlAndOperation;
            _respectControlPin.Checked = val.RespectControlPin;
            _respectOperation.Checked = val.RespectOperationCommand;
            _activeHigh.Checked = val.ControlPolarityActiveHi;
            _immediateOff.Checked = val.ImmediateOff;
            return showAndWait(parent);
        }

        public void CopySettingsToPropBags(IDevicePage page)
        {
            CltOnOffConfigDataValue val = onOffConfig(page);
            val.RespectControlAndOperation = _respectControlAndOperation.Checked;
            val.RespectControlPin = _respectControlPin.Checked;
            val.RespectOperationCommand = _respectOperation.Checked;
            val.ControlPolarityActiveHi = _activeHigh.Checked;
            val.ImmediateOff = _immediateOff.Checked;
        }
    }
}

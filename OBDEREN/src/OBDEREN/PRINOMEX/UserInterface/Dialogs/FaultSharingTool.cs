using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Edits a chip's FAULTB sharing registers (the MFR_FAULTB..._RESPONSE and _PROPAGATE values of the chip and
    /// its pages) as raw hex values. One shared instance; nothing is stored until CopySettingsToPropBag is
    /// called.
    /// </summary>
    public class FaultSharingTool : ModalToolForm
    {
        private static FaultSharingTool _instance;
        private readonly Dictionary<FieldValuePair, NumericUpDown> _editors = new Dictionary<FieldValuePair, NumericUpDown>();

        public static FaultSharingTool Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FaultSharingTool();
                }
                return _instance;
            }
        }

        public FaultSharingTool() : base("Fault Sharing")
        {
            Height = 420;
            Body.AutoScroll = true;
        }

        private static IEnumerable<FieldValuePair> faultSharingValues(IChip chip)
        {
            return ObjectFactory.GetInstance<IProjectConfigState>().GetSystemBags(chip.ChipId).SelectMany(bag => bag.AllCurrentValues).Distinct()
                .Where(fvp => fvp.FieldInformation.Name.Contains("FAULTB"));
        }

        public DialogResult ShowModal(Form parent, IChip chip)
        {
            Body.Controls.Clear();
            _editors.Clear();
            foreach (FieldValuePair fvp in faultSharingValues(chip))
            {
                var editor = new NumericUpDown { Hexadecimal = true, Maximum = 0xFFFF, Value = fvp.CurrentValue.RawUShortVal };
                Body.Controls.Add(new Label { Text = fvp.FieldInformation.Name, AutoSize = true });
                Body.Controls.Add(editor);
                _editors.Add(fvp, editor);
            }
            return showAndWait(parent);
        }

        public void CopySettingsToPropBag(IChip chip)
        {
            foreach (KeyValuePair<FieldValuePair, NumericUpDown> edited in _editors)
            {
                edited.Key.CurrentValue.RawUShortVal = (ushort)edited.Value.Value;
            }
        }
    }
}

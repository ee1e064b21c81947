using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Shows the configuration id checksum of the focused chip and, on OK, stores it in the chip's scratchpad
    /// registers. One shared instance.
    /// </summary>
    public class CRCTool : ModalToolForm
    {
        private static CRCTool _instance;
        private readonly Label _chip = new Label { AutoSize = true };
        private readonly Label _crc = new Label { AutoSize = true };
        private readonly CheckBox _ltCrc = new CheckBox { Text = "Use the LT checksum", AutoSize = true };
        private IChip _focusedChip;

        public static CRCTool Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CRCTool();
                }
                return _instance;
            }
        }

        public CRCTool() : base("Configuration CRC")
        {
            Body.Controls.AddRange(new Control[] { _chip, _crc, _ltCrc });
            _ltCrc.CheckedChanged += delegate { showCrc(); };
        }

        private uint computeCrc()
        {
            return ObjectFactory.GetInstance<IProjectConfigState>().ComputeChipUserConfigIdCrc(_focusedChip, _ltCrc.Checked);
        }

        private void showCrc()
        {
            if (_focusedChip != null)
            {
                _crc.Text = string.Format("Config Id: 0x{0:X8}", computeCrc());
            }
        }

        /// <summary>
        /// Works on the chip of the focused subject at the time of the call.
        /// </summary>
        public DialogResult ShowModal(Form parent)
        {
            if (!Visible)
            {
                _focusedChip = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.DevicePage.Chip;
                _chip.Text = _focusedChip.Name;
                showCrc();
            }
            return showAndWait(parent);
        }

        public void CopySettingsToPropBag()
        {
            CopyChipCrcToScratchpad(_focusedChip, ObjectFactory.GetInstance<IProjectConfigState>(), computeCrc(), _ltCrc.Checked);
        }

        /// <summary>
        /// Writes the 32-bit checksum into the first two scratchpad words of the chip (its own and its pages'
        /// registers, in command order) that the checksum leaves out, so storing it does not change it: low word
        /// first. isLTCrc tells which checksum the value is; both kinds use the same words. A chip with fewer than
        /// two such words is left unchanged.
        /// </summary>
        public static void CopyChipCrcToScratchpad(IChip chip, IProjectConfigState configState, uint crc, bool isLTCrc)
        {
            List<FieldValuePair> scratchpad = configState.GetSystemBags(chip.ChipId).SelectMany(bag => bag.AllCurrentValues).Distinct()
                .Where(fvp => fvp.IsScratchpad && !fvp.IsIncludedInUserConfigLTCrc)
                .OrderBy(fvp => fvp.PmbusCommand.Command)
                .ToList();
            if (scratchpad.Count < 2)
            {
                return;
            }
            scratchpad[0].CurrentValue.RawUShortVal = (ushort)(crc & 0xFFFF);
            scratchpad[1].CurrentValue.RawUShortVal = (ushort)(crc >> 16);
        }
    }
}

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Shows the configuration CRCs of the focused chip: the user config id and the vendor config
    /// id. OK copies both into the chip's scratchpad registers in the project. One shared window.
    /// </summary>
    public class CRCTool : Form
    {
        private static CRCTool _instance;

        private readonly Label _chipLabel;
        private readonly Label _userCrcLabel;
        private readonly Label _ltCrcLabel;
        private IChip _chip;
        private uint _userCrc;
        private uint _ltCrc;

        public static CRCTool Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new CRCTool();
                }
                return _instance;
            }
        }

        private CRCTool()
        {
            Text = "Configuration CRC";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(340, 130);

            _chipLabel = new Label { Location = new Point(12, 12), AutoSize = true };
            _userCrcLabel = new Label { Location = new Point(12, 36), AutoSize = true };
            _ltCrcLabel = new Label { Location = new Point(12, 60), AutoSize = true };

            System.Windows.Forms.Button ok = new System.Windows.Forms.Button { Text = "Copy to scratchpad", DialogResult = DialogResult.OK, Location = new Point(112, 94), Width = 130 };
            System.Windows.Forms.Button cancel = new System.Windows.Forms.Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(252, 94) };

            Controls.Add(_chipLabel);
            Controls.Add(_userCrcLabel);
            Controls.Add(_ltCrcLabel);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Computes the CRCs of the focused chip and shows them modally. A window already showing is
        /// brought to the front instead, and None is returned.
        /// </summary>
        public DialogResult ShowModal(IWin32Window owner)
        {
            if (Visible)
            {
                Activate();
                return DialogResult.None;
            }
            IApplicationController controller = ObjectFactory.GetInstance<IApplicationController>();
            _chip = controller.FocusedSubject.DevicePage.Chip;
            IProjectConfigState configState = ObjectFactory.GetInstance<IProjectConfigState>();
            _userCrc = configState.ComputeChipUserConfigIdCrc(_chip, false);
            _ltCrc = configState.ComputeChipUserConfigIdCrc(_chip, true);
            _chipLabel.Text = _chip.Name;
            _userCrcLabel.Text = string.Format("User config id: 0x{0:X8}", _userCrc);
            _ltCrcLabel.Text = string.Format("Vendor config id: 0x{0:X8}", _ltCrc);
            return ShowDialog(owner);
        }

        /// <summary>
        /// Copies the CRCs shown last into the scratchpad registers of that chip.
        /// </summary>
        public void CopySettingsToPropBag()
        {
            IProjectConfigState configState = ObjectFactory.GetInstance<IProjectConfigState>();
            CopyChipCrcToScratchpad(_chip, configState, _userCrc, false);
            CopyChipCrcToScratchpad(_chip, configState, _ltCrc, true);
        }

        /// <summary>
        /// The vendor CRC (isLTCrc) goes to the register kept for the tool's CRC: MFR_SPARE3 on the
        /// 2978 family, USER_DATA_01 on other chips. The user CRC goes to USER_DATA_00. The
        /// registers hold a word each, so the low 16 bits of the CRC are stored. A chip without
        /// the register is left unchanged.
        /// </summary>
        public static void CopyChipCrcToScratchpad(IChip chip, IProjectConfigState configState, uint crc, bool isLTCrc)
        {
            CltPmbusCommand register;
            if (!isLTCrc)
            {
                register = CltPmbusCommand.USER_DATA_00;
            }
            else if (global::PRINOMEX.ChipInfo.MfrIs2978Equivalent(chip.GetChipInfo.MfrType))
            {
                register = CltPmbusCommand.MFR_SPARE3_OBDEREN2978;
            }
            else
            {
                register = CltPmbusCommand.USER_DATA_01;
            }

            List<PagePropertyBag> bags = configState.GetSystemBags(chip.ChipId);
            if (bags.Count == 0)
            {
                return;
            }
            FieldValuePair fvp = bags[0].GetFieldValuePair(register.Name);
            if (fvp != null)
            {
                bags[0].CopyValueFrom(register.Name, PmBusDataValue.CreateWord((ushort)(crc & 0xFFFF)));
            }
        }
    }
}

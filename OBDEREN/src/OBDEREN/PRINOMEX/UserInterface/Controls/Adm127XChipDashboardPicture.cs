/*
 * Draws a chip status panel of dials, LEDs and fault indicators, whose layout is built in
 * InitializeComponent, and turns dial clicks into command selections. UpdateChipStatus stores the
 * chip and then refreshes the display from it; the refresh sets only the FETs-on LED, from the
 * chip's AllOutputsOn. OnClick finds which dial the click landed on, picks a matching PMBus
 * command and passes it to the application controller. Any other click goes to the base picture.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common;
using OBDEREN.PRINOMEX;
using Prodige.Drawing;
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using global::PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Controls.electricity_meter;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class Adm127XChipDashboardPicture : SelectablePicture, IChipDashboardPicture
    {
        /// <summary>
        /// Chip last passed to UpdateChipStatus; updateGUI reads it, so it must be assigned before
        /// any refresh.
        /// </summary>
        private IChip _chip;

        public Adm127XChipDashboardPicture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always reads as true; any value assigned is discarded.
        /// </summary>
        public bool EnableGradientDisplay { get { return true; } set { ;} }
        public void UpdateChipStatus(ChipDashboard.ColorMap c, IChip chip)
        {
            _chip = chip;
            updateGUI();
        }
        public override void OnClick(Prodige.Drawing.InputEventArgs args)
        {
            // Starting value only; each dial branch below picks its own command.
            var command = CltPmbusCommand.POWER_OBDEREN4281__SLASH__2;
            bool hit = true;
            // Dials are tested in this order, so if the hit elements include more than one dial,
            // the earliest match wins. The input dial maps to the meter command.
            if (args.AffectedElements.Contains(inputDial))
            {
                command = CltPmbusCommand.METER_OBDEREN4281__SLASH__2;
            }
            else if (args.AffectedElements.Contains(vgpioDIal))
            {
                command = CltPmbusCommand.VGPIO_OBDEREN4281__SLASH__2;
            }
            else if (args.AffectedElements.Contains(vsenseDial))
            {
                command = CltPmbusCommand.VSENSE_OBDEREN4281__SLASH__2;
            }
            else if (args.AffectedElements.Contains(vsourceDial))
            {
                command = CltPmbusCommand.VSOURCE_OBDEREN4281__SLASH__2;
            }
            else if (args.AffectedElements.Contains(powerDial))
            {
                command = CltPmbusCommand.POWER_OBDEREN4281__SLASH__2;
            }
            else 
            {
                hit = false;
            }
            // A command is selected only when a dial was hit; a miss goes to the base picture.
            if (hit)
                ObjectFactory.GetInstance<IApplicationController>().SelectedCommand(command);
            if (!hit)
            {
                base.OnClick(args);
            }
        }
        private void updateGUI()
        {
            var b = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(_chip);
            ledFetsOn.IsLedActive = _chip.AllOutputsOn;
        }

        /// <summary>
        /// The low indicator takes uv_threshold and the high indicator takes ov_threshold from the
        /// same threshold register.
        /// </summary>
        private void setComparatorThresholds(Obderen2933ComparatorDashboardIndicator loIndicator, Obderen2933ComparatorDashboardIndicator hiIndicator, Obderen2937VThresholdRegModel thr, Obderen2937VRangeRegModel config)
        {
            loIndicator.SetThreshold(thr.uv_threshold, false);
            hiIndicator.SetThreshold(thr.ov_threshold, true);
        }
        /// <summary>
        /// Every dial's Click is wired here in InitializeComponent; the body is empty, so dial
        /// commands come only from OnClick.
        /// </summary>
        private void vsourceDial_Click(object sender, InputEventArgs e)
        {
        }
    }
}

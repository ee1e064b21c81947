/*
 * Draws a status dashboard for one of four chip types. Each call to UpdateChipStatus stores the
 * chip and redraws it through updateGUI. updateGUI first connects the chip to its property bag,
 * then picks a branch by the chip's runtime type. Each branch copies live status bits into the
 * LEDs and the left column of fault indicators, and latched fault bits into the right column. It
 * also writes three register ValueStrings into the black readout boxes. All shapes are the
 * designer fields, so InitializeComponent must run before any update.
 */
using System.Windows.Forms;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Drawing.Design;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusSystemFactory;
using Linear.Common;
using OBDEREN.PRINOMEX;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class Obderen4215ChipDashboardPicture : Prodige.Drawing.Picture, IChipDashboardPicture
    {
        /// <summary>
        /// Always reports true, whatever value is assigned, because the setter stores nothing.
        /// </summary>
        public bool EnableGradientDisplay
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// The chip from the latest UpdateChipStatus call, and null until the first one; updateGUI
        /// reads it without a null check.
        /// </summary>
        private ChipModelDefinedChip _chip;

        #region IChipDashboardPicture Members
        public void UpdateChipStatus(ChipDashboard.ColorMap c, IChip chip)
        {
            // The cast throws InvalidCastException for a chip that is not a ChipModelDefinedChip.
            // A null chip passes the cast but then fails in updateGUI at ConnectBag.
            this._chip = (ChipModelDefinedChip)chip;
            updateGUI();
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Obderen4215ChipDashboardPicture"/> class.
        /// </summary>
        public Obderen4215ChipDashboardPicture()
        {
            // Builds every shape that updateGUI later writes to, so it must run before the first
            // status update.
            InitializeComponent();
        }

        #endregion //Constructor

        #region Private Members

        private void updateGUI()
        {
            // The bag is looked up and connected on every update, before any model value is read,
            // so each redraw reads through the bag the registry gives for this chip.
            OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(_chip);
            _chip.ConnectBag( bag );

            // The branches test exact chip classes in turn. A chip that matches none of them only
            // gets its bag connected, and every shape keeps its earlier state.
            if (_chip is CObderen4215Chip)
            {
                // This chip type exposes its model through Obderen4215ChipModel, while the other
                // three use Model.
                Obderen4215ChipModel m = ((CObderen4215Chip)_chip).Obderen4215ChipModel;

                // The caption in the logo group and the first readout's label are chosen per chip
                // type. Only the 4261 branch uses a different label for that readout.
                pointText2.Text = OBDEREN.PRINOMEX.Digital_Power_GUI_Properties.v1600_v1_4;
                lblSource.Text = OBDEREN.PRINOMEX.Digital_Power_GUI_Properties.v1600_v1_6;
                ledFetsOn.IsLedActive = m.STATUS_C.FET_ON;

                ledGpio1.IsLedActive = m.STATUS_C.GPIO_PIN;
                ledOnPin.IsLedActive = m.STATUS_C.ENB_PIN;
                ledPBad.IsLedActive = m.STATUS_C.POWER_BAD;
                // These four indicators show the present condition. The latched set below shows
                // the same four faults from the FAULT register, so a fault that has cleared can
                // stay lit in the right column.
                indicatorFETShort.IsActive = m.STATUS_C.FET_SHORT_PRESENT;
                indicatorOC.IsActive = m.STATUS_C.OC_COOLDOWN;
                indicatorOV.IsActive = m.STATUS_C.OV_STATUS;
                indicatorUV.IsActive = m.STATUS_C.UV_STATUS;

                indicatorLatchedShort.IsActive = m.FAULT_D.FET_SHORT_OCCURRED;
                indicatorLatchedOC.IsActive = m.FAULT_D.OC_FAULT_OCCURRED;
                indicatorLatchedOV.IsActive = m.FAULT_D.OV_FAULT_OCCURRED;
                indicatorLatchedUV.IsActive = m.FAULT_D.UV_FAULT_OCCURRED;

                // Each readout shows the register model's own ValueString text, so any formatting
                // or units come from the model.
                rectAdin.Text = m.ADIN_G.ValueString;
                rectSense.Text = m.SENSE_E.ValueString;
                rectSource.Text = m.SOURCE_F.ValueString;
            }
            else if( _chip is CObderen4260Chip )
            {
                pointText2.Text = OBDEREN.PRINOMEX.Digital_Power_GUI_Properties.v1600_v1_1;
                lblSource.Text = OBDEREN.PRINOMEX.Digital_Power_GUI_Properties.v1600_v1_6;

                Obderen4260ChipModel m = ((CObderen4260Chip)_chip).Model;

                ledFetsOn.IsLedActive = m.STATUS_C.FET_ON;
                ledGpio1.IsLedActive = m.STATUS_C.GPIO_PIN;
                ledOnPin.IsLedActive = m.STATUS_C.ENB_PIN;
                ledPBad.IsLedActive = m.STATUS_C.POWER_BAD;
                indicatorFETShort.IsActive = m.STATUS_C.FET_SHORT_PRESENT;
                indicatorOC.IsActive = m.STATUS_C.OC_COOLDOWN;
                indicatorOV.IsActive = m.STATUS_C.OV_STATUS;
                indicatorUV.IsActive = m.STATUS_C.UV_STATUS;

                indicatorLatchedShort.IsActive = m.FAULT_D.FET_SHORT_OCCURRED;
                indicatorLatchedOC.IsActive = m.FAULT_D.OC_FAULT_OCCURRED;
                indicatorLatchedOV.IsActive = m.FAULT_D.OV_FAULT_OCCURRED;
                indicatorLatchedUV.IsActive = m.FAULT_D.UV_FAULT_OCCURRED;

                rectAdin.Text = m.ADIN_G.ValueString;
                rectSense.Text = m.SENSE_E.ValueString;
                rectSource.Text = m.SOURCE_F.ValueString;
            }
            else if( _chip is CObderen4280Chip )
            {
                pointText2.Text = OBDEREN.PRINOMEX.Digital_Power_GUI_Properties.v1600_v1;
                lblSource.Text = OBDEREN.PRINOMEX.Digital_Power_GUI_Properties.v1600_v1_6;

                Obderen4280ChipModel m = ((CObderen4280Chip)_chip).Model;

                ledFetsOn.IsLedActive = m.STATUS_C.FET_ON;

                ledGpio1.IsLedActive = m.STATUS_C.GPIO_PIN;
                ledOnPin.IsLedActive = m.STATUS_C.ENB_PIN;
                ledPBad.IsLedActive = m.STATUS_C.POWER_BAD;
                indicatorFETShort.IsActive = m.STATUS_C.FET_SHORT_PRESENT;
                indicatorOC.IsActive = m.STATUS_C.OC_COOLDOWN;
                indicatorOV.IsActive = m.STATUS_C.OV_STATUS;
                indicatorUV.IsActive = m.STATUS_C.UV_STATUS;

                indicatorLatchedShort.IsActive = m.FAULT_D.FET_SHORT_OCCURRED;
                indicatorLatchedOC.IsActive = m.FAULT_D.OC_FAULT_OCCURRED;
                indicatorLatchedOV.IsActive = m.FAULT_D.OV_FAULT_OCCURRED;
                indicatorLatchedUV.IsActive = m.FAULT_D.UV_FAULT_OCCURRED;

                rectAdin.Text = m.ADIN_G.ValueString;
                rectSense.Text = m.SENSE_E.ValueString;
                rectSource.Text = m.SOURCE_F.ValueString;
            }
            else if( _chip is CObderen4261Chip )
            {
                pointText2.Text = OBDEREN.PRINOMEX.Digital_Power_GUI_Properties.v1600_v1_2;
                lblSource.Text = OBDEREN.PRINOMEX.Digital_Power_GUI_Properties.v1600_v1_7;

                Obderen4261ChipModel m = ((CObderen4261Chip)_chip).Model;

                // The 4261 model names its registers differently. Status comes from STATUS_A and
                // latched faults from FAULT_B. The ON-pin LED shows BOARD_PRESENT rather than
                // ENB_PIN.
                ledFetsOn.IsLedActive = m.STATUS_A.FET_ON;
                ledGpio1.IsLedActive = m.STATUS_A.GPIO_PIN;
                ledOnPin.IsLedActive = m.STATUS_A.BOARD_PRESENT;
                ledPBad.IsLedActive = m.STATUS_A.POWER_BAD;
                indicatorFETShort.IsActive = m.STATUS_A.FET_SHORT_PRESENT;
                indicatorOC.IsActive = m.STATUS_A.OC_COOLDOWN;
                indicatorOV.IsActive = m.STATUS_A.OV_STATUS;
                indicatorUV.IsActive = m.STATUS_A.UV_STATUS;

                indicatorLatchedShort.IsActive = m.FAULT_B.FET_SHORT_OCCURRED;
                indicatorLatchedOC.IsActive = m.FAULT_B.OC_FAULT_OCCURRED;
                indicatorLatchedOV.IsActive = m.FAULT_B.OV_FAULT_OCCURRED;
                indicatorLatchedUV.IsActive = m.FAULT_B.UV_FAULT_OCCURRED;

                // Here the third readout box takes ADIN2_OV_GH, while the other chip types fill it
                // from SOURCE_F.
                rectAdin.Text = m.ADIN_IJ.ValueString;
                rectSense.Text = m.SENSE_EF.ValueString;
                rectSource.Text = m.ADIN2_OV_GH.ValueString;

            }

        }

        /// <summary>
        /// Only thr is read here. The undervoltage threshold goes to the low indicator with false,
        /// and the overvoltage threshold goes to the high indicator with true.
        /// </summary>
        private void setComparatorThresholds(Obderen2933ComparatorDashboardIndicator loIndicator, Obderen2933ComparatorDashboardIndicator hiIndicator, Obderen2937VThresholdRegModel thr, Obderen2937VRangeRegModel config)
        {
            loIndicator.SetThreshold(thr.uv_threshold, false);
            hiIndicator.SetThreshold(thr.ov_threshold, true);
        }
       

    }
    #endregion


}

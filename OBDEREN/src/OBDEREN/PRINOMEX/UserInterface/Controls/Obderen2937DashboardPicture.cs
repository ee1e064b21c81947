/*
 * Builds a fixed drawing of one chip's status and refreshes it from that chip's register model.
 * The constructor lays out shapes, labels, LEDs, dials and fault boxes, each at a set position.
 * UpdateChipStatus stores the chip in _chip, and updateGUI then connects it to its page property
 * bag and copies register bits, counts and sequencing states into those elements. Data flows only
 * from the model to the drawing; nothing here writes back to the chip. The elements keep no values
 * between calls except the ones updateGUI assigns, and several that it updates are created hidden.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusSystemFactory;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common;
using PRINOMEX.PropertyStuff;
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Summary description for Obderen2937DashboardPicture
	/// </summary>
	public class Obderen2937DashboardPicture : Picture, IChipDashboardPicture
	{
		/// <summary>
		/// This field is replaced on every UpdateChipStatus call and is read only by updateGUI.
		/// </summary>
		CObderen2937Chip _chip;
		/// <summary>
		/// Rounded background panel with a linear gradient. It is the first entry in Elements, so
		/// every other element is drawn over it.
		/// </summary>
		Prodige.Drawing.Rectangle rectangle9;
        /// <summary>
        /// The eight tool-tip pictures get only a location and ToolTipMaximumWidth in
        /// InitializeComponent, and nothing else in this class touches them afterwards.
        /// </summary>
        ToolTipPicture toolTipPicture1;
        ToolTipPicture toolTipPicture2;
        PointText pointText2;
        PointText pointText3;
        ToolTipPicture toolTipPicture3;
        ToolTipPicture toolTipPicture4;
        ToolTipPicture toolTipPicture5;
        ToolTipPicture toolTipPicture6;
        ToolTipPicture toolTipPicture7;
        ToolTipPicture toolTipPicture8;
        Prodige.Drawing.Rectangle rectangle2;
        Prodige.Drawing.Rectangle rectangle7;
        PointText pointText9;
        Prodige.Drawing.Rectangle rectangle6;
        PointText pointText10;
        Prodige.Drawing.Rectangle rectangle8;
        PointText pointText11;
        PointText pointText1;
        PointText pointText4;
        PointText pointText5;
        PointText pointText6;
        PointText pointText7;
        PointText pointText8;
        /// <summary>
        /// Comparator pairs, one pair per channel. The lo side gets the UV threshold and UV trip
        /// bit, and the hi side gets the OV threshold and OV trip bit. Pairs 1 to 5 sit in groups
        /// created with Visible false, and pair 6 is itself created hidden, but updateGUI still
        /// sets all twelve.
        /// </summary>
        Obderen2933ComparatorDashboardIndicator _lo1;
        Obderen2933ComparatorDashboardIndicator _hi1;
        Obderen2933ComparatorDashboardIndicator _lo2;
        Obderen2933ComparatorDashboardIndicator _hi2;
        Obderen2933ComparatorDashboardIndicator _lo3;
        Obderen2933ComparatorDashboardIndicator _hi3;
        Obderen2933ComparatorDashboardIndicator _lo4;
        Obderen2933ComparatorDashboardIndicator _hi4;
        Obderen2933ComparatorDashboardIndicator _lo5;
        Obderen2933ComparatorDashboardIndicator _hi5;
        Obderen2933ComparatorDashboardIndicator _lo6;
        Obderen2933ComparatorDashboardIndicator _hi6;
        /// <summary>
        /// All of these LED-and-label elements are placed in group1, which is created hidden.
        /// updateGUI writes only ledCmp1 to ledCmp6 and ledWP, so the GPIO and GPI LEDs keep their
        /// initial inactive state.
        /// </summary>
        LEDAndLabel ledGpio1In;
        LEDAndLabel ledGpio2In;
        LEDAndLabel ledGPI1;
        LEDAndLabel ledGPI2;
        LEDAndLabel ledCmp1;
        LEDAndLabel ledCmp2;
        LEDAndLabel ledCmp3;
        LEDAndLabel ledCmp4;
        LEDAndLabel ledCmp5;
        LEDAndLabel ledCmp6;
        LEDAndLabel ledWP;
        LEDAndLabel ledGpio3In;
        /// <summary>
        /// The group numbers run opposite to the channels: group6 holds the V1 label and pair 1,
        /// group5 holds V2, group4 V3, group3 V4 and group2 V5.
        /// </summary>
        Group group2;
        Group group3;
        Group group4;
        Group group5;
        Group group6;
        Group group1;
        /// <summary>
        /// Large semi-transparent red text turned by -30 degrees. Its text stays "HW WP!" whichever
        /// lock bit makes it visible.
        /// </summary>
        PointText lblWriteProtectOverlay;
        /// <summary>
        /// Each VirtualLED is placed beside a PointText caption. It only switches between its
        /// ActiveColor and an inactive look through IsLedActive.
        /// </summary>
        VirtualLED ledWriteProtectHW;
        PointText pointText13;
        VirtualLED ledWriteProtectSW;
        PointText pointText16;
        VirtualLED ledFaultPin;
        PointText pointText17;
        VirtualLED ledRstPin;
        PointText pointText18;
        VirtualLED ledMarginPin;
        Prodige.Drawing.Rectangle rectangle3;
        /// <summary>
        /// Fault boxes are filled white and use ActiveBackColor when IsActive is true. Each is set
        /// on every update from the STATUS_INFORMATION register.
        /// </summary>
        FaultIndicatorRectangle rectSeqFault;
        FaultIndicatorRectangle rectOVFault;
        FaultIndicatorRectangle rectUVFault;
        FaultIndicatorRectangle rectDownFault;
        FaultIndicatorRectangle rectUpFault;
        FaultIndicatorRectangle rectControlFault;
        FaultIndicatorRectangle rectOtherFault;
        /// <summary>
        /// Starts with the text "V1" and stays visible with it until the first update sets its text
        /// and visibility from sf_channel.
        /// </summary>
        PointText lblChannelSequenceFault;
        PointText pointText14;
        PointText pointText15;
        PointText pointText19;
        Prodige.Drawing.Rectangle rectangle15;
        PointText pointText27;
        PointText pointText24;
        PointText lblRetryCountTitle;
        FaultIndicatorRectangle rectBackupWritten;
        PointText pointText31;
        PointText lblRetryCountStatus;
        /// <summary>
        /// Shows "n/a" until the first update replaces it with sp_count.
        /// </summary>
        PointText lblTPCount;
        PointText lblBreakpointStatus;
        PointText pointText12;
        /// <summary>
        /// Lime LED driven by the on_state bit of the on/off control register.
        /// </summary>
        VirtualLED ledInternalOn;
        /// <summary>
        /// Dials are declared out of order, but their positions form two rows: 1, 2, 3 from left to
        /// right at the top and 4, 5, 6 below. Every dial has range 0 to 18 with Uv 6 and Ov 12.
        /// updateGUI never changes these values or DialValue; it sets only the four latched and
        /// live flags.
        /// </summary>
        TelemetryStatusDial telemetryStatusDial1;
        TelemetryStatusDial telemetryStatusDial3;
        TelemetryStatusDial telemetryStatusDial6;
        TelemetryStatusDial telemetryStatusDial2;
        TelemetryStatusDial telemetryStatusDial4;
        TelemetryStatusDial telemetryStatusDial5;
        FaultIndicatorRectangle rectSuperFault;
        PointText pointText22;
        PointText pointText23;
        /// <summary>
        /// Rounded panel with a circular path gradient. It is second in Elements, so it is drawn
        /// over rectangle9 and under the rest.
        /// </summary>
        Prodige.Drawing.Rectangle rectangle1;
        /// <summary>
        /// Each direction arrow is a two-point vertical line from y 213 up to y 193 with an arrow
        /// cap at the end. updateGUI only changes its Rotation.
        /// </summary>
        Polyline lineSystemDirection;
        Polyline lineChipDirection;
        /// <summary>
        /// Wait indicators next to the arrows. updateGUI sets only their Done flag.
        /// </summary>
        WaitStatus lineSystemStatus;
        WaitStatus lineChipStatus;
        /// <summary>
        /// Edge-drawn boxes with rounded corners. faultIndicatorRectangle1 frames the chip arrow
        /// and lineChipStatus, and faultIndicatorRectangle2 frames the system pair. updateGUI never
        /// sets their IsActive, so they keep their initial look.
        /// </summary>
        FaultIndicatorRectangle faultIndicatorRectangle1;
        FaultIndicatorRectangle faultIndicatorRectangle2;

        /// <summary>
        /// Only the layout is built here. The values shown stay at their defaults until
        /// UpdateChipStatus is called.
        /// </summary>
        public Obderen2937DashboardPicture()
		{
			// Every field is assigned inside this call, so updateGUI depends on it having already
			// run.
			InitializeComponent();
		}

        /// <summary>
        /// This property always returns true. Values written to it are ignored.
        /// </summary>
        public bool EnableGradientDisplay { get { return true; } set { } }

        /// <summary>
        /// LicenseManager reports Designtime only while a designer is hosting the control.
        /// </summary>
        bool isInDesignMode {get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }}

        /// <summary>
        /// The color map is not used here. All state comes from the chip's register model.
        /// </summary>
        public void UpdateChipStatus(ChipDashboard.ColorMap c, IChip chip)
        {
            // A chip of any other type makes this cast throw InvalidCastException. A null chip
            // passes the cast but fails inside updateGUI.
            _chip = (CObderen2937Chip)chip;
            // The refresh reads the _chip value stored just above. A change in the order of these
            // two lines would redraw from the previously stored chip.
            updateGUI();
        }

        /// <summary>
        /// Every call reads each displayed value from the model again and overwrites the element's
        /// previous state, so the result depends only on the current register model and not on
        /// earlier calls. The order is thresholds, comparator trips, dials, LEDs, sequencing
        /// arrows, pin LEDs, labels, fault boxes and breakpoint text.
        /// </summary>
        void updateGUI()
        {
            // The designer runs this code with no chip or object factory, so updates stop here
            // while the control is being edited.
            if (isInDesignMode)
                return;

            // The property bag must be connected before the model is read, so that the register
            // values below come from this chip's page.
            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(_chip);
            // This runs on every refresh, even when the same chip is passed again.
            _chip.ConnectToPropBag(bag);

            // Model is read once, and all register reads below go through this one reference.
            var modelInstance = _chip.Model;
            

            // Every channel gets its UV and OV thresholds from its own threshold register. All six
            // calls pass the same range register.
            setComparatorThresholds(_lo1, _hi1, modelInstance.V_THRESHOLD_1_OBDEREN2937,modelInstance.V_RANGE_OBDEREN2937);       
            setComparatorThresholds(_lo2, _hi2, modelInstance.V_THRESHOLD_2_OBDEREN2937, modelInstance.V_RANGE_OBDEREN2937);
            setComparatorThresholds(_lo3, _hi3, modelInstance.V_THRESHOLD_3_OBDEREN2937, modelInstance.V_RANGE_OBDEREN2937);
            setComparatorThresholds(_lo4, _hi4, modelInstance.V_THRESHOLD_4_OBDEREN2937, modelInstance.V_RANGE_OBDEREN2937);
            setComparatorThresholds(_lo5, _hi5, modelInstance.V_THRESHOLD_5_OBDEREN2937, modelInstance.V_RANGE_OBDEREN2937);
            setComparatorThresholds(_lo6, _hi6, modelInstance.V_THRESHOLD_6_OBDEREN2937, modelInstance.V_RANGE_OBDEREN2937);


            // The comparators show only the live status. The latched history bits go to the dials
            // below.
            _lo1.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v1_uv_status;
            _lo2.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v2_uv_status;
            _lo3.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v3_uv_status;
            _lo4.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v4_uv_status;
            _lo5.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v5_uv_status;
            _lo6.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v6_uv_status;
            _hi1.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v1_ov_status;
            _hi2.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v2_ov_status;
            _hi3.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v3_ov_status;
            _hi4.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v4_ov_status;
            _hi5.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v5_ov_status;
            _hi6.ComparatorTripped = modelInstance.MONITOR_STATUS_OBDEREN2937.v6_ov_status;

            // Latched values come from the history register, so they can stay set after the live
            // bit has cleared. Each dial shows both the latched and the live value.
            telemetryStatusDial1.OvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v1_ov_sv_fault;
            telemetryStatusDial2.OvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v2_ov_sv_fault;
            telemetryStatusDial3.OvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v3_ov_sv_fault;
            telemetryStatusDial4.OvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v4_ov_sv_fault;
            telemetryStatusDial5.OvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v5_ov_sv_fault;
            telemetryStatusDial6.OvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v6_ov_sv_fault;

            // OvLive repeats the bit already given to _hiN.ComparatorTripped, so the dial and the
            // hi comparator of a channel always agree on the live OV state.
            telemetryStatusDial1.OvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v1_ov_status;
            telemetryStatusDial2.OvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v2_ov_status;
            telemetryStatusDial3.OvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v3_ov_status;
            telemetryStatusDial4.OvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v4_ov_status;
            telemetryStatusDial5.OvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v5_ov_status;
            telemetryStatusDial6.OvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v6_ov_status;


            
            // The UV latched flags come from the uv_sv_fault bits of the same history register
            // used for OV.
            telemetryStatusDial1.UvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v1_uv_sv_fault;
            telemetryStatusDial2.UvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v2_uv_sv_fault;
            telemetryStatusDial3.UvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v3_uv_sv_fault;
            telemetryStatusDial4.UvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v4_uv_sv_fault;
            telemetryStatusDial5.UvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v5_uv_sv_fault;
            telemetryStatusDial6.UvLatched = modelInstance.MONITOR_STATUS_HISTORY_OBDEREN2937.v6_uv_sv_fault;

            // UvLive repeats the bit given to _loN.ComparatorTripped.
            telemetryStatusDial1.UvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v1_uv_status;
            telemetryStatusDial2.UvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v2_uv_status;
            telemetryStatusDial3.UvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v3_uv_status;
            telemetryStatusDial4.UvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v4_uv_status;
            telemetryStatusDial5.UvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v5_uv_status;
            telemetryStatusDial6.UvLive = modelInstance.MONITOR_STATUS_OBDEREN2937.v6_uv_status;

            // This LED combines both lock bits, but it is created with Visible false and so is not
            // drawn.
            ledWP.IsLedActive = modelInstance.WRITE_PROTECTION_OBDEREN2937.sw_lock_bit || modelInstance.WRITE_PROTECTION_OBDEREN2937.hw_lock_bit;

            
            //--leds
            ledCmp1.IsLedActive = modelInstance.MONITOR_STATUS_OBDEREN2937.v1_ov_status || modelInstance.MONITOR_STATUS_OBDEREN2937.v1_uv_status;
            // As with ledCmp1, each channel LED lights when either side of that channel is
            // live-tripped. For example, v2 OV false and UV true lights ledCmp2. These LEDs sit in
            // the hidden group1.
            ledCmp2.IsLedActive = modelInstance.MONITOR_STATUS_OBDEREN2937.v2_ov_status || modelInstance.MONITOR_STATUS_OBDEREN2937.v2_uv_status;
            ledCmp3.IsLedActive = modelInstance.MONITOR_STATUS_OBDEREN2937.v3_ov_status || modelInstance.MONITOR_STATUS_OBDEREN2937.v3_uv_status;
            ledCmp4.IsLedActive = modelInstance.MONITOR_STATUS_OBDEREN2937.v4_ov_status || modelInstance.MONITOR_STATUS_OBDEREN2937.v4_uv_status;
            ledCmp5.IsLedActive = modelInstance.MONITOR_STATUS_OBDEREN2937.v5_ov_status || modelInstance.MONITOR_STATUS_OBDEREN2937.v5_uv_status;
            ledCmp6.IsLedActive = modelInstance.MONITOR_STATUS_OBDEREN2937.v6_ov_status || modelInstance.MONITOR_STATUS_OBDEREN2937.v6_uv_status;
                
            //--line
            Boolean chipRunningUp = (((modelInstance.STATUS_INFORMATION_OBDEREN2937.local_seq_status == Obderen2937StatusWordRegModel.eSequencingtStatus.DoneSequencingUp)
                || (modelInstance.STATUS_INFORMATION_OBDEREN2937.local_seq_status == Obderen2937StatusWordRegModel.eSequencingtStatus.SequencingUpInProgress)));
            // DoneSequencingUp appears in both the "up" and the "down" test, so in that state the
            // arrow points up and the wait indicator also shows Done. The ready state sets only
            // the down flag, which gives a rotated arrow with Done set.
            Boolean chipRunningDown = ((modelInstance.STATUS_INFORMATION_OBDEREN2937.local_seq_status == Obderen2937StatusWordRegModel.eSequencingtStatus.ready)
                || (modelInstance.STATUS_INFORMATION_OBDEREN2937.local_seq_status == Obderen2937StatusWordRegModel.eSequencingtStatus.DoneSequencingUp));

            // ledInternalOn takes its value from a different register than the sequencing states
            // read next.
            ledInternalOn.IsLedActive = modelInstance.STATUS_ON_OFF_CONTROL_OBDEREN2937.on_state;

            // The system-level flags use the same state rules as the chip-level flags above, but
            // read group_seq_status instead of local_seq_status.
            Boolean systemRunningUp = (((modelInstance.STATUS_INFORMATION_OBDEREN2937.group_seq_status == Obderen2937StatusWordRegModel.eSequencingtStatus.DoneSequencingUp)
                || (modelInstance.STATUS_INFORMATION_OBDEREN2937.group_seq_status == Obderen2937StatusWordRegModel.eSequencingtStatus.SequencingUpInProgress)));
            // Worked case: with group_seq_status SequencingUpInProgress, systemRunningUp is true
            // and systemRunningDown is false, which gives rotation 0 with Done false.
            Boolean systemRunningDown = ((modelInstance.STATUS_INFORMATION_OBDEREN2937.group_seq_status == Obderen2937StatusWordRegModel.eSequencingtStatus.ready)
                || (modelInstance.STATUS_INFORMATION_OBDEREN2937.group_seq_status == Obderen2937StatusWordRegModel.eSequencingtStatus.DoneSequencingUp));

            // With rotation 0 the arrow points as drawn, toward the second point of the polyline,
            // where the arrow cap sits. With 180 it is turned around. Any state that is neither
            // DoneSequencingUp nor SequencingUpInProgress gets 180.
            lineChipDirection.Rotation = (float)(chipRunningUp ? 0 : 180);
            lineSystemDirection.Rotation = (float)(systemRunningUp ? 0 : 180);
            // Done follows the down flag and not the up flag. A state that is none of ready,
            // DoneSequencingUp or SequencingUpInProgress leaves Done false and turns the arrow to
            // 180.
            lineChipStatus.Done = chipRunningDown;
            lineSystemStatus.Done = systemRunningDown;
            
            // sp_count is shown as a plain number, replacing the initial "n/a".
            lblTPCount.Text = modelInstance.SEQ_POSITION_COUNT_OBDEREN2937.sp_count.ToString();
            
            // The fault LED is lit when faultb_state is false, so the LED shows the inverse of the
            // register bit. Dropping the negation would light it in the opposite state.
            ledFaultPin.IsLedActive = !modelInstance.STATUS_FAULT_RESPONSE_OBDEREN2937.faultb_state;
            // This overrides the Red set in InitializeComponent on every update. After the first
            // UpdateChipStatus the reset LED always lights in Gold.
            ledRstPin.ActiveColor = Color.Gold;
            // Unlike the fault LED, the reset and margin LEDs show their register bits without
            // inversion.
            ledRstPin.IsLedActive = modelInstance.MONITOR_STATUS_OBDEREN2937.rstb_status;
            // Margin keeps the Gold color given in InitializeComponent, and no override is needed
            // here.
            ledMarginPin.IsLedActive = modelInstance.MONITOR_STATUS_OBDEREN2937.margin_status;
           
            // These two LEDs and the overlay below read STATUS_WRITE_PROTECTION, while ledWP above
            // reads WRITE_PROTECTION.
            ledWriteProtectHW.IsLedActive = modelInstance.STATUS_WRITE_PROTECTION_OBDEREN2937.hw_lock_bit;
            ledWriteProtectSW.IsLedActive = modelInstance.STATUS_WRITE_PROTECTION_OBDEREN2937.sw_lock_bit;

            // A channel value of 0 hides the label. Any other value is shown as text, for example
            // 3 gives "CH. 3". The text is still written while the label is hidden.
            lblChannelSequenceFault.Visible = modelInstance.STATUS_INFORMATION_OBDEREN2937.sf_channel != 0;
            lblChannelSequenceFault.Text = string.Format("CH. {0}",modelInstance.STATUS_INFORMATION_OBDEREN2937.sf_channel);           
            
            // The chained assignment gives the title and the value the same visibility. A retry
            // count of 0 hides both, and 2 shows "Retry Count" with "2".
            lblRetryCountTitle.Visible = lblRetryCountStatus.Visible = modelInstance.STATUS_FAULT_RESPONSE_OBDEREN2937.status_retry_count > 0;
            lblRetryCountStatus.Text = modelInstance.STATUS_FAULT_RESPONSE_OBDEREN2937.status_retry_count.ToString();
           
            // The overlay is shown when either the hardware or the software lock bit is set.
            lblWriteProtectOverlay.Visible = modelInstance.STATUS_WRITE_PROTECTION_OBDEREN2937.hw_lock_bit || modelInstance.STATUS_WRITE_PROTECTION_OBDEREN2937.sw_lock_bit;
            
            // The same kind of override applies here. The backup indicator is set up with Red but
            // lights in Gold once an update has run.
            rectBackupWritten.ActiveBackColor = Color.Gold;
            // The mb_state bit of STATUS_INFORMATION drives this box.
            rectBackupWritten.IsActive = modelInstance.STATUS_INFORMATION_OBDEREN2937.mb_state;
            
            //--faults
            rectControlFault.IsActive = modelInstance.STATUS_INFORMATION_OBDEREN2937.seq_control_fault;
            // Each of these boxes mirrors exactly one STATUS_INFORMATION bit. The two summary
            // boxes below combine pairs of the same bits.
            rectDownFault.IsActive = modelInstance.STATUS_INFORMATION_OBDEREN2937.seq_down_fault;
            rectUpFault.IsActive = modelInstance.STATUS_INFORMATION_OBDEREN2937.seq_up_fault;
            rectUVFault.IsActive = modelInstance.STATUS_INFORMATION_OBDEREN2937.uv_fault;
            rectOVFault.IsActive = modelInstance.STATUS_INFORMATION_OBDEREN2937.ov_fault;
            rectOtherFault.IsActive = modelInstance.STATUS_INFORMATION_OBDEREN2937.other_fault;
            // SEQ is a summary box that lights when either the up or the down sequencing fault is
            // set.
            rectSeqFault.IsActive = modelInstance.STATUS_INFORMATION_OBDEREN2937.seq_up_fault || modelInstance.STATUS_INFORMATION_OBDEREN2937.seq_down_fault;
            // SUPER lights when either the UV or the OV summary fault is set.
            rectSuperFault.IsActive = modelInstance.STATUS_INFORMATION_OBDEREN2937.uv_fault || modelInstance.STATUS_INFORMATION_OBDEREN2937.ov_fault;

            // When bp_enable is false the label reads "None" whatever sp_bp_test holds. The hit
            // message appears only while a breakpoint is enabled.
            if (modelInstance.BREAK_POINT_OBDEREN2937.bp_enable)
            {
                // A breakpoint hit takes priority over showing the configured position. Otherwise
                // a bp_value of 5 shows "BP@TP5".
                if (modelInstance.SEQ_POSITION_COUNT_OBDEREN2937.sp_bp_test)
                    lblBreakpointStatus.Text = "Break point hit!";
                else
                    lblBreakpointStatus.Text = "BP@TP" + modelInstance.BREAK_POINT_OBDEREN2937.bp_value;
            }
            else
                lblBreakpointStatus.Text = "None";
          
        }

        /// <summary>
        /// The lo indicator gets the UV threshold with false and the hi indicator gets the OV
        /// threshold with true. The flag tells the two sides of the comparator pair apart.
        /// </summary>
        void setComparatorThresholds(
            Obderen2933ComparatorDashboardIndicator loIndicator,
            Obderen2933ComparatorDashboardIndicator hiIndicator, 
            Obderen2937VThresholdRegModel thr,
            Obderen2937VRangeRegModel config)
        {

            // Both thresholds come from thr. The config argument is accepted but not read in this
            // method.
            loIndicator.SetThreshold(thr.uv_threshold, false);
            // The OV value goes to the hi indicator, so swapping the indicator arguments in the
            // calls above would swap which side shows which limit.
            hiIndicator.SetThreshold(thr.ov_threshold, true);
       
        }
        
        /// <summary>
        /// Each element is wrapped in BeginInit and EndInit so its properties are applied as one
        /// batch. The elements are added to the picture before EndInit is called. Later entries in
        /// Elements are drawn over earlier ones, so the write-protect overlay, added last, sits on
        /// top.
        /// </summary>
        void InitializeComponent()
		{
			Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 = new Prodige.Drawing.Styles.LinearGradientFill();
			Prodige.Drawing.Styles.TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance3 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance4 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance5 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance6 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance7 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance8 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance9 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance10 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance11 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance12 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance13 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance14 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance15 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance16 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance17 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance19 = new Prodige.Drawing.Styles.TextAppearance(Color.FromArgb(92, 255, 0, 0));
			Prodige.Drawing.Styles.TextAppearance textAppearance20 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance21 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance22 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance23 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance25 = new Prodige.Drawing.Styles.TextAppearance(Color.Red);
			Prodige.Drawing.Styles.TextAppearance textAppearance26 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance27 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance28 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance29 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance30 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance31 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance32 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance33 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance34 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance35 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance36 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance37 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance38 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance39 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance40 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance41 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance42 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance43 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Circular);
			Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(Color.Black);
			Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(Color.Black);
			Prodige.Drawing.Styles.TextAppearance textAppearance44 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance45 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance46 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance47 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance48 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance49 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance50 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance51 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.RenderAppearance renderAppearance1 = new Prodige.Drawing.Styles.RenderAppearance();
			Prodige.Drawing.Styles.RenderAppearance renderAppearance2 = new Prodige.Drawing.Styles.RenderAppearance();
			Prodige.Drawing.Styles.RenderAppearance renderAppearance3 = new Prodige.Drawing.Styles.RenderAppearance();
			Prodige.Drawing.Styles.RenderAppearance renderAppearance4 = new Prodige.Drawing.Styles.RenderAppearance();
			Prodige.Drawing.Styles.RenderAppearance renderAppearance5 = new Prodige.Drawing.Styles.RenderAppearance();
			Prodige.Drawing.Styles.RenderAppearance renderAppearance6 = new Prodige.Drawing.Styles.RenderAppearance();
			Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke();
			Prodige.Drawing.Styles.Stroke stroke4 = new Prodige.Drawing.Styles.Stroke();
			this.rectangle9 = new Prodige.Drawing.Rectangle();
			this.pointText2 = new Prodige.Drawing.PointText();
			this.pointText3 = new Prodige.Drawing.PointText();
			this.rectangle2 = new Prodige.Drawing.Rectangle();
			this.rectangle7 = new Prodige.Drawing.Rectangle();
			this.pointText9 = new Prodige.Drawing.PointText();
			this.rectangle6 = new Prodige.Drawing.Rectangle();
			this.pointText10 = new Prodige.Drawing.PointText();
			this.rectangle8 = new Prodige.Drawing.Rectangle();
			this.pointText11 = new Prodige.Drawing.PointText();
			this.pointText1 = new Prodige.Drawing.PointText();
			this.pointText4 = new Prodige.Drawing.PointText();
			this.pointText5 = new Prodige.Drawing.PointText();
			this.pointText6 = new Prodige.Drawing.PointText();
			this.pointText7 = new Prodige.Drawing.PointText();
			this.pointText8 = new Prodige.Drawing.PointText();
			this.group2 = new Prodige.Drawing.Group();
			this._lo5 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this._hi5 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this.group3 = new Prodige.Drawing.Group();
			this._lo4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this._hi4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this.group4 = new Prodige.Drawing.Group();
			this._lo3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this._hi3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this.group5 = new Prodige.Drawing.Group();
			this._lo2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this._hi2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this.group6 = new Prodige.Drawing.Group();
			this._lo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this._hi1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this.group1 = new Prodige.Drawing.Group();
			this.ledGpio1In = new LEDAndLabel();
			this.ledGpio2In = new LEDAndLabel();
			this.ledGPI1 = new LEDAndLabel();
			this.ledGPI2 = new LEDAndLabel();
			this.ledCmp1 = new LEDAndLabel();
			this.ledCmp2 = new LEDAndLabel();
			this.ledCmp3 = new LEDAndLabel();
			this.ledCmp4 = new LEDAndLabel();
			this.ledCmp5 = new LEDAndLabel();
			this.ledCmp6 = new LEDAndLabel();
			this.ledWP = new LEDAndLabel();
			this.ledGpio3In = new LEDAndLabel();
			this.lblWriteProtectOverlay = new Prodige.Drawing.PointText();
			this.pointText13 = new Prodige.Drawing.PointText();
			this.pointText16 = new Prodige.Drawing.PointText();
			this.pointText17 = new Prodige.Drawing.PointText();
			this.pointText18 = new Prodige.Drawing.PointText();
			this.rectangle3 = new Prodige.Drawing.Rectangle();
			this.lblChannelSequenceFault = new Prodige.Drawing.PointText();
			this.pointText14 = new Prodige.Drawing.PointText();
			this.pointText15 = new Prodige.Drawing.PointText();
			this.pointText19 = new Prodige.Drawing.PointText();
			this.rectangle15 = new Prodige.Drawing.Rectangle();
			this.pointText27 = new Prodige.Drawing.PointText();
			this.pointText24 = new Prodige.Drawing.PointText();
			this.lblRetryCountTitle = new Prodige.Drawing.PointText();
			this.pointText31 = new Prodige.Drawing.PointText();
			this.lblRetryCountStatus = new Prodige.Drawing.PointText();
			this.lblTPCount = new Prodige.Drawing.PointText();
			this.lblBreakpointStatus = new Prodige.Drawing.PointText();
			this.pointText12 = new Prodige.Drawing.PointText();
			this.pointText22 = new Prodige.Drawing.PointText();
			this.pointText23 = new Prodige.Drawing.PointText();
			this.rectangle1 = new Prodige.Drawing.Rectangle();
			this.lineSystemDirection = new Prodige.Drawing.Polyline();
			this.lineChipDirection = new Prodige.Drawing.Polyline();
			this.toolTipPicture1 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture2 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture3 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture4 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture5 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture6 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture7 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture8 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this._lo6 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this._hi6 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
			this.ledWriteProtectHW = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
			this.ledWriteProtectSW = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
			this.ledFaultPin = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
			this.ledRstPin = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
			this.ledMarginPin = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
			this.rectSeqFault = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
			this.rectOVFault = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
			this.rectUVFault = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
			this.rectDownFault = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
			this.rectUpFault = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
			this.rectControlFault = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
			this.rectOtherFault = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
			this.rectBackupWritten = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
			this.ledInternalOn = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
			this.telemetryStatusDial1 = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
			this.telemetryStatusDial3 = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
			this.telemetryStatusDial6 = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
			this.telemetryStatusDial2 = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
			this.telemetryStatusDial4 = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
			this.telemetryStatusDial5 = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
			this.rectSuperFault = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
			this.lineSystemStatus = new OBDEREN.PRINOMEX.UserInterface.Controls.WaitStatus();
			this.lineChipStatus = new OBDEREN.PRINOMEX.UserInterface.Controls.WaitStatus();
			this.faultIndicatorRectangle1 = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
			this.faultIndicatorRectangle2 = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
			((System.ComponentModel.ISupportInitialize)(this._lo5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lo4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lo3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledGpio1In)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledGpio2In)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledGPI1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledGPI2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledWP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledGpio3In)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lo6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledWriteProtectHW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledWriteProtectSW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledFaultPin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledRstPin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledMarginPin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledInternalOn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lineSystemStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lineChipStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// rectangle9
			// 
			this.rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
			linearGradientFill1.Angle = 235F;
			linearGradientFill1.EndColor = Color.Gainsboro;
			linearGradientFill1.StartColor = Color.DarkGray;
			this.rectangle9.Fill = linearGradientFill1;
			this.rectangle9.Location = new Prodige.Drawing.Vector(15F, -48F);
			this.rectangle9.Size = new Prodige.Drawing.FSize(549F, 327F);
			// 
			// pointText2
			// 
			this.pointText2.Location = new Prodige.Drawing.Vector(112.75F, 25.74771F);
			this.pointText2.Text = "Telemetry";
			textAppearance1.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText2.TextAppearance = textAppearance1;
			this.pointText2.Visible = false;
			// 
			// pointText3
			// 
			this.pointText3.Location = new Prodige.Drawing.Vector(206.7679F, 28F);
			this.pointText3.Text = "Undervoltage";
			textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText3.TextAppearance = textAppearance2;
			this.pointText3.Visible = false;
			// 
			// rectangle2
			// 
			this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle2.Location = new Prodige.Drawing.Vector(268F, 185.2887F);
			this.rectangle2.Size = new Prodige.Drawing.FSize(82.95041F, 31.7113F);
			this.rectangle2.Text = "Fault";
			this.rectangle2.Visible = false;
			// 
			// rectangle7
			// 
			this.rectangle7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.rectangle7.Location = new Prodige.Drawing.Vector(276F, 218.7835F);
			this.rectangle7.Size = new Prodige.Drawing.FSize(106F, 14.2165F);
			this.rectangle7.Text = "SEQUENCE";
			textAppearance3.Size = 8F;
			this.rectangle7.TextAppearance = textAppearance3;
			this.rectangle7.Visible = false;
			// 
			// pointText9
			// 
			this.pointText9.Location = new Prodige.Drawing.Vector(205.75F, 1.5F);
			this.pointText9.Text = "Status Words";
			textAppearance4.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText9.TextAppearance = textAppearance4;
			// 
			// rectangle6
			// 
			this.rectangle6.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle6.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.rectangle6.Location = new Prodige.Drawing.Vector(43F, 13F);
			this.rectangle6.Size = new Prodige.Drawing.FSize(325.5F, 134.25F);
			// 
			// pointText10
			// 
			this.pointText10.Location = new Prodige.Drawing.Vector(330.7679F, 1F);
			this.pointText10.Text = "Hardware Config";
			textAppearance5.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText10.TextAppearance = textAppearance5;
			// 
			// rectangle8
			// 
			this.rectangle8.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.rectangle8.Location = new Prodige.Drawing.Vector(257F, 13F);
			this.rectangle8.Size = new Prodige.Drawing.FSize(145F, 238F);
			// 
			// pointText11
			// 
			this.pointText11.Location = new Prodige.Drawing.Vector(257.7679F, -28F);
			this.pointText11.Text = "Comparators";
			textAppearance6.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText11.TextAppearance = textAppearance6;
			// 
			// pointText1
			// 
			this.pointText1.Location = new Prodige.Drawing.Vector(63F, 52.5F);
			this.pointText1.Text = "V1";
			textAppearance7.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText1.TextAppearance = textAppearance7;
			// 
			// pointText4
			// 
			this.pointText4.Location = new Prodige.Drawing.Vector(63F, 88.5F);
			this.pointText4.Text = "V2";
			textAppearance8.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText4.TextAppearance = textAppearance8;
			// 
			// pointText5
			// 
			this.pointText5.Location = new Prodige.Drawing.Vector(63F, 124.5F);
			this.pointText5.Text = "V3";
			textAppearance9.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText5.TextAppearance = textAppearance9;
			// 
			// pointText6
			// 
			this.pointText6.Location = new Prodige.Drawing.Vector(241.5F, 208F);
			this.pointText6.Text = "V4";
			textAppearance10.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText6.TextAppearance = textAppearance10;
			// 
			// pointText7
			// 
			this.pointText7.Location = new Prodige.Drawing.Vector(241.5F, 244F);
			this.pointText7.Text = "V5";
			textAppearance11.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText7.TextAppearance = textAppearance11;
			// 
			// pointText8
			// 
			this.pointText8.Location = new Prodige.Drawing.Vector(238.8644F, 243.922F);
			this.pointText8.Text = "V6";
			textAppearance12.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText8.TextAppearance = textAppearance12;
			this.pointText8.Visible = false;
			// 
			// group2
			// 
			this.group2.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText7,
            this._lo5,
            this._hi5});
			textAppearance13.FontStyle = System.Drawing.FontStyle.Bold;
			this.group2.TextAppearance = textAppearance13;
			this.group2.Visible = false;
			// 
			// _lo5
			// 
			this._lo5.ComparatorTripped = false;
			this._lo5.Location = new Prodige.Drawing.Vector(270.5F, 228.5F);
			this._lo5.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			// 
			// _hi5
			// 
			this._hi5.ComparatorTripped = false;
			this._hi5.Location = new Prodige.Drawing.Vector(345.5F, 228.5F);
			this._hi5.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			// 
			// group3
			// 
			this.group3.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText6,
            this._lo4,
            this._hi4});
			textAppearance14.FontStyle = System.Drawing.FontStyle.Bold;
			this.group3.TextAppearance = textAppearance14;
			this.group3.Visible = false;
			// 
			// _lo4
			// 
			this._lo4.ComparatorTripped = false;
			this._lo4.Location = new Prodige.Drawing.Vector(270.5F, 192.5F);
			this._lo4.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			// 
			// _hi4
			// 
			this._hi4.ComparatorTripped = false;
			this._hi4.Location = new Prodige.Drawing.Vector(345.5F, 192.5F);
			this._hi4.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			// 
			// group4
			// 
			this.group4.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText5,
            this._lo3,
            this._hi3});
			textAppearance15.FontStyle = System.Drawing.FontStyle.Bold;
			this.group4.TextAppearance = textAppearance15;
			this.group4.Visible = false;
			// 
			// _lo3
			// 
			this._lo3.ComparatorTripped = false;
			this._lo3.Location = new Prodige.Drawing.Vector(92F, 109F);
			this._lo3.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			// 
			// _hi3
			// 
			this._hi3.ComparatorTripped = false;
			this._hi3.Location = new Prodige.Drawing.Vector(167F, 109F);
			this._hi3.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			// 
			// group5
			// 
			this.group5.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText4,
            this._lo2,
            this._hi2});
			textAppearance16.FontStyle = System.Drawing.FontStyle.Bold;
			this.group5.TextAppearance = textAppearance16;
			this.group5.Visible = false;
			// 
			// _lo2
			// 
			this._lo2.ComparatorTripped = false;
			this._lo2.Location = new Prodige.Drawing.Vector(92F, 73F);
			this._lo2.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			// 
			// _hi2
			// 
			this._hi2.ComparatorTripped = false;
			this._hi2.Location = new Prodige.Drawing.Vector(167F, 73F);
			this._hi2.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			// 
			// group6
			// 
			this.group6.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText1,
            this._lo1,
            this._hi1});
			textAppearance17.FontStyle = System.Drawing.FontStyle.Bold;
			this.group6.TextAppearance = textAppearance17;
			this.group6.Visible = false;
			// 
			// _lo1
			// 
			this._lo1.ComparatorTripped = false;
			this._lo1.Location = new Prodige.Drawing.Vector(92F, 37F);
			this._lo1.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			// 
			// _hi1
			// 
			this._hi1.ComparatorTripped = false;
			this._hi1.Location = new Prodige.Drawing.Vector(167F, 37F);
			this._hi1.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			// 
			// group1
			// 
			this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle2,
            this.rectangle7,
            this.pointText10,
            this.rectangle8,
            this.ledGpio1In,
            this.ledGpio2In,
            this.ledGPI1,
            this.ledGPI2,
            this.ledCmp1,
            this.ledCmp2,
            this.ledCmp3,
            this.ledCmp4,
            this.ledCmp5,
            this.ledCmp6,
            this.ledWP,
            this.ledGpio3In});
			this.group1.Visible = false;
			// 
			// ledGpio1In
			// 
			this.ledGpio1In.ActiveColor = Color.Red;
			this.ledGpio1In.ActiveText = "GPIO1 Pin Low";
			this.ledGpio1In.BackgroundRectColor = Color.Gray;
			this.ledGpio1In.ChangeBackgroundColors = false;
			this.ledGpio1In.ExpandWhenAround = false;
			this.ledGpio1In.InactiveText = "GPIO1 Pin High";
			this.ledGpio1In.IsLedActive = false;
			this.ledGpio1In.Label = "GPIO1 In";
			this.ledGpio1In.Location = new Prodige.Drawing.Vector(384F, 59.6488F);
			this.ledGpio1In.ShowLed = true;
			this.ledGpio1In.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledGpio1In.UseBackgroundRect = false;
			// 
			// ledGpio2In
			// 
			this.ledGpio2In.ActiveColor = Color.Red;
			this.ledGpio2In.ActiveText = "GPIO1 Pin Low";
			this.ledGpio2In.BackgroundRectColor = Color.Gray;
			this.ledGpio2In.ChangeBackgroundColors = false;
			this.ledGpio2In.ExpandWhenAround = false;
			this.ledGpio2In.InactiveText = "GPIO1 Pin High";
			this.ledGpio2In.IsLedActive = false;
			this.ledGpio2In.Label = "GPIO2 In";
			this.ledGpio2In.Location = new Prodige.Drawing.Vector(384F, 40.76587F);
			this.ledGpio2In.ShowLed = true;
			this.ledGpio2In.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledGpio2In.UseBackgroundRect = false;
			// 
			// ledGPI1
			// 
			this.ledGPI1.ActiveColor = Color.Lime;
			this.ledGPI1.ActiveText = "GPIO1 Pin Low";
			this.ledGPI1.BackgroundRectColor = Color.Gray;
			this.ledGPI1.ChangeBackgroundColors = false;
			this.ledGPI1.ExpandWhenAround = false;
			this.ledGPI1.InactiveText = "GPIO1 Pin High";
			this.ledGPI1.IsLedActive = false;
			this.ledGPI1.Label = "GPI1 Status";
			this.ledGPI1.Location = new Prodige.Drawing.Vector(259F, 45.88293F);
			this.ledGPI1.ShowLed = true;
			this.ledGPI1.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledGPI1.UseBackgroundRect = false;
			// 
			// ledGPI2
			// 
			this.ledGPI2.ActiveColor = Color.Lime;
			this.ledGPI2.ActiveText = "GPIO1 Pin Low";
			this.ledGPI2.BackgroundRectColor = Color.Gray;
			this.ledGPI2.ChangeBackgroundColors = false;
			this.ledGPI2.ExpandWhenAround = false;
			this.ledGPI2.InactiveText = "GPIO1 Pin High";
			this.ledGPI2.IsLedActive = false;
			this.ledGPI2.Label = "GPI2 Status";
			this.ledGPI2.Location = new Prodige.Drawing.Vector(259F, 27F);
			this.ledGPI2.ShowLed = true;
			this.ledGPI2.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledGPI2.UseBackgroundRect = false;
			// 
			// ledCmp1
			// 
			this.ledCmp1.ActiveColor = Color.Lime;
			this.ledCmp1.ActiveText = "GPIO1 Pin Low";
			this.ledCmp1.BackgroundRectColor = Color.Gray;
			this.ledCmp1.ChangeBackgroundColors = false;
			this.ledCmp1.ExpandWhenAround = false;
			this.ledCmp1.InactiveText = "GPIO1 Pin High";
			this.ledCmp1.IsLedActive = false;
			this.ledCmp1.Label = "GPIO1 Status";
			this.ledCmp1.Location = new Prodige.Drawing.Vector(384F, 204.8293F);
			this.ledCmp1.ShowLed = true;
			this.ledCmp1.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledCmp1.UseBackgroundRect = false;
			// 
			// ledCmp2
			// 
			this.ledCmp2.ActiveColor = Color.Lime;
			this.ledCmp2.ActiveText = "GPIO1 Pin Low";
			this.ledCmp2.BackgroundRectColor = Color.Gray;
			this.ledCmp2.ChangeBackgroundColors = false;
			this.ledCmp2.ExpandWhenAround = false;
			this.ledCmp2.InactiveText = "GPIO1 Pin High";
			this.ledCmp2.IsLedActive = false;
			this.ledCmp2.Label = "GPIO Status";
			this.ledCmp2.Location = new Prodige.Drawing.Vector(384F, 185.9463F);
			this.ledCmp2.ShowLed = true;
			this.ledCmp2.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledCmp2.UseBackgroundRect = false;
			// 
			// ledCmp3
			// 
			this.ledCmp3.ActiveColor = Color.Lime;
			this.ledCmp3.ActiveText = "GPIO1 Pin Low";
			this.ledCmp3.BackgroundRectColor = Color.Gray;
			this.ledCmp3.ChangeBackgroundColors = false;
			this.ledCmp3.ExpandWhenAround = false;
			this.ledCmp3.InactiveText = "GPIO1 Pin High";
			this.ledCmp3.IsLedActive = false;
			this.ledCmp3.Label = "GPIO1 Status";
			this.ledCmp3.Location = new Prodige.Drawing.Vector(384F, 167.0634F);
			this.ledCmp3.ShowLed = true;
			this.ledCmp3.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledCmp3.UseBackgroundRect = false;
			// 
			// ledCmp4
			// 
			this.ledCmp4.ActiveColor = Color.Lime;
			this.ledCmp4.ActiveText = "GPIO1 Pin Low";
			this.ledCmp4.BackgroundRectColor = Color.Gray;
			this.ledCmp4.ChangeBackgroundColors = false;
			this.ledCmp4.ExpandWhenAround = false;
			this.ledCmp4.InactiveText = "GPIO1 Pin High";
			this.ledCmp4.IsLedActive = false;
			this.ledCmp4.Label = "GPIO1 Status";
			this.ledCmp4.Location = new Prodige.Drawing.Vector(384F, 148.1805F);
			this.ledCmp4.ShowLed = true;
			this.ledCmp4.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledCmp4.UseBackgroundRect = false;
			// 
			// ledCmp5
			// 
			this.ledCmp5.ActiveColor = Color.Lime;
			this.ledCmp5.ActiveText = "GPIO1 Pin Low";
			this.ledCmp5.BackgroundRectColor = Color.Gray;
			this.ledCmp5.ChangeBackgroundColors = false;
			this.ledCmp5.ExpandWhenAround = false;
			this.ledCmp5.InactiveText = "GPIO1 Pin High";
			this.ledCmp5.IsLedActive = false;
			this.ledCmp5.Label = "GPIO1 Status";
			this.ledCmp5.Location = new Prodige.Drawing.Vector(384F, 129.2975F);
			this.ledCmp5.ShowLed = true;
			this.ledCmp5.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledCmp5.UseBackgroundRect = false;
			// 
			// ledCmp6
			// 
			this.ledCmp6.ActiveColor = Color.Lime;
			this.ledCmp6.ActiveText = "GPIO1 Pin Low";
			this.ledCmp6.BackgroundRectColor = Color.Gray;
			this.ledCmp6.ChangeBackgroundColors = false;
			this.ledCmp6.ExpandWhenAround = false;
			this.ledCmp6.InactiveText = "GPIO1 Pin High";
			this.ledCmp6.IsLedActive = false;
			this.ledCmp6.Label = "GPIO1 Status";
			this.ledCmp6.Location = new Prodige.Drawing.Vector(384F, 110.4146F);
			this.ledCmp6.ShowLed = true;
			this.ledCmp6.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledCmp6.UseBackgroundRect = false;
			// 
			// ledWP
			// 
			this.ledWP.ActiveColor = Color.Red;
			this.ledWP.ActiveText = null;
			this.ledWP.BackgroundRectColor = Color.Gray;
			this.ledWP.ChangeBackgroundColors = false;
			this.ledWP.ExpandWhenAround = false;
			this.ledWP.InactiveText = null;
			this.ledWP.IsLedActive = false;
			this.ledWP.Label = "Write Protect";
			this.ledWP.Location = new Prodige.Drawing.Vector(259F, 27F);
			this.ledWP.ShowLed = true;
			this.ledWP.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledWP.UseBackgroundRect = false;
			this.ledWP.Visible = false;
			// 
			// ledGpio3In
			// 
			this.ledGpio3In.ActiveColor = Color.Red;
			this.ledGpio3In.ActiveText = "GPIO1 Pin Low";
			this.ledGpio3In.BackgroundRectColor = Color.Gray;
			this.ledGpio3In.ChangeBackgroundColors = false;
			this.ledGpio3In.ExpandWhenAround = false;
			this.ledGpio3In.InactiveText = "GPIO1 Pin High";
			this.ledGpio3In.IsLedActive = false;
			this.ledGpio3In.Label = "GPIO3 In";
			this.ledGpio3In.Location = new Prodige.Drawing.Vector(384F, 21.88293F);
			this.ledGpio3In.ShowLed = true;
			this.ledGpio3In.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
			this.ledGpio3In.UseBackgroundRect = false;
			// 
			// lblWriteProtectOverlay
			// 
			this.lblWriteProtectOverlay.Location = new Prodige.Drawing.Vector(276F, 109.5F);
			this.lblWriteProtectOverlay.Rotation = -30F;
			this.lblWriteProtectOverlay.Text = "HW WP!";
			textAppearance19.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance19.Size = 36F;
			this.lblWriteProtectOverlay.TextAppearance = textAppearance19;
			this.lblWriteProtectOverlay.Visible = false;
			// 
			// pointText13
			// 
			this.pointText13.Location = new Prodige.Drawing.Vector(467.5179F, 199.25F);
			this.pointText13.Text = "Write Protect";
			textAppearance20.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText13.TextAppearance = textAppearance20;
			// 
			// pointText16
			// 
			this.pointText16.Location = new Prodige.Drawing.Vector(487.7679F, 39F);
			this.pointText16.Text = "Fault";
			textAppearance21.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance21.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText16.TextAppearance = textAppearance21;
			// 
			// pointText17
			// 
			this.pointText17.Location = new Prodige.Drawing.Vector(487.7679F, 99F);
			this.pointText17.Text = "Margin";
			textAppearance22.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance22.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText17.TextAppearance = textAppearance22;
			// 
			// pointText18
			// 
			this.pointText18.Location = new Prodige.Drawing.Vector(487.7679F, 69F);
			this.pointText18.Text = "RST";
			textAppearance23.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance23.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText18.TextAppearance = textAppearance23;
			// 
			// rectangle3
			// 
			this.rectangle3.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.rectangle3.Location = new Prodige.Drawing.Vector(47.5F, 171.5F);
			this.rectangle3.Size = new Prodige.Drawing.FSize(108.5F, 90.25F);
			// 
			// lblChannelSequenceFault
			// 
			this.lblChannelSequenceFault.Location = new Prodige.Drawing.Vector(235.0179F, 221.75F);
			this.lblChannelSequenceFault.Text = "V1";
			textAppearance25.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance25.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textAppearance25.Size = 9F;
			this.lblChannelSequenceFault.TextAppearance = textAppearance25;
			// 
			// pointText14
			// 
			this.pointText14.Location = new Prodige.Drawing.Vector(488.5179F, 220.25F);
			this.pointText14.Text = "or Alert";
			textAppearance26.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance26.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText14.TextAppearance = textAppearance26;
			// 
			// pointText15
			// 
			this.pointText15.Location = new Prodige.Drawing.Vector(488.5179F, 247.25F);
			this.pointText15.Text = "or Alert";
			textAppearance27.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance27.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText15.TextAppearance = textAppearance27;
			// 
			// pointText19
			// 
			this.pointText19.Location = new Prodige.Drawing.Vector(51.76794F, 160.5F);
			this.pointText19.Text = "Off/On";
			textAppearance28.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance28.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText19.TextAppearance = textAppearance28;
			// 
			// rectangle15
			// 
			this.rectangle15.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle15.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.rectangle15.Location = new Prodige.Drawing.Vector(222F, 204F);
			this.rectangle15.Size = new Prodige.Drawing.FSize(226F, 57F);
			// 
			// pointText27
			// 
			this.pointText27.Location = new Prodige.Drawing.Vector(279.7679F, 189F);
			this.pointText27.Text = "Faults";
			textAppearance29.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance29.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText27.TextAppearance = textAppearance29;
			// 
			// pointText24
			// 
			this.pointText24.Location = new Prodige.Drawing.Vector(88.76794F, 233.75F);
			this.pointText24.Text = "Breakpoint";
			textAppearance30.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance30.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			textAppearance30.Size = 9F;
			this.pointText24.TextAppearance = textAppearance30;
			// 
			// lblRetryCountTitle
			// 
			this.lblRetryCountTitle.Location = new Prodige.Drawing.Vector(403.7679F, 225F);
			this.lblRetryCountTitle.Text = "Retry Count";
			textAppearance31.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance31.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textAppearance31.Size = 9F;
			this.lblRetryCountTitle.TextAppearance = textAppearance31;
			// 
			// pointText31
			// 
			this.pointText31.Location = new Prodige.Drawing.Vector(88.76794F, 252.25F);
			this.pointText31.Text = "TP Count";
			textAppearance32.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance32.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			textAppearance32.Size = 9F;
			this.pointText31.TextAppearance = textAppearance32;
			// 
			// lblRetryCountStatus
			// 
			this.lblRetryCountStatus.Location = new Prodige.Drawing.Vector(419.7679F, 247F);
			this.lblRetryCountStatus.Text = "n/a";
			textAppearance33.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance33.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textAppearance33.Size = 9F;
			this.lblRetryCountStatus.TextAppearance = textAppearance33;
			// 
			// lblTPCount
			// 
			this.lblTPCount.Location = new Prodige.Drawing.Vector(91.76794F, 252.25F);
			this.lblTPCount.Text = "n/a";
			textAppearance34.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textAppearance34.Size = 9F;
			this.lblTPCount.TextAppearance = textAppearance34;
			// 
			// lblBreakpointStatus
			// 
			this.lblBreakpointStatus.Location = new Prodige.Drawing.Vector(91.76794F, 233.75F);
			this.lblBreakpointStatus.Text = "None";
			textAppearance35.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textAppearance35.Size = 9F;
			this.lblBreakpointStatus.TextAppearance = textAppearance35;
			// 
			// pointText12
			// 
			this.pointText12.Location = new Prodige.Drawing.Vector(487.7679F, 11F);
			this.pointText12.Text = "SMBAlert!";
			textAppearance36.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance36.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText12.TextAppearance = textAppearance36;
			// 
			// pointText22
			// 
			this.pointText22.Location = new Prodige.Drawing.Vector(143.1012F, 184.8522F);
			this.pointText22.Text = "System";
			textAppearance37.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance37.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			textAppearance37.Size = 9F;
			this.pointText22.TextAppearance = textAppearance37;
			// 
			// pointText23
			// 
			this.pointText23.Location = new Prodige.Drawing.Vector(77.5625F, 184.3884F);
			this.pointText23.Text = "Chip";
			textAppearance38.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance38.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance38.Size = 9F;
			this.pointText23.TextAppearance = textAppearance38;
			// 
			// rectangle1
			// 
			this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
			pathGradientFill1.BlendFocus = 0F;
			pathGradientFill1.BlendFocusScale = 1F;
			pathGradientFill1.EndColor = Color.FromArgb(139, 128, 0, 0);
			pathGradientFill1.EndOpacity = 0.5450981F;
			pathGradientFill1.FocusPoint = new Prodige.Drawing.Vector(0.100706F, 0.2929936F);
			pathGradientFill1.PathType = Prodige.Drawing.Styles.PathType.CenterPoint;
			pathGradientFill1.StartColor = Color.FromArgb(249, 231, 207, 207);
			pathGradientFill1.StartOpacity = 0.9764706F;
			this.rectangle1.Fill = pathGradientFill1;
			this.rectangle1.Location = new Prodige.Drawing.Vector(40F, -11F);
			this.rectangle1.Size = new Prodige.Drawing.FSize(442.5F, 277F);
			// 
			// lineSystemDirection
			// 
			this.lineSystemDirection.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.lineSystemDirection.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(87F, 213.0759F),
            new Prodige.Drawing.Vector(87F, 193.2009F)});
			stroke1.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			stroke1.Width = 5F;
			this.lineSystemDirection.Stroke = stroke1;
			// 
			// lineChipDirection
			// 
			this.lineChipDirection.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.lineChipDirection.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(135.75F, 213.0759F),
            new Prodige.Drawing.Vector(135.75F, 193.2009F)});
			stroke2.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			stroke2.Width = 5F;
			this.lineChipDirection.Stroke = stroke2;
			// 
			// toolTipPicture1
			// 
			this.toolTipPicture1.Location = new Prodige.Drawing.Vector(282.2632F, 225.9782F);
			this.toolTipPicture1.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture2
			// 
			this.toolTipPicture2.Location = new Prodige.Drawing.Vector(285.6016F, 256.0236F);
			this.toolTipPicture2.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture3
			// 
			this.toolTipPicture3.Location = new Prodige.Drawing.Vector(285.6016F, 225.9782F);
			this.toolTipPicture3.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture4
			// 
			this.toolTipPicture4.Location = new Prodige.Drawing.Vector(285.6016F, 196.7675F);
			this.toolTipPicture4.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture5
			// 
			this.toolTipPicture5.Location = new Prodige.Drawing.Vector(107.1016F, 59.96602F);
			this.toolTipPicture5.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture6
			// 
			this.toolTipPicture6.Location = new Prodige.Drawing.Vector(107.1016F, 29.92068F);
			this.toolTipPicture6.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture7
			// 
			this.toolTipPicture7.Location = new Prodige.Drawing.Vector(107.1016F, 29.92068F);
			this.toolTipPicture7.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture8
			// 
			this.toolTipPicture8.Location = new Prodige.Drawing.Vector(107.1016F, 58.29684F);
			this.toolTipPicture8.ToolTipMaximumWidth = 0;
			// 
			// _lo6
			// 
			this._lo6.ComparatorTripped = false;
			this._lo6.Location = new Prodige.Drawing.Vector(97F, 259F);
			this._lo6.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			textAppearance39.FontStyle = System.Drawing.FontStyle.Bold;
			this._lo6.TextAppearance = textAppearance39;
			this._lo6.Visible = false;
			// 
			// _hi6
			// 
			this._hi6.ComparatorTripped = false;
			this._hi6.Location = new Prodige.Drawing.Vector(172F, 259F);
			this._hi6.Size = new Prodige.Drawing.FSize(67.53572F, 31F);
			textAppearance40.FontStyle = System.Drawing.FontStyle.Bold;
			this._hi6.TextAppearance = textAppearance40;
			this._hi6.Visible = false;
			// 
			// ledWriteProtectHW
			// 
			this.ledWriteProtectHW.ActiveColor = Color.Red;
			this.ledWriteProtectHW.IsLedActive = false;
			this.ledWriteProtectHW.Location = new Prodige.Drawing.Vector(456.75F, 209.25F);
			// 
			// ledWriteProtectSW
			// 
			this.ledWriteProtectSW.ActiveColor = Color.Red;
			this.ledWriteProtectSW.IsLedActive = false;
			this.ledWriteProtectSW.Location = new Prodige.Drawing.Vector(456.75F, 235.25F);
			// 
			// ledFaultPin
			// 
			this.ledFaultPin.ActiveColor = Color.Red;
			this.ledFaultPin.IsLedActive = false;
			this.ledFaultPin.Location = new Prodige.Drawing.Vector(455F, 27F);
			// 
			// ledRstPin
			// 
			this.ledRstPin.ActiveColor = Color.Red;
			this.ledRstPin.IsLedActive = false;
			this.ledRstPin.Location = new Prodige.Drawing.Vector(455F, 87F);
			// 
			// ledMarginPin
			// 
			this.ledMarginPin.ActiveColor = Color.Gold;
			this.ledMarginPin.IsLedActive = false;
			this.ledMarginPin.Location = new Prodige.Drawing.Vector(455F, 57F);
			// 
			// rectSeqFault
			// 
			this.rectSeqFault.ActiveBackColor = Color.Red;
			this.rectSeqFault.Fill = new Prodige.Drawing.Styles.SolidFill(Color.White);
			this.rectSeqFault.IsActive = false;
			this.rectSeqFault.Location = new Prodige.Drawing.Vector(258.375F, 211F);
			this.rectSeqFault.Size = new Prodige.Drawing.FSize(37.5F, 21F);
			this.rectSeqFault.Text = "SEQ.";
			textAppearance41.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance41.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance41.Size = 6F;
			this.rectSeqFault.TextAppearance = textAppearance41;
			// 
			// rectOVFault
			// 
			this.rectOVFault.ActiveBackColor = Color.Red;
			this.rectOVFault.Fill = new Prodige.Drawing.Styles.SolidFill(Color.White);
			this.rectOVFault.IsActive = false;
			this.rectOVFault.Location = new Prodige.Drawing.Vector(320.375F, 232F);
			this.rectOVFault.Size = new Prodige.Drawing.FSize(18.875F, 20.375F);
			this.rectOVFault.Text = "OV";
			textAppearance42.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance42.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance42.Size = 6F;
			this.rectOVFault.TextAppearance = textAppearance42;
			// 
			// rectUVFault
			// 
			this.rectUVFault.ActiveBackColor = Color.Red;
			this.rectUVFault.Fill = new Prodige.Drawing.Styles.SolidFill(Color.White);
			this.rectUVFault.IsActive = false;
			this.rectUVFault.Location = new Prodige.Drawing.Vector(301.5F, 232F);
			this.rectUVFault.Size = new Prodige.Drawing.FSize(18.875F, 20.375F);
			this.rectUVFault.Text = "UV";
			textAppearance43.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance43.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance43.Size = 6F;
			this.rectUVFault.TextAppearance = textAppearance43;
			// 
			// rectDownFault
			// 
			this.rectDownFault.ActiveBackColor = Color.Red;
			this.rectDownFault.Fill = new Prodige.Drawing.Styles.SolidFill(Color.White);
			this.rectDownFault.IsActive = false;
			this.rectDownFault.Location = new Prodige.Drawing.Vector(277.125F, 231F);
			this.rectDownFault.Size = new Prodige.Drawing.FSize(18.875F, 21F);
			this.rectDownFault.Text = "DN";
			textAppearance44.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance44.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance44.Size = 6F;
			this.rectDownFault.TextAppearance = textAppearance44;
			// 
			// rectUpFault
			// 
			this.rectUpFault.ActiveBackColor = Color.Red;
			this.rectUpFault.Fill = new Prodige.Drawing.Styles.SolidFill(Color.White);
			this.rectUpFault.IsActive = false;
			this.rectUpFault.Location = new Prodige.Drawing.Vector(258.25F, 231F);
			this.rectUpFault.Size = new Prodige.Drawing.FSize(18.875F, 21F);
			this.rectUpFault.Text = "UP";
			textAppearance45.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance45.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance45.Size = 6F;
			this.rectUpFault.TextAppearance = textAppearance45;
			// 
			// rectControlFault
			// 
			this.rectControlFault.ActiveBackColor = Color.Red;
			this.rectControlFault.Fill = new Prodige.Drawing.Styles.SolidFill(Color.White);
			this.rectControlFault.IsActive = false;
			this.rectControlFault.Location = new Prodige.Drawing.Vector(328.3125F, 221.1875F);
			this.rectControlFault.Rotation = 90F;
			this.rectControlFault.Scaling = new Prodige.Drawing.Scaling(0.8033975F, 0.922619F);
			this.rectControlFault.Size = new Prodige.Drawing.FSize(51.5F, 21F);
			this.rectControlFault.Text = "CTRL";
			textAppearance46.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance46.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance46.Size = 6F;
			this.rectControlFault.TextAppearance = textAppearance46;
			// 
			// rectOtherFault
			// 
			this.rectOtherFault.ActiveBackColor = Color.Red;
			this.rectOtherFault.Fill = new Prodige.Drawing.Styles.SolidFill(Color.White);
			this.rectOtherFault.IsActive = false;
			this.rectOtherFault.Location = new Prodige.Drawing.Vector(363.75F, 211F);
			this.rectOtherFault.Size = new Prodige.Drawing.FSize(19.375F, 41.37497F);
			this.rectOtherFault.Text = "Intrnl";
			textAppearance47.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance47.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance47.Size = 6F;
			textAppearance47.Vertical = true;
			this.rectOtherFault.TextAppearance = textAppearance47;
			// 
			// rectBackupWritten
			// 
			this.rectBackupWritten.ActiveBackColor = Color.Red;
			this.rectBackupWritten.Fill = new Prodige.Drawing.Styles.SolidFill(Color.White);
			this.rectBackupWritten.IsActive = false;
			this.rectBackupWritten.Location = new Prodige.Drawing.Vector(383.125F, 211F);
			this.rectBackupWritten.Size = new Prodige.Drawing.FSize(19.375F, 41.37497F);
			this.rectBackupWritten.Text = "M  B";
			textAppearance48.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance48.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance48.Size = 6F;
			textAppearance48.Vertical = true;
			this.rectBackupWritten.TextAppearance = textAppearance48;
			// 
			// ledInternalOn
			// 
			this.ledInternalOn.ActiveColor = Color.Lime;
			this.ledInternalOn.IsLedActive = false;
			this.ledInternalOn.Location = new Prodige.Drawing.Vector(455F, -2F);
			// 
			// telemetryStatusDial1
			// 
			this.telemetryStatusDial1.DialValue = null;
			this.telemetryStatusDial1.ExpandWhenAround = true;
			this.telemetryStatusDial1.FloatValue = null;
			this.telemetryStatusDial1.HandSize = 35F;
			this.telemetryStatusDial1.Location = new Prodige.Drawing.Vector(52.33417F, 17.88336F);
			this.telemetryStatusDial1.Max = 18F;
			this.telemetryStatusDial1.Min = 0F;
			this.telemetryStatusDial1.Ov = 12F;
			this.telemetryStatusDial1.OvLatched = false;
			this.telemetryStatusDial1.OvLive = false;
			renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
			renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.telemetryStatusDial1.RenderAppearance = renderAppearance1;
			this.telemetryStatusDial1.ScalingFactor = 2F;
			this.telemetryStatusDial1.ShowDiscreteDetents = false;
			this.telemetryStatusDial1.Size = new Prodige.Drawing.FSize(99.29405F, 104.0434F);
			this.telemetryStatusDial1.Title = "V1";
			this.telemetryStatusDial1.Uv = 6F;
			this.telemetryStatusDial1.UvLatched = false;
			this.telemetryStatusDial1.UvLive = false;
			// 
			// telemetryStatusDial3
			// 
			this.telemetryStatusDial3.DialValue = null;
			this.telemetryStatusDial3.ExpandWhenAround = true;
			this.telemetryStatusDial3.FloatValue = null;
			this.telemetryStatusDial3.HandSize = 35F;
			this.telemetryStatusDial3.Location = new Prodige.Drawing.Vector(261.2709F, 18.08784F);
			this.telemetryStatusDial3.Max = 18F;
			this.telemetryStatusDial3.Min = 0F;
			this.telemetryStatusDial3.Ov = 12F;
			this.telemetryStatusDial3.OvLatched = false;
			this.telemetryStatusDial3.OvLive = false;
			renderAppearance2.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
			renderAppearance2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.telemetryStatusDial3.RenderAppearance = renderAppearance2;
			this.telemetryStatusDial3.ScalingFactor = 2F;
			this.telemetryStatusDial3.ShowDiscreteDetents = false;
			this.telemetryStatusDial3.Size = new Prodige.Drawing.FSize(99.29405F, 104.0434F);
			this.telemetryStatusDial3.Title = "V3";
			this.telemetryStatusDial3.Uv = 6F;
			this.telemetryStatusDial3.UvLatched = false;
			this.telemetryStatusDial3.UvLive = false;
			// 
			// telemetryStatusDial6
			// 
			this.telemetryStatusDial6.DialValue = null;
			this.telemetryStatusDial6.ExpandWhenAround = true;
			this.telemetryStatusDial6.FloatValue = null;
			this.telemetryStatusDial6.HandSize = 35F;
			this.telemetryStatusDial6.Location = new Prodige.Drawing.Vector(261.706F, 85.40394F);
			this.telemetryStatusDial6.Max = 18F;
			this.telemetryStatusDial6.Min = 0F;
			this.telemetryStatusDial6.Ov = 12F;
			this.telemetryStatusDial6.OvLatched = false;
			this.telemetryStatusDial6.OvLive = false;
			renderAppearance3.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
			renderAppearance3.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.telemetryStatusDial6.RenderAppearance = renderAppearance3;
			this.telemetryStatusDial6.ScalingFactor = 2F;
			this.telemetryStatusDial6.ShowDiscreteDetents = false;
			this.telemetryStatusDial6.Size = new Prodige.Drawing.FSize(99.29405F, 104.0434F);
			this.telemetryStatusDial6.Title = "V6";
			this.telemetryStatusDial6.Uv = 6F;
			this.telemetryStatusDial6.UvLatched = false;
			this.telemetryStatusDial6.UvLive = false;
			// 
			// telemetryStatusDial2
			// 
			this.telemetryStatusDial2.DialValue = null;
			this.telemetryStatusDial2.ExpandWhenAround = true;
			this.telemetryStatusDial2.FloatValue = null;
			this.telemetryStatusDial2.HandSize = 35F;
			this.telemetryStatusDial2.Location = new Prodige.Drawing.Vector(156.9257F, 18.09281F);
			this.telemetryStatusDial2.Max = 18F;
			this.telemetryStatusDial2.Min = 0F;
			this.telemetryStatusDial2.Ov = 12F;
			this.telemetryStatusDial2.OvLatched = false;
			this.telemetryStatusDial2.OvLive = false;
			renderAppearance4.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
			renderAppearance4.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.telemetryStatusDial2.RenderAppearance = renderAppearance4;
			this.telemetryStatusDial2.ScalingFactor = 2F;
			this.telemetryStatusDial2.ShowDiscreteDetents = false;
			this.telemetryStatusDial2.Size = new Prodige.Drawing.FSize(99.29405F, 104.0434F);
			this.telemetryStatusDial2.Title = "V2";
			this.telemetryStatusDial2.Uv = 6F;
			this.telemetryStatusDial2.UvLatched = false;
			this.telemetryStatusDial2.UvLive = false;
			// 
			// telemetryStatusDial4
			// 
			this.telemetryStatusDial4.DialValue = null;
			this.telemetryStatusDial4.ExpandWhenAround = true;
			this.telemetryStatusDial4.FloatValue = null;
			this.telemetryStatusDial4.HandSize = 35F;
			this.telemetryStatusDial4.Location = new Prodige.Drawing.Vector(50.89813F, 82.93296F);
			this.telemetryStatusDial4.Max = 18F;
			this.telemetryStatusDial4.Min = 0F;
			this.telemetryStatusDial4.Ov = 12F;
			this.telemetryStatusDial4.OvLatched = false;
			this.telemetryStatusDial4.OvLive = false;
			renderAppearance5.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
			renderAppearance5.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.telemetryStatusDial4.RenderAppearance = renderAppearance5;
			this.telemetryStatusDial4.ScalingFactor = 2F;
			this.telemetryStatusDial4.ShowDiscreteDetents = false;
			this.telemetryStatusDial4.Size = new Prodige.Drawing.FSize(99.29405F, 104.0434F);
			this.telemetryStatusDial4.Title = "V4";
			this.telemetryStatusDial4.Uv = 6F;
			this.telemetryStatusDial4.UvLatched = false;
			this.telemetryStatusDial4.UvLive = false;
			// 
			// telemetryStatusDial5
			// 
			this.telemetryStatusDial5.DialValue = null;
			this.telemetryStatusDial5.ExpandWhenAround = true;
			this.telemetryStatusDial5.FloatValue = null;
			this.telemetryStatusDial5.HandSize = 35F;
			this.telemetryStatusDial5.Location = new Prodige.Drawing.Vector(154.6196F, 84.40365F);
			this.telemetryStatusDial5.Max = 18F;
			this.telemetryStatusDial5.Min = 0F;
			this.telemetryStatusDial5.Ov = 12F;
			this.telemetryStatusDial5.OvLatched = false;
			this.telemetryStatusDial5.OvLive = false;
			renderAppearance6.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
			renderAppearance6.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.telemetryStatusDial5.RenderAppearance = renderAppearance6;
			this.telemetryStatusDial5.ScalingFactor = 2F;
			this.telemetryStatusDial5.ShowDiscreteDetents = false;
			this.telemetryStatusDial5.Size = new Prodige.Drawing.FSize(99.29405F, 104.0434F);
			this.telemetryStatusDial5.Title = "V5";
			this.telemetryStatusDial5.Uv = 6F;
			this.telemetryStatusDial5.UvLatched = false;
			this.telemetryStatusDial5.UvLive = false;
			// 
			// rectSuperFault
			// 
			this.rectSuperFault.ActiveBackColor = Color.Red;
			this.rectSuperFault.Fill = new Prodige.Drawing.Styles.SolidFill(Color.White);
			this.rectSuperFault.IsActive = false;
			this.rectSuperFault.Location = new Prodige.Drawing.Vector(301.25F, 211F);
			this.rectSuperFault.Size = new Prodige.Drawing.FSize(38.125F, 21F);
			this.rectSuperFault.Text = "SUPER";
			textAppearance49.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance49.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance49.Size = 6F;
			this.rectSuperFault.TextAppearance = textAppearance49;
			// 
			// lineSystemStatus
			// 
			this.lineSystemStatus.Done = false;
			this.lineSystemStatus.Location = new Prodige.Drawing.Vector(60.5F, 196.8884F);
			this.lineSystemStatus.Size = new Prodige.Drawing.FSize(17.72959F, 17.72959F);
			// 
			// lineChipStatus
			// 
			this.lineChipStatus.Done = false;
			this.lineChipStatus.Location = new Prodige.Drawing.Vector(109.6454F, 196.8884F);
			this.lineChipStatus.Size = new Prodige.Drawing.FSize(17.72959F, 17.72959F);
			// 
			// faultIndicatorRectangle1
			// 
			this.faultIndicatorRectangle1.ActiveBackColor = Color.Red;
			this.faultIndicatorRectangle1.CornerRadii = new Prodige.Drawing.Radii(5F);
			this.faultIndicatorRectangle1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.faultIndicatorRectangle1.Fill = new Prodige.Drawing.Styles.SolidFill(Color.White);
			this.faultIndicatorRectangle1.IsActive = false;
			this.faultIndicatorRectangle1.Location = new Prodige.Drawing.Vector(107.75F, 176.5F);
			this.faultIndicatorRectangle1.Size = new Prodige.Drawing.FSize(38.125F, 40.375F);
			stroke3.Width = 2F;
			this.faultIndicatorRectangle1.Stroke = stroke3;
			textAppearance50.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance50.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance50.Size = 6F;
			this.faultIndicatorRectangle1.TextAppearance = textAppearance50;
			// 
			// faultIndicatorRectangle2
			// 
			this.faultIndicatorRectangle2.ActiveBackColor = Color.Red;
			this.faultIndicatorRectangle2.CornerRadii = new Prodige.Drawing.Radii(5F);
			this.faultIndicatorRectangle2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.faultIndicatorRectangle2.Fill = new Prodige.Drawing.Styles.SolidFill(Color.White);
			this.faultIndicatorRectangle2.IsActive = false;
			this.faultIndicatorRectangle2.Location = new Prodige.Drawing.Vector(58.5F, 176.5F);
			this.faultIndicatorRectangle2.Size = new Prodige.Drawing.FSize(38.125F, 40.375F);
			stroke4.Width = 2F;
			this.faultIndicatorRectangle2.Stroke = stroke4;
			textAppearance51.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance51.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance51.Size = 6F;
			this.faultIndicatorRectangle2.TextAppearance = textAppearance51;
			// 
			// Obderen2937DashboardPicture
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle9,
            this.rectangle1,
            this.toolTipPicture1,
            this.toolTipPicture2,
            this.pointText2,
            this.pointText3,
            this.toolTipPicture3,
            this.toolTipPicture4,
            this.toolTipPicture5,
            this.toolTipPicture6,
            this.toolTipPicture7,
            this.toolTipPicture8,
            this.pointText9,
            this.rectangle6,
            this.pointText11,
            this.pointText8,
            this._lo6,
            this._hi6,
            this.group2,
            this.group3,
            this.group4,
            this.group5,
            this.group6,
            this.group1,
            this.ledWriteProtectHW,
            this.pointText13,
            this.ledWriteProtectSW,
            this.pointText16,
            this.ledFaultPin,
            this.pointText17,
            this.ledRstPin,
            this.pointText18,
            this.ledMarginPin,
            this.rectangle3,
            this.pointText19,
            this.rectSeqFault,
            this.rectOVFault,
            this.rectUVFault,
            this.rectDownFault,
            this.rectUpFault,
            this.rectControlFault,
            this.rectOtherFault,
            this.lblChannelSequenceFault,
            this.pointText14,
            this.pointText15,
            this.rectangle15,
            this.pointText27,
            this.pointText24,
            this.lblRetryCountTitle,
            this.rectBackupWritten,
            this.pointText31,
            this.lblRetryCountStatus,
            this.lblTPCount,
            this.lblBreakpointStatus,
            this.pointText12,
            this.ledInternalOn,
            this.telemetryStatusDial1,
            this.telemetryStatusDial3,
            this.telemetryStatusDial6,
            this.telemetryStatusDial2,
            this.telemetryStatusDial4,
            this.telemetryStatusDial5,
            this.rectSuperFault,
            this.pointText22,
            this.pointText23,
            this.lineSystemDirection,
            this.lineChipDirection,
            this.lineSystemStatus,
            this.lineChipStatus,
            this.faultIndicatorRectangle1,
            this.faultIndicatorRectangle2,
            this.lblWriteProtectOverlay});
			((System.ComponentModel.ISupportInitialize)(this._lo5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lo4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lo3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledGpio1In)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledGpio2In)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledGPI1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledGPI2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledCmp6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledWP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledGpio3In)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lo6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledWriteProtectHW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledWriteProtectSW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledFaultPin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledRstPin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledMarginPin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledInternalOn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.telemetryStatusDial5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lineSystemStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lineChipStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}

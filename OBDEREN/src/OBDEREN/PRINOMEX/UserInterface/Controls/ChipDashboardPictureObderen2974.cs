/*
 * Shows one chip's live status. UpdateChipStatus reads the chip's pad status word, faults and
 * per-page readings from the property registry bags, then passes them to SetPadsValues (LEDs),
 * SetVoens (output LEDs and VI displays) and SetFaults (summary indicator). EnableGradientDisplay
 * switches the background and logo between the gradient fills set by InitializeComponent and solid
 * fills made from them. Those fills are captured once into static fields, so the constructor's
 * InitializeComponent must run before the property is first set. Clicking rectangle1 raises
 * ChipSelected.
 */
using System;
using System.Collections.Generic;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class ChipDashboardPictureObderen2974 : Picture, ChipDashboard.IChipDashboardPicture
    {
        /// <summary>
        /// Read-only triple of voltage, current and temperature, used here to carry the input-side
        /// readings into SetVoens.
        /// </summary>
        public class ViT
        {
            private float _v;
            private float _i;
            private float _t;

            public ViT(float v, float i, float t)
            {
                _v = v;
                _i = i;
                _t = t;
            }

            public float V
            {
                get { return _v; }
            }

            public float I
            {
                get { return _i; }
            }

            public float T
            {
                get { return _t; }
            }
        }

        public ChipDashboardPictureObderen2974()
        {
            InitializeComponent();
        }


        #region [Private data]

        /// <summary>
        /// Static, so every instance shares the fill objects captured from whichever instance first
        /// ran buildObjects.
        /// </summary>
        private static Fill rect2GradientFill;
        private static Fill rect2SolidFill;
        private static Fill rect1GradientFill;
        private static Fill rect1SolidFill;
        private static Fill logoGradientFill;
        private static Fill logoSolidFill;


        /// <summary>
        /// Starts false, but the designer's gradient fills stay in place until the
        /// EnableGradientDisplay setter first calls updateGradients.
        /// </summary>
        bool _enableGradientDisplay;
        /// <summary>
        /// Filled lazily on the first SetVoens call with four entries each; index i matches device
        /// page i.
        /// </summary>
        private LEDAndLabel[] _voens;
        private ScaleOnHoverVI[] _viDisplays;

        /// <summary>
        /// Static guard: once true, buildObjects returns at once for every instance.
        /// </summary>
        private static bool _objectsBuilt = false;
        private static VoutConverter _voutConvert = new VoutConverter();

        #endregion

        #region [Public properties]

        public bool EnableGradientDisplay
        {
            get { return _enableGradientDisplay; }
            set
            {
                _enableGradientDisplay = value;
                updateGradients();
            }
        }

        public int SelectedChannel
        {
            get { return 0; }
        }

        #endregion
        

        public void SetFaults(ChipFaultList chipFaults)
        {
            faultSummaryIndicator1.SetFaults(chipFaults);

        }



        /// <summary>
        /// Loops over voens.Length, so voltages, currents and temperatures must be at least that
        /// long. No more than four entries can be handled, because _voens and _viDisplays hold four
        /// each; a fifth would throw IndexOutOfRangeException.
        /// </summary>
        public void SetVoens(bool[] voens, string[] names, float[] voltages, float[] currents, float[] temperatures, Voens.ColorGrad[] colors, ViT inputInfo)
        {
            
            // Only _voens is checked because both arrays are always assigned together.
            if (_voens == null)
            {
                _voens = new LEDAndLabel[] { ledVoen0, ledVoen1, ledVoen2, ledVoen3 };
                _viDisplays = new ScaleOnHoverVI[] { lblVI0, lblVI1, lblVI2, lblVI3 };
            }
            for (int i = 0; i < voens.Length; i++)
            {
                _voens[i].IsLedActive = voens[i];
                _viDisplays[i].Voltage = voltages[i];
                _viDisplays[i].Current = currents[i];
                _viDisplays[i].Temp = temperatures[i];
            }
            // The input display takes all three values from inputInfo; UpdateChipStatus passes 0
            // for current.
            scaleOnHoverVI1.Voltage = inputInfo.V;
            scaleOnHoverVI1.Current = inputInfo.I;
            scaleOnHoverVI1.Temp = inputInfo.T;
        }


        /// <summary>
        /// Copies each flag straight to its LED; any inversion of raw bits is done by the caller.
        /// </summary>
        public void SetPadsValues(bool alertBActive, bool powerGood, bool faultb00Active, bool faultb01Active, bool control0Active, bool control1Active, bool control2Active, bool control3Active)
        {
            ledAlertB.IsLedActive = alertBActive;
            ledFaultB00.IsLedActive = faultb00Active;
            ledFaultB01.IsLedActive = faultb01Active;
            ledPowerGood.IsLedActive = powerGood;
            ledControl0.IsLedActive = control0Active;
            ledControl1.IsLedActive = control1Active;
            ledControl2.IsLedActive = control2Active;
            ledControl3.IsLedActive = control3Active;
        }

        #region [Events]

        /// <summary>
        /// Explicit delegate fields let the handlers below test for null. Delegate.Remove returns
        /// null once the last handler is removed.
        /// </summary>
        private EventHandler _channelSelected = null;
        public event System.EventHandler ChannelSelected
        {
            add { _channelSelected = (EventHandler)System.Delegate.Combine(_channelSelected, value); }
            remove { _channelSelected = (EventHandler)System.Delegate.Remove(_channelSelected, value); }
        }

        private EventHandler _chipSelected = null;
        public event System.EventHandler ChipSelected
        {
            add { _chipSelected = (EventHandler)System.Delegate.Combine(_chipSelected, value); }
            remove { _chipSelected = (EventHandler)System.Delegate.Remove(_chipSelected, value); }
        }

        #endregion

        /// <summary>
        /// The order matters: pads first, then chip-level faults, then one pass over the pages that
        /// fills the display arrays and adds page faults. It ends by calling SetVoens and
        /// SetFaults.
        /// </summary>
        public void UpdateChipStatus(ChipDashboard.ColorMap colorMap, IChip chip)
        {
            IPagePropertyRegistry registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            var chipBag = registry.GetChipBag(chip);

            // The whole MFR pads word is decoded into flags. ALERT and both FAULTB flags are
            // negated before display, while PWRGD and the CONTROL flags pass as read. For example,
            // ALERT_DG false lights ledAlertB.
            Obderen2974MfrStatusPads padStatus = Obderen2974MfrStatusPads.Create(chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN2974.Name).CurrentValue.WordValue.EntireWord);
            SetPadsValues(!padStatus.ALERT_DG, padStatus.PWRGDB_DG, !padStatus.FAULTB0_PR, !padStatus.FAULTB1_PR,
                padStatus.CONTROL0_PR, padStatus.CONTROL1_PR, padStatus.CONTROL2_PR, padStatus.CONTROL3_PR);

            // build fault info
            ChipFaultList chipFaults = new ChipFaultList(chip);
            chipFaults.AddChipLevelFaultsBitArray(chipBag.AllChipLevelFaults);

            chipFaults.AddChipLevelWarnings(chipBag.AllChipLevelWarnings);

            // Build the data for Voens display
            bool[] pages = new bool[chip.DevicePages.Length];
            // All arrays are sized by the page count and filled at the same pageCount index. More
            // than four pages would overflow SetVoens.
            string[] pageNames = new string[chip.DevicePages.Length];
            float[] vouts = new float[chip.DevicePages.Length];
            float[] ious = new float[chip.DevicePages.Length];
            float[] temps = new float[chip.DevicePages.Length];
            Voens.ColorGrad[] cgs = new Voens.ColorGrad[chip.DevicePages.Length];

            int pageCount = 0;
            foreach (IDevicePage page in chip.DevicePages)
            {
                PagePropertyBag pageBag = registry.GetPageBag(page.PageRef);

                // paint the voen
                pages[pageCount] = pageBag.IsOutputEnabled();
                pageNames[pageCount] = page.Name;
                FieldValuePair voutFieldValue = pageBag.GetFieldValue(CltPmbusCommand.READ_VOUT.Name);
                vouts[pageCount] = voutFieldValue.FloatVal;
                ious[pageCount] = pageBag.GetFieldValue(CltPmbusCommand.READ_IOUT.Name).FloatVal;
                temps[pageCount] = pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_PAGED.Name).FloatVal;

                int voutMode = voutFieldValue.WorkingModes.VoutExponentValue;
                // Limits are laid out as minimum (0), UV fault, UV warning, nominal
                // (VOUT_COMMAND), OV warning, OV fault. The color map places the measured vout
                // against these six values to choose that page's ColorGrad.
                float[] limits = new float[6];
                float minimum = 0;
                float uvFault = pageBag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Name).FloatVal;
                float uvWarning = pageBag.GetFieldValue(CltPmbusCommand.VOUT_UV_WARN_LIMIT.Name).FloatVal; ;
                float nominal = pageBag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal; ;
                float ovWarning = pageBag.GetFieldValue(CltPmbusCommand.VOUT_OV_WARN_LIMIT.Name).FloatVal; ;
                float ovFault = pageBag.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Name).FloatVal;

                limits[0] = minimum;
                limits[1] = uvFault;
                limits[2] = uvWarning;
                limits[3] = nominal;
                limits[4] = ovWarning;
                limits[5] = ovFault;
                cgs[pageCount] = colorMap.GetColorGrad(vouts[pageCount], limits);

                // double check on faults
                eChannelFaults tempFaults = pageBag.AllPageLevelFaults;
                eChannelFaults tempWarnings = pageBag.AllPageLevelWarnings;
                // Page faults and warnings join the chip-level ones in a single list, which
                // SetFaults hands to the summary indicator.
                chipFaults.AddPageFaultsAndWarnings(page, tempFaults, tempWarnings);

               pageCount++;
            }

            // Same registry lookup as chipBag; it supplies input voltage and the second
            // temperature.
            PagePropertyBag chipLevelBag = registry.GetChipBag(chip);
            float temperature2 = chipLevelBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_2.Name).FloatVal;
            float vIn = chipLevelBag.GetFieldValue(CltPmbusCommand.READ_VIN.Command).FloatVal;
            // Current is fixed at 0 for the input display, which the designer also sets not to
            // show current.
            var inputValues = new ViT(vIn, 0, temperature2);

            SetVoens(pages, pageNames, vouts, ious, temps, cgs, inputValues);
            SetFaults(chipFaults);
        }

        #region [Private methods]


        /// <summary>
        /// Method to create solid and gradient fills
        /// </summary>
        private void updateGradients()
        {
            // Must run before the fills are chosen so the static fields are populated.
            buildObjects();

            rectangle2.Fill = (_enableGradientDisplay) ? rect2GradientFill : rect2SolidFill;
            rectangle1.Fill = (_enableGradientDisplay) ? rect1GradientFill : rect1SolidFill;
            linear_logo1.LogoFill = (_enableGradientDisplay) ? logoGradientFill : logoSolidFill;

        }

        private void buildObjects()
        {
            // Because the guard is static, later instances reuse the first instance's captured
            // fills, not their own designer fills.
            if (_objectsBuilt)
                return;


            //first rectangle, see that the colors are accurate if the defined values change..
            PathGradientFill pgf2 = (PathGradientFill)rectangle2.Fill;
            rect2GradientFill = pgf2;
            // The solid replacement for each rectangle uses its gradient's start color.
            rect2SolidFill = new SolidFill(pgf2.StartColor);

            LinearGradientFill lgf = (LinearGradientFill)rectangle1.Fill;
            rect1GradientFill = lgf;
            rect1SolidFill = new SolidFill(lgf.StartColor);

            //linear logo abstrractions
            pgf2 = (PathGradientFill)linear_logo1.LogoFill;
            logoGradientFill = pgf2;
            // The logo's solid replacement uses its gradient's end color instead.
            logoSolidFill = new SolidFill(pgf2.EndColor);

            _objectsBuilt = true;
        }


        #endregion

        #region [Event Handlers]

        /// <summary>
        /// Raises ChannelSelected with this control as sender and empty EventArgs.
        /// </summary>
        private void voens1_ChannelSelected(object sender, System.EventArgs e)
        {
            if (_channelSelected != null)
                _channelSelected(this, new System.EventArgs());
        }

        #endregion

        /// <summary>
        /// Hooked to rectangle1.Click in InitializeComponent. It raises ChipSelected with this
        /// control as sender and discards the input event details.
        /// </summary>
        private void rectangle1_Click(object sender, InputEventArgs e)
        {
            if (_chipSelected != null)
                _chipSelected(this, new System.EventArgs());
        }
    }
}

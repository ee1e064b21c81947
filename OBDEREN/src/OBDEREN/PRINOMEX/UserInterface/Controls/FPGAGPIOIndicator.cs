/*
 * Draws a rounded box for one GPIO pin with a lamp, a name label, an IN/OUT label and a bit value,
 * and lets a click step the pin through input, output-high and output-low. Each click moves the
 * mode one step and then redraws. Setting GpioName or PINValue also redraws, so the lamp and
 * labels follow the current mode and the last pin value.
 */
using System;
using System.Collections.Generic;
using Prodige.Drawing;
using System.ComponentModel;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class FPGAGPIOIndicator : Picture
    {
        public enum eGpioType
        {
            Input,
            OutputHi,
            OutputLo
        }
        eGpioType _gpioType;
        bool _pinValue;
        string _gpioName;
        bool _portVal;

        private VirtualLED virtualLED1;
        private PointText lblGpioName;
        private Prodige.Drawing.Rectangle rectangle1;
        private PointText lblInOut;
        private PointText lblBitValue;

        public FPGAGPIOIndicator()
        {
            _gpioName = "GPIO_00";
            InitializeComponent();
        }
        public eGpioType GpioType { get { return _gpioType; } set { _gpioType = value; } }
        /// <summary>
        /// Both output modes count as output, so only Input shows the read pin value.
        /// </summary>
        public bool IsOutput { get { return _gpioType != eGpioType.Input; } }
        public string GpioName { get { return _gpioName; } set { _gpioName = value; lblGpioName.Text = _gpioName; updateIndicator(); } }
        public bool PINValue { get { return _pinValue; } set { _pinValue = value; updateIndicator(); } }
        public bool PortVal { get { return _portVal; } set { _portVal = value;} }

        public override void OnClick(InputEventArgs args)
        {
            cycleGpioType();
        }

        public event EventHandler GpioTypeChanged;

        /// <summary>
        /// The order is Input, OutputHi, OutputLo, then back to Input. Entering OutputHi sets the
        /// port value true and OutputLo sets it false. Going back to Input leaves _portVal
        /// untouched, so it keeps false from OutputLo.
        /// </summary>
        void cycleGpioType()
        {
            switch(_gpioType)
            {
                case eGpioType.Input:
                    _gpioType = eGpioType.OutputHi;
                    _portVal = true;
                    break;
                case eGpioType.OutputHi:
                    _gpioType = eGpioType.OutputLo;
                    _portVal = false;
                    break;
                case eGpioType.OutputLo:
                    _gpioType = eGpioType.Input;
                    break;
                default: throw new NotImplementedException();
            }
            updateIndicator();
        }
        void updateIndicator()
        {
            // An orange lamp on a white box marks output, and a lime lamp on a grey box marks
            // input.
            virtualLED1.ActiveColor = IsOutput ? System.Drawing.Color.Orange : System.Drawing.Color.Lime;
            (rectangle1.Fill as SolidFill).Color = IsOutput ? System.Drawing.Color.White : System.Drawing.Color.Gainsboro;
            lblInOut.Text = IsOutput ? "OUT" : "IN";
            if (IsOutput)
            {
                // In output mode the lamp is lit only for OutputHi. The bit label shows PortVal,
                // which cycleGpioType sets to match the mode.
                virtualLED1.IsLedActive = _gpioType == eGpioType.OutputHi;
                lblBitValue.Text = PortVal ? "1" : "0";
            }
            else
            {
                lblBitValue.Text = PINValue ? "1" : "0";
            }
            // In input mode the lamp follows PINValue.
            if (!IsOutput) virtualLED1.IsLedActive = _pinValue;

        }

        private void InitializeComponent()
        {
            TextAppearance textAppearance1 = new TextAppearance();
            Stroke stroke1 = new Stroke(System.Drawing.Color.FromArgb(224, 105, 105, 105));
            TextAppearance textAppearance2 = new TextAppearance();
            TextAppearance textAppearance3 = new TextAppearance();
            this.virtualLED1 = new VirtualLED();
            this.lblGpioName = new PointText();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.lblInOut = new PointText();
            this.lblBitValue = new PointText();
            ((ISupportInitialize)(this.virtualLED1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // virtualLED1
            // 
            this.virtualLED1.ActiveColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.virtualLED1.IsLedActive = false;
            this.virtualLED1.Location = new Vector(236F, 135F);
            // 
            // lblGpioName
            // 
            this.lblGpioName.Location = new Vector(246.5F, 167F);
            this.lblGpioName.Text = "GPIO";
            textAppearance1.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            this.lblGpioName.TextAppearance = textAppearance1;
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Radii(10F);
            this.rectangle1.Fill = new SolidFill(System.Drawing.Color.White);
            this.rectangle1.Location = new Vector(221F, 118F);
            this.rectangle1.Size = new FSize(54F, 58F);
            stroke1.Width = 3F;
            this.rectangle1.Stroke = stroke1;
            // 
            // lblInOut
            // 
            this.lblInOut.Location = new Vector(246.5F, 129F);
            this.lblInOut.Text = "IN";
            textAppearance2.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            this.lblInOut.TextAppearance = textAppearance2;
            // 
            // lblBitValue
            // 
            this.lblBitValue.Location = new Vector(258.5F, 147F);
            this.lblBitValue.Text = "0";
            textAppearance3.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.lblBitValue.TextAppearance = textAppearance3;
            // 
            // FPGAGPIOIndicator
            // 
            this.Elements.AddRange(new Element[] {
                this.rectangle1,
                this.virtualLED1,
                this.lblGpioName,
                this.lblInOut,
                this.lblBitValue});
            ((ISupportInitialize)(this.virtualLED1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}

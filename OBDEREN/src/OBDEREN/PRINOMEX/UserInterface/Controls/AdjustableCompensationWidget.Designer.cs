using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Windows.Forms;
using PRINOMEX.PropertyStuff;
using PRINOMEX;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class AdjustableCompensationWidget : AdjustableToolPanel
    {
        private OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IDevicePage _devicePage;
        private Linear.Common.Interfaces.eMfrType _lastMfrType;

        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.TrackBar trackBar2;
        private AdjustableCompensationCanvas canvas1;
        private global::PRINOMEX.PropertyStuff.TwoWaySlider twoWaySlider1;
        private System.ComponentModel.IContainer components;

        private Dictionary<CltPmbusCommand, List<float>> _rIthValues = new Dictionary<CltPmbusCommand, List<float>>();
        private Dictionary<CltPmbusCommand, List<float>> _eaGmValues = new Dictionary<CltPmbusCommand, List<float>>();

        private System.Windows.Forms.Timer _updateTimer = new Timer();

        protected float parseRithEnum(string enumName)
        {
            return CltMfrPwmCompDataValue.ParseRithEnum(enumName);
        }

        protected float parseGmEnum(string enumName)
        {
            return CltMfrPwmCompDataValue.ParseGmEnum(enumName);
        }

        private float _lastWrittenGM = -1;
        private float _lastWrittenRITH = -1;

        public AdjustableCompensationWidget()
        {
            InitializeComponent();



            List<float> valuesRith = new List<float>();
            List<float> valuesGm = new List<float>();


            foreach (string value in Enum.GetNames(typeof(CltMfrPwmCompDataValue.eR_ITH)))
            {
                valuesRith.Add(parseRithEnum(value));
            }

            foreach (string value in Enum.GetNames(typeof(CltMfrPwmCompDataValue.eEA_GM)))
            {
                valuesGm.Add(parseGmEnum(value));
            }

            _rIthValues.Add(CltPmbusCommand.MFR_PWM_COMP, valuesRith);
            _eaGmValues.Add(CltPmbusCommand.MFR_PWM_COMP, valuesGm);


            valuesRith = new List<float>();
            valuesGm = new List<float>();

            foreach (string value in Enum.GetNames(typeof(CltMfrPwmCompObderen3888DataValue.eR_ITH)))
            {
                valuesRith.Add(parseRithEnum(value));
            }

            foreach (string value in Enum.GetNames(typeof(CltMfrPwmCompObderen3888DataValue.eEA_GM)))
            {
                valuesGm.Add(parseGmEnum(value));
            }

            _rIthValues.Add(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888, valuesRith);
            _eaGmValues.Add(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888, valuesGm);


            valuesRith = new List<float>();
            valuesGm = new List<float>();

            foreach (string value in Enum.GetNames(typeof(CltMfrPwmCompObderen7132DataValue.eR_ITH)))
            {
                valuesRith.Add(parseRithEnum(value));
            }

            foreach (string value in Enum.GetNames(typeof(CltMfrPwmCompObderen7132DataValue.eEA_GM)))
            {
                valuesGm.Add(parseGmEnum(value));
            }

            _rIthValues.Add(CltPmbusCommand.MFR_PWM_COMP_OBDEREN7132, valuesRith);
            _eaGmValues.Add(CltPmbusCommand.MFR_PWM_COMP_OBDEREN7132, valuesGm);

            _updateTimer.Enabled = false;
            _updateTimer.Interval = 200;
            _updateTimer.Tick += new EventHandler(_updateTimer_Tick);
        }

        public System.Windows.Forms.Control BottomRightControl
        {
            get { return this; }
        }

        /// <summary>
        /// Called by spreadsheet when the current emulated selected page changes.  
        /// </summary>
        public void SetSelectedPage(IDevicePage page)
        {
            if (page != null)
            {

                Linear.Common.Interfaces.IChipInfo chipInfo = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipInfo(page.Chip.DevicePages[0].PageRef);


                Linear.Common.Interfaces.eMfrType mfrType = chipInfo.MfrType;

                CltPmbusCommand command = CltPmbusCommand.MFR_PWM_COMP;

                if (page.Chip.GetChipInfo.IsDerivedFrom3888)
                {
                    command = CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888;
                }
                else if (page.Chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen7132)
                {
                    command = CltPmbusCommand.MFR_PWM_COMP_OBDEREN7132;
                }

                twoWaySlider1.SetAvailableValues(_rIthValues[command], _eaGmValues[command], "kΩ", "mS");

                _lastMfrType = page.Chip.GetChipInfo.MfrType;

                if (page != null)
                {

                    PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(page.PageRef);

                    if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_COMP.Name))
                    {
                        CltMfrPwmCompDataValue mfrPwmComp = new CltMfrPwmCompDataValue(page, bag.GetFieldValue(CltPmbusCommand.MFR_PWM_COMP.Command).CurrentValue);
                        twoWaySlider1.InitValues(mfrPwmComp.FloatRIth, mfrPwmComp.FloatGM);
                        _devicePage = page;
                    }
                    else if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888.Name))
                    {
                        CltMfrPwmCompObderen3888DataValue mfrPwmComp = new CltMfrPwmCompObderen3888DataValue(page, bag.GetFieldValue(CltPmbusCommand.MFR_PWM_COMP_OBDEREN3888.Command).CurrentValue);
                        twoWaySlider1.InitValues(mfrPwmComp.FloatRIth, mfrPwmComp.FloatGM);
                        _devicePage = page;
                    }
                    else if (bag.HasFieldValue(CltPmbusCommand.MFR_PWM_COMP_OBDEREN7132.Name))
                    {
                        CltMfrPwmCompObderen7132DataValue mfrPwmComp = new CltMfrPwmCompObderen7132DataValue(page, bag.GetFieldValue(CltPmbusCommand.MFR_PWM_COMP_OBDEREN7132.Command).CurrentValue);
                        twoWaySlider1.InitValues(mfrPwmComp.FloatRIth, mfrPwmComp.FloatGM);
                        _devicePage = page;
                    }
                }

                setTabText();


                ColorMap.UpdateColorMap();

                bool online = ObjectFactory.GetInstance<IApplicationController>().SystemOnline;

                updateGUI(online);

            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            IApplicationController controller1 = ObjectFactory.GetInstance<IApplicationController>();

            controller1.OnTelemetryLoopOnceAround += controller_OnTelemetryLoopOnceAround;
        }

        protected override void OnClosed(EventArgs e)
        {

            ObjectFactory.GetInstance<IApplicationController>().OnTelemetryLoopOnceAround -= controller_OnTelemetryLoopOnceAround;
            _updateTimer.Tick -= new EventHandler(_updateTimer_Tick);

            base.OnClosed(e);
        }

        private void controller_OnTelemetryLoopOnceAround(object sender, TelemetryLoopHandlerArgs args)
        {
            if (_devicePage != null)
            {
                if (_devicePage.Chip.GetChipInfo.MfrType == eMfrType.Obderen3884 
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Ltm4699 
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Obderen7132  
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Obderen3886
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Obderen3886_1
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Ltm4766
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Obderen3889
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Obderen7880
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Ltm4678
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Ltm4678A
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Ltm4683
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Ltm4682
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Ltm4681
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Ltm4680
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Ltm4664
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Ltm4700
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Ltm4706
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Obderen3888
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Obderen3888_1
                 || _devicePage.Chip.GetChipInfo.MfrType == eMfrType.Obderen3888_9)
                {
                    float gm = twoWaySlider1.Value2;
                    float rith = twoWaySlider1.Value1;

                    if (rith != _lastWrittenRITH
                     || gm != _lastWrittenGM)
                    {
                        byte currentPage = args.Transport.SmBusTransport.ReadByte(_devicePage.Address, CltPmbusCommand.PAGE);
                       

                        PmBusDataValue byteValue = getDataByteValue(gm, rith);

                        IProjectConfigState state = ObjectFactory.GetInstance<IProjectConfigState>();

                        bool pagePhaseSupported = false;

                        MultiphaseRailGroup railGroup = null;
                        
                        if (state.HasMultiphaseConfig)
                        {
                            //see if the active page belongs to a rail
                            railGroup = state.MultiphaseConfigState.GetRailForChan(_devicePage);
                        }

                        SmBusAddress correctAddress = _devicePage.Address;

                        if (railGroup != null && railGroup.SevenBitRailAddress < 128)
                        {
                            //special case new feature of A6 firmware 
                            pagePhaseSupported = true;
                            correctAddress = new SmBusAddress((byte) (railGroup.SevenBitRailAddress << 1));
                        }

                        if (!pagePhaseSupported)
                        {
                            args.Transport.SmBusTransport.WriteByte(correctAddress, CltPmbusCommand.PAGE, (byte)_devicePage.Address.Page);
                        }
                        
                        args.Transport.SmBusTransport.WriteByte(correctAddress, CltPmbusCommand.MFR_PWM_COMP, byteValue.ByteValue);

                        _lastWrittenGM = gm;
                        _lastWrittenRITH = rith;

                        PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(_devicePage.PageRef);
                        FieldValuePair mfrPwmComp = bag.GetFieldValue(CltPmbusCommand.MFR_PWM_COMP.Command);

                        mfrPwmComp.CurrentValue.ByteValue = byteValue.ByteValue;

                        mfrPwmComp.SetLastValueReference(byteValue);
                        mfrPwmComp.ResetChanged();

                        if (!pagePhaseSupported)
                        {
                            args.Transport.SmBusTransport.WriteByte(_devicePage.Address, CltPmbusCommand.PAGE, currentPage);
                        }
                    }

                }


            }

        }

        private PmBusDataValue getDataByteValue(float gm, float rith)
        {
            PmBusDataValue disturbanceFactorValue = new PmBusDataValue((byte)0);

            if (_devicePage.Chip.GetChipInfo.IsDerivedFrom3888)
            {
                CltMfrPwmCompDataValue mfrPwmComp = new CltMfrPwmCompDataValue(_devicePage, new PmBusDataValue((byte)0));

                mfrPwmComp.SetEaGM(gm);
                mfrPwmComp.SetRIth(rith);

                disturbanceFactorValue.ByteValue = mfrPwmComp.PmbusDataValue.ByteValue;
            }
            else if (_devicePage.Chip.GetChipInfo.MfrType == eMfrType.Obderen7132)
            {
                CltMfrPwmCompObderen7132DataValue mfrPwmComp = new CltMfrPwmCompObderen7132DataValue(_devicePage, new PmBusDataValue((byte)0));

                mfrPwmComp.SetEaGM(gm);
                mfrPwmComp.SetRIth(rith);

                disturbanceFactorValue.ByteValue = mfrPwmComp.PmbusDataValue.ByteValue;
            }
            else
            {
                CltMfrPwmCompDataValue mfrPwmComp = new CltMfrPwmCompDataValue(_devicePage, new PmBusDataValue((byte)0));

                mfrPwmComp.SetEaGM(gm);
                mfrPwmComp.SetRIth(rith);

                disturbanceFactorValue.ByteValue = mfrPwmComp.PmbusDataValue.ByteValue;
            }

            return disturbanceFactorValue;

        }


        private void _updateTimer_Tick(object sender, EventArgs e)
        {
        }


        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void setTabText()
        {
            string title = "Adjustable Compensation";

            if (_devicePage != null)
            {
                title = string.Format("{0} Adjustable Compensation", _devicePage.Name);
            }

            this.TabText = this.Text = title;
        }

        private void updateGUI(bool isOnline)
        {

        }

        private void canvas1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void canvas1_Load(object sender, EventArgs e)
        {

        }


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdjustableCompensationWidget));
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.canvas1 = new OBDEREN.PRINOMEX.UserInterface.Controls.AdjustableCompensationCanvas();
            this.twoWaySlider1 = new global::PRINOMEX.PropertyStuff.TwoWaySlider();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoWaySlider1)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(31, 54);
            this.trackBar1.Margin = new System.Windows.Forms.Padding(2);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(344, 45);
            this.trackBar1.TabIndex = 0;
            // 
            // trackBar2
            // 
            this.trackBar2.Location = new System.Drawing.Point(21, 166);
            this.trackBar2.Margin = new System.Windows.Forms.Padding(2);
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new System.Drawing.Size(344, 45);
            this.trackBar2.TabIndex = 3;
            // 
            // canvas1
            // 
            this.canvas1.AutoSizePicture = true;
            this.canvas1.BackColor = System.Drawing.SystemColors.Window;
            this.canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas1.Location = new System.Drawing.Point(0, 0);
            this.canvas1.Name = "canvas1";
            this.canvas1.Picture = ((Prodige.Drawing.Picture)(this.twoWaySlider1));
            this.canvas1.Size = new System.Drawing.Size(429, 455);
            this.canvas1.TabIndex = 4;
            this.canvas1.Load += new System.EventHandler(this.canvas1_Load);
            this.canvas1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.canvas1_KeyPress);
            // 
            // AdjustableCompensationWidget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 455);
            this.Controls.Add(this.canvas1);
            this.Controls.Add(this.trackBar2);
            this.Controls.Add(this.trackBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "AdjustableCompensationWidget";
            this.Text = "AdjustableCompensationWidget";
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoWaySlider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class ChipDashboardPictureLtp8800 : ChipDashboard.IChipDashboardPicture
    {
        private Prodige.Drawing.Rectangle rectangle1;
        private LEDAndLabel ledAlertB;
        private LEDAndLabel ledAndLabel1;
        private PointText pointText1;
        private LEDAndLabel ledAndLabel2;
        private PointText pointText3;
        private Polyline polyline5;
        private Prodige.Drawing.Rectangle rectangle2;
        private PointText pointText5;
        private PointText pointText10;
        private LEDAndLabel ledAndLabel11;
        private LEDAndLabel ledAndLabel10;
        private PointText pointText9;
        private LEDAndLabel ledAndLabel13;
        private PointText pointText12;
        private PointText pointText7;
        private PointText pointText11;
        private PointText pointText13;
        private DigitalNumericDisplay efficiencyDisplay;
        private Prodige.Drawing.Rectangle rectangle3;
        private PointText pointText14;
        private Prodige.Drawing.Rectangle rectangle4;
        private Prodige.Drawing.Rectangle rectangle7;
        private Prodige.Drawing.Rectangle rectangle8;
        private Prodige.Drawing.Rectangle rectangle9;
        private Group group3;
        private ScaleOnHoverVI lblVI0;
        private PointText txtResetOccurred;
        private ScaleOnHoverVI scaleOnHoverVI1;
        private Polyline polyline1;
        private Group groupEfficiencyDisplay;
        private Group mainGroup;
        private PointText pointText2;

        public bool EnableGradientDisplay
        {
            get { return true; }
            set
            {
            }
        }

        #region IChipDashboardPicture Members

        public void UpdateChipStatus(ChipDashboard.ColorMap c, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IChip chip)
        {
            bool chipChanged = false;
            if(_chip != chip)
            {
                chipChanged = true;
                Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().UnRegister(this, _chip);
                Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().RegisterForChipEvents(this, chip);
            }

            //update from global state
            var pagePropertyRegistry = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            var chipBag = pagePropertyRegistry.GetChipBag(chip);
            _chip = chip;


            bool[] outputsEnabled = new bool[chip.DevicePages.Length];
            string[] pageNames = new string[chip.DevicePages.Length];
            string[] pageVoltages = new string[chip.DevicePages.Length];
            Voens.ColorGrad[] pageMap = new Voens.ColorGrad[chip.DevicePages.Length];


            int k = 0;
            float poutTotal = 0;
            foreach (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IDevicePage page in chip.DevicePages)
            {
                var pagePropertyBag = pagePropertyRegistry.GetPageBag(page.PageRef);

                outputsEnabled[k] = pagePropertyBag.IsOutputEnabled();
                pageNames[k] = page.Name;

                var voutFieldValue = pagePropertyBag.GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.READ_VOUT.Name);
                float pageV = voutFieldValue.FloatVal;
                pageVoltages[k] = voutFieldValue.CurrentValue.ConvertToUIType(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.READ_VOUT, voutFieldValue.WorkingModes).ToString();
                float pageI = pagePropertyBag.GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.READ_IOUT.Name).FloatVal;
                float pageT = pagePropertyBag.GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.READ_TEMPERATURE_2.Name).FloatVal;

                Color col = Color.Lime;
                if (page.AnyFaults)
                {
                    col = Color.Red;
                }
                else if (page.AnyWarns)
                {
                    col = Color.Yellow;
                }

                ledAlertB.ActiveColor = col;
                ledAlertB.IsLedActive = col != Color.Lime || page.IsOutputEnabled();


                poutTotal += pageV * pageI;


                _viDisplays[k].Voltage = pageV;
                _viDisplays[k].Current = pageI;
                _viDisplays[k].Temp = pageT;

                k++;
            }

            float Vin = (float)chipBag.GetFieldValue((int)OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.READ_VIN.Command).FloatVal;
            float Iin = 0;
            bool iinPoperPres = false;
            if (chipBag.HasFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.READ_IIN.Command))
            {
                iinPoperPres = true;
                Iin = (float)chipBag.GetFieldValue((int)OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.READ_IIN.Command).FloatVal;
            }

            groupEfficiencyDisplay.Visible = iinPoperPres;
            float T = chipBag.GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.READ_TEMPERATURE_2.Name).FloatVal;
            scaleOnHoverVI1.Voltage = Vin;
            scaleOnHoverVI1.Current = Iin;
            scaleOnHoverVI1.Temp = T;
            scaleOnHoverVI1.ShowI = iinPoperPres;

            float efficiency = poutTotal / (Vin * Iin);
            if(Vin == 0 || Iin == 0)
            {
                efficiency = 0.95f;
            }

            efficiency = (float)Math.Min(.98f, efficiency);
            efficiency = Math.Max(0, efficiency);
            efficiency = Math.Min(1, efficiency);

            efficiencyDisplay.DisplayValue = efficiency * 100;
            efficiencyDisplay.Visible = true;
            pointText14.Visible = true;
            pointText13.Visible = true;
        }

        #endregion

        public void OnlineChanged(Guid chipId, bool online)
        {
        }

        public void Found(Guid chipId)
        {
        }

        public void Lost(Guid chipId)
        {
        }

        public void ConnectionStateChanged(Guid chipId, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eChipConnectionState state)
        {
        }

        public void RegistersChanged(Guid chipId)
        {
        }

        protected override FRectangle GetBoundsCore()
        {
            return rectangle2.Bounds;
        }

        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes)
        {
            if (newBounds == rectangle2.Bounds)
            {
                return false;
            }

            Vector delta = newBounds.Location - rectangle2.Location;
            mainGroup.Location += delta;

            FSize scale = new FSize(newBounds.Size.Width / rectangle2.Size.Width, newBounds.Size.Height / rectangle2.Size.Height);
            mainGroup.Size = new FSize(mainGroup.Size.Width * scale.Width, mainGroup.Size.Height * scale.Height);
            return true;
        }

        void rectangle1_Click(object sender, InputEventArgs e)
        {
        }

        void voens1_ChannelSelected(object sender, EventArgs e)
        {
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rectangle1 = new global::Prodige.Drawing.Rectangle();
            this.pointText1 = new global::Prodige.Drawing.PointText();
            this.pointText3 = new global::Prodige.Drawing.PointText();
            this.polyline5 = new global::Prodige.Drawing.Polyline();
            this.rectangle2 = new global::Prodige.Drawing.Rectangle();
            this.pointText5 = new global::Prodige.Drawing.PointText();
            this.pointText10 = new global::Prodige.Drawing.PointText();
            this.pointText9 = new global::Prodige.Drawing.PointText();
            this.pointText12 = new global::Prodige.Drawing.PointText();
            this.pointText7 = new global::Prodige.Drawing.PointText();
            this.pointText11 = new global::Prodige.Drawing.PointText();
            this.pointText13 = new global::Prodige.Drawing.PointText();
            this.rectangle3 = new global::Prodige.Drawing.Rectangle();
            this.pointText14 = new global::Prodige.Drawing.PointText();
            this.rectangle4 = new global::Prodige.Drawing.Rectangle();
            this.rectangle7 = new global::Prodige.Drawing.Rectangle();
            this.rectangle8 = new global::Prodige.Drawing.Rectangle();
            this.rectangle9 = new global::Prodige.Drawing.Rectangle();
            this.group3 = new global::Prodige.Drawing.Group();
            this.txtResetOccurred = new global::Prodige.Drawing.PointText();
            this.polyline1 = new global::Prodige.Drawing.Polyline();
            this.groupEfficiencyDisplay = new global::Prodige.Drawing.Group();
            this.mainGroup = new global::Prodige.Drawing.Group();
            this.pointText2 = new global::Prodige.Drawing.PointText();
            this.ledAlertB = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledAndLabel1 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledAndLabel2 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledAndLabel11 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledAndLabel10 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledAndLabel13 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.lblVI0 = new OBDEREN.PRINOMEX.UserInterface.Controls.ScaleOnHoverVI();
            this.scaleOnHoverVI1 = new OBDEREN.PRINOMEX.UserInterface.Controls.ScaleOnHoverVI();
            this.efficiencyDisplay = new OBDEREN.PRINOMEX.UserInterface.Controls.DigitalNumericDisplay();
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleOnHoverVI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efficiencyDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle1
            // 
            global::Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 = new global::Prodige.Drawing.Styles.LinearGradientFill();
            linearGradientFill1.EndColor = System.Drawing.Color.Gainsboro;
            linearGradientFill1.StartColor = System.Drawing.Color.DarkGray;
            this.rectangle1.Fill = linearGradientFill1;
            this.rectangle1.Location = new global::Prodige.Drawing.Vector(85.98791F, 62.86139F);
            this.rectangle1.Size = new global::Prodige.Drawing.FSize(205.0121F, 201.1386F);
            // 
            // pointText1
            // 
            this.pointText1.Location = new global::Prodige.Drawing.Vector(246.3237F, 109F);
            this.pointText1.Scaling = new global::Prodige.Drawing.Scaling(0.6000001F, 0.6F);
            this.pointText1.Text = "VIN";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance1 = new global::Prodige.Drawing.Styles.TextAppearance();
            textAppearance1.HorizontalAlignment = global::System.Drawing.StringAlignment.Far;
            this.pointText1.TextAppearance = textAppearance1;
            this.pointText1.Visible = false;
            // 
            // pointText3
            // 
            this.pointText3.Location = new global::Prodige.Drawing.Vector(246.3237F, 124F);
            this.pointText3.Scaling = new global::Prodige.Drawing.Scaling(0.6000001F, 0.6F);
            this.pointText3.Text = "VIN";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance2 = new global::Prodige.Drawing.Styles.TextAppearance();
            textAppearance2.HorizontalAlignment = global::System.Drawing.StringAlignment.Far;
            this.pointText3.TextAppearance = textAppearance2;
            this.pointText3.Visible = false;
            // 
            // polyline5
            // 
            this.polyline5.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(77F, 75.77228F),
            new global::Prodige.Drawing.Vector(84.80646F, 75.77228F)});
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new global::Prodige.Drawing.Radii(10F);
            global::Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new global::Prodige.Drawing.Styles.PathGradientFill(global::Prodige.Drawing.Styles.GradientType.Path);
            pathGradientFill1.BlendFocus = 0F;
            pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill1.EndOpacity = 0.5450981F;
            pathGradientFill1.FocusPoint = new global::Prodige.Drawing.Vector(0.100706F, 0.2929936F);
            pathGradientFill1.PathType = global::Prodige.Drawing.Styles.PathType.Rectangle;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            pathGradientFill1.StartOpacity = 0.9764706F;
            this.rectangle2.Fill = pathGradientFill1;
            this.rectangle2.Location = new global::Prodige.Drawing.Vector(6F, 3F);
            this.rectangle2.Size = new global::Prodige.Drawing.FSize(432F, 274F);
            // 
            // pointText5
            // 
            this.pointText5.Location = new global::Prodige.Drawing.Vector(145F, 122.4901F);
            this.pointText5.Scaling = new global::Prodige.Drawing.Scaling(0.6000001F, 0.6F);
            this.pointText5.Text = "VIN: 12.3 A";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance3 = new global::Prodige.Drawing.Styles.TextAppearance();
            textAppearance3.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText5.TextAppearance = textAppearance3;
            this.pointText5.Visible = false;
            // 
            // pointText10
            // 
            this.pointText10.Location = new global::Prodige.Drawing.Vector(246.3237F, 141F);
            this.pointText10.Scaling = new global::Prodige.Drawing.Scaling(0.6000001F, 0.6F);
            this.pointText10.Text = "IIN";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance4 = new global::Prodige.Drawing.Styles.TextAppearance();
            textAppearance4.HorizontalAlignment = global::System.Drawing.StringAlignment.Far;
            this.pointText10.TextAppearance = textAppearance4;
            this.pointText10.Visible = false;
            // 
            // pointText9
            // 
            this.pointText9.Location = new global::Prodige.Drawing.Vector(132.3237F, 141F);
            this.pointText9.Scaling = new global::Prodige.Drawing.Scaling(0.6000001F, 0.6F);
            this.pointText9.Text = "VIN";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance5 = new global::Prodige.Drawing.Styles.TextAppearance();
            textAppearance5.HorizontalAlignment = global::System.Drawing.StringAlignment.Far;
            this.pointText9.TextAppearance = textAppearance5;
            this.pointText9.Visible = false;
            // 
            // pointText12
            // 
            this.pointText12.Location = new global::Prodige.Drawing.Vector(132.3237F, 156F);
            this.pointText12.Scaling = new global::Prodige.Drawing.Scaling(0.6000001F, 0.6F);
            this.pointText12.Text = "VIN";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance6 = new global::Prodige.Drawing.Styles.TextAppearance();
            textAppearance6.HorizontalAlignment = global::System.Drawing.StringAlignment.Far;
            this.pointText12.TextAppearance = textAppearance6;
            this.pointText12.Visible = false;
            // 
            // pointText7
            // 
            this.pointText7.Location = new global::Prodige.Drawing.Vector(194.3237F, 263F);
            this.pointText7.Scaling = new global::Prodige.Drawing.Scaling(0.6000001F, 0.6F);
            this.pointText7.Text = "VIN";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance7 = new global::Prodige.Drawing.Styles.TextAppearance();
            textAppearance7.HorizontalAlignment = global::System.Drawing.StringAlignment.Far;
            this.pointText7.TextAppearance = textAppearance7;
            this.pointText7.Visible = false;
            // 
            // pointText11
            // 
            this.pointText11.Location = new global::Prodige.Drawing.Vector(245.7191F, 230.5F);
            this.pointText11.Scaling = new global::Prodige.Drawing.Scaling(0.9285715F, 0.9285715F);
            this.pointText11.Text = "Efficiency 82%";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance8 = new global::Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            textAppearance8.FillVisible = true;
            textAppearance8.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance8.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0.2431373F));
            textAppearance8.StrokeVisible = true;
            this.pointText11.TextAppearance = textAppearance8;
            // 
            // pointText13
            // 
            this.pointText13.Location = new global::Prodige.Drawing.Vector(132F, 203.4901F);
            this.pointText13.Scaling = new global::Prodige.Drawing.Scaling(0.8000002F, 0.8F);
            this.pointText13.Text = "Efficiency";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance9 = new global::Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            textAppearance9.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText13.TextAppearance = textAppearance9;
            this.pointText13.TransformationReference = new global::Prodige.Drawing.TransformationReference(global::Prodige.Drawing.TransformationReferenceType.Parent);
            // 
            // rectangle3
            // 
            global::Prodige.Drawing.Styles.LinearGradientFill linearGradientFill2 = new global::Prodige.Drawing.Styles.LinearGradientFill();
            linearGradientFill2.Angle = 0F;
            linearGradientFill2.BlendFactors.AddRange(new global::Prodige.Drawing.Styles.BlendFactor[] {
            new global::Prodige.Drawing.Styles.BlendFactor(0F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.687F, 0.924F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.786F, 1F),
            new global::Prodige.Drawing.Styles.BlendFactor(1F, 1F)});
            linearGradientFill2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            linearGradientFill2.EndOpacity = 0F;
            linearGradientFill2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            linearGradientFill2.StartOpacity = 0.8117647F;
            this.rectangle3.Fill = linearGradientFill2;
            this.rectangle3.Location = new global::Prodige.Drawing.Vector(86.00001F, 194F);
            this.rectangle3.Size = new global::Prodige.Drawing.FSize(204.0001F, 70.875F);
            this.rectangle3.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0F));
            // 
            // pointText14
            // 
            this.pointText14.Location = new global::Prodige.Drawing.Vector(132F, 204.4901F);
            this.pointText14.Scaling = new global::Prodige.Drawing.Scaling(0.8000002F, 0.8F);
            this.pointText14.Text = "Efficiency";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance10 = new global::Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.DimGray);
            textAppearance10.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText14.TextAppearance = textAppearance10;
            this.pointText14.TransformationReference = new global::Prodige.Drawing.TransformationReference(global::Prodige.Drawing.TransformationReferenceType.Parent);
            // 
            // rectangle4
            // 
            global::Prodige.Drawing.Styles.LinearGradientFill linearGradientFill3 = new global::Prodige.Drawing.Styles.LinearGradientFill();
            linearGradientFill3.Angle = 24F;
            linearGradientFill3.BlendFactors.AddRange(new global::Prodige.Drawing.Styles.BlendFactor[] {
            new global::Prodige.Drawing.Styles.BlendFactor(0F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.43F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.48F, 0.496F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.5F, 1F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.52F, 0.321F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.55F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(1F, 0F)});
            linearGradientFill3.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            linearGradientFill3.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            linearGradientFill3.StartOpacity = 0F;
            this.rectangle4.Fill = linearGradientFill3;
            this.rectangle4.Location = new global::Prodige.Drawing.Vector(106F, 214F);
            this.rectangle4.Size = new global::Prodige.Drawing.FSize(74.00002F, 51F);
            this.rectangle4.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0F));
            this.rectangle4.Visible = false;
            // 
            // rectangle7
            // 
            global::Prodige.Drawing.Styles.LinearGradientFill linearGradientFill4 = new global::Prodige.Drawing.Styles.LinearGradientFill();
            linearGradientFill4.Angle = 35F;
            linearGradientFill4.BlendFactors.AddRange(new global::Prodige.Drawing.Styles.BlendFactor[] {
            new global::Prodige.Drawing.Styles.BlendFactor(0F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.43F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.48F, 0.496F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.5F, 1F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.52F, 0.321F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.55F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(1F, 0F)});
            linearGradientFill4.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            linearGradientFill4.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            linearGradientFill4.StartOpacity = 0F;
            this.rectangle7.Fill = linearGradientFill4;
            this.rectangle7.Location = new global::Prodige.Drawing.Vector(107F, 214F);
            this.rectangle7.Size = new global::Prodige.Drawing.FSize(76.00002F, 51F);
            this.rectangle7.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0F));
            this.rectangle7.Visible = false;
            // 
            // rectangle8
            // 
            global::Prodige.Drawing.Styles.LinearGradientFill linearGradientFill5 = new global::Prodige.Drawing.Styles.LinearGradientFill();
            linearGradientFill5.Angle = 11F;
            linearGradientFill5.BlendFactors.AddRange(new global::Prodige.Drawing.Styles.BlendFactor[] {
            new global::Prodige.Drawing.Styles.BlendFactor(0F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.43F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.48F, 0.496F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.5F, 1F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.52F, 0.321F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.55F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(1F, 0F)});
            linearGradientFill5.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            linearGradientFill5.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            linearGradientFill5.StartOpacity = 0F;
            this.rectangle8.Fill = linearGradientFill5;
            this.rectangle8.Location = new global::Prodige.Drawing.Vector(106F, 214F);
            this.rectangle8.Size = new global::Prodige.Drawing.FSize(77.00001F, 51F);
            this.rectangle8.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0F));
            this.rectangle8.Visible = false;
            // 
            // rectangle9
            // 
            global::Prodige.Drawing.Styles.LinearGradientFill linearGradientFill6 = new global::Prodige.Drawing.Styles.LinearGradientFill();
            linearGradientFill6.Angle = 0F;
            linearGradientFill6.BlendFactors.AddRange(new global::Prodige.Drawing.Styles.BlendFactor[] {
            new global::Prodige.Drawing.Styles.BlendFactor(0F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.43F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.48F, 0.496F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.5F, 1F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.52F, 0.321F),
            new global::Prodige.Drawing.Styles.BlendFactor(0.55F, 0F),
            new global::Prodige.Drawing.Styles.BlendFactor(1F, 0F)});
            linearGradientFill6.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            linearGradientFill6.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            linearGradientFill6.StartOpacity = 0F;
            this.rectangle9.Fill = linearGradientFill6;
            this.rectangle9.Location = new global::Prodige.Drawing.Vector(105F, 214F);
            this.rectangle9.Size = new global::Prodige.Drawing.FSize(79.00002F, 50.375F);
            this.rectangle9.Stroke = new global::Prodige.Drawing.Styles.Stroke(new global::Prodige.Drawing.Styles.SolidFill(0F));
            this.rectangle9.Visible = false;
            // 
            // group3
            // 
            this.group3.Elements.AddRange(new global::Prodige.Drawing.Element[] {
            this.pointText11});
            // 
            // txtResetOccurred
            // 
            this.txtResetOccurred.Location = new global::Prodige.Drawing.Vector(315F, 250F);
            global::Prodige.Drawing.Styles.RenderAppearance renderAppearance27 = new global::Prodige.Drawing.Styles.RenderAppearance();
            renderAppearance27.CompositingQuality = global::System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance27.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.None;
            renderAppearance27.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.txtResetOccurred.RenderAppearance = renderAppearance27;
            this.txtResetOccurred.Scaling = new global::Prodige.Drawing.Scaling(1.5F, 1.5F);
            this.txtResetOccurred.Text = "RESET OCCURRED!";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance11 = new global::Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            textAppearance11.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance11.Stroke = new global::Prodige.Drawing.Styles.Stroke(System.Drawing.Color.DarkRed);
            textAppearance11.StrokeVisible = true;
            this.txtResetOccurred.TextAppearance = textAppearance11;
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = global::Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new global::Prodige.Drawing.Vector[] {
            new global::Prodige.Drawing.Vector(88F, 111F),
            new global::Prodige.Drawing.Vector(58F, 111F),
            new global::Prodige.Drawing.Vector(58F, 51F)});
            // 
            // groupEfficiencyDisplay
            // 
            this.groupEfficiencyDisplay.Elements.AddRange(new global::Prodige.Drawing.Element[] {
            this.pointText14,
            this.pointText13,
            this.rectangle7,
            this.rectangle8,
            this.rectangle9,
            this.efficiencyDisplay});
            // 
            // mainGroup
            // 
            this.mainGroup.Elements.AddRange(new global::Prodige.Drawing.Element[] {
            this.rectangle2,
            this.rectangle1,
            this.rectangle3,
            this.rectangle4,
            this.ledAlertB,
            this.ledAndLabel1,
            this.pointText1,
            this.ledAndLabel2,
            this.pointText3,
            this.polyline5,
            this.pointText5,
            this.pointText10,
            this.ledAndLabel11,
            this.ledAndLabel10,
            this.pointText9,
            this.ledAndLabel13,
            this.pointText12,
            this.pointText7,
            this.group3,
            this.pointText2,
            this.lblVI0,
            this.txtResetOccurred,
            this.polyline1,
            this.scaleOnHoverVI1,
            this.groupEfficiencyDisplay});
            // 
            // pointText2
            // 
            this.pointText2.Location = new global::Prodige.Drawing.Vector(275F, 105F);
            this.pointText2.Text = "VIN: 12.3 V";
            global::Prodige.Drawing.Styles.TextAppearance textAppearance20 = new global::Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Black);
            textAppearance20.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance20.HorizontalAlignment = global::System.Drawing.StringAlignment.Far;
            this.pointText2.TextAppearance = textAppearance20;
            this.pointText2.TransformationReference = new global::Prodige.Drawing.TransformationReference((global::Prodige.Drawing.TransformationReferenceType)5);
            // 
            // ledAlertB
            // 
            this.ledAlertB.ActiveColor = System.Drawing.Color.Red;
            this.ledAlertB.ActiveText = null;
            this.ledAlertB.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledAlertB.ChangeBackgroundColors = false;
            this.ledAlertB.ExpandWhenAround = false;
            this.ledAlertB.InactiveText = null;
            this.ledAlertB.IsLedActive = true;
            this.ledAlertB.Label = "";
            this.ledAlertB.Location = new global::Prodige.Drawing.Vector(164.0861F, 70.19358F);
            this.ledAlertB.Scaling = new global::Prodige.Drawing.Scaling(10.39672F, 1.57639F);
            this.ledAlertB.ShowLed = true;
            this.ledAlertB.Size = new global::Prodige.Drawing.FSize(16.12987F, 13.74026F);
            this.ledAlertB.UseBackgroundRect = false;
            // 
            // ledAndLabel1
            // 
            this.ledAndLabel1.ActiveColor = System.Drawing.Color.Lime;
            this.ledAndLabel1.ActiveText = null;
            this.ledAndLabel1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledAndLabel1.ChangeBackgroundColors = false;
            this.ledAndLabel1.ExpandWhenAround = false;
            this.ledAndLabel1.InactiveText = null;
            this.ledAndLabel1.IsLedActive = false;
            this.ledAndLabel1.Label = "";
            this.ledAndLabel1.Location = new global::Prodige.Drawing.Vector(249.9999F, 102.4901F);
            this.ledAndLabel1.ShowLed = true;
            this.ledAndLabel1.Size = new global::Prodige.Drawing.FSize(106.0001F, 12.12215F);
            this.ledAndLabel1.UseBackgroundRect = false;
            this.ledAndLabel1.Visible = false;
            // 
            // ledAndLabel2
            // 
            this.ledAndLabel2.ActiveColor = System.Drawing.Color.Lime;
            this.ledAndLabel2.ActiveText = null;
            this.ledAndLabel2.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledAndLabel2.ChangeBackgroundColors = false;
            this.ledAndLabel2.ExpandWhenAround = false;
            this.ledAndLabel2.InactiveText = null;
            this.ledAndLabel2.IsLedActive = false;
            this.ledAndLabel2.Label = "";
            this.ledAndLabel2.Location = new global::Prodige.Drawing.Vector(249.9999F, 118.4901F);
            this.ledAndLabel2.ShowLed = true;
            this.ledAndLabel2.Size = new global::Prodige.Drawing.FSize(106.0001F, 12.12215F);
            this.ledAndLabel2.UseBackgroundRect = false;
            this.ledAndLabel2.Visible = false;
            // 
            // ledAndLabel11
            // 
            this.ledAndLabel11.ActiveColor = System.Drawing.Color.Lime;
            this.ledAndLabel11.ActiveText = null;
            this.ledAndLabel11.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledAndLabel11.ChangeBackgroundColors = false;
            this.ledAndLabel11.ExpandWhenAround = false;
            this.ledAndLabel11.InactiveText = null;
            this.ledAndLabel11.IsLedActive = false;
            this.ledAndLabel11.Label = "";
            this.ledAndLabel11.Location = new global::Prodige.Drawing.Vector(249.9999F, 135.4901F);
            this.ledAndLabel11.ShowLed = true;
            this.ledAndLabel11.Size = new global::Prodige.Drawing.FSize(106.0001F, 12.12215F);
            this.ledAndLabel11.UseBackgroundRect = false;
            this.ledAndLabel11.Visible = false;
            // 
            // ledAndLabel10
            // 
            this.ledAndLabel10.ActiveColor = System.Drawing.Color.Lime;
            this.ledAndLabel10.ActiveText = null;
            this.ledAndLabel10.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledAndLabel10.ChangeBackgroundColors = false;
            this.ledAndLabel10.ExpandWhenAround = false;
            this.ledAndLabel10.InactiveText = null;
            this.ledAndLabel10.IsLedActive = false;
            this.ledAndLabel10.Label = "";
            this.ledAndLabel10.Location = new global::Prodige.Drawing.Vector(136F, 134.4901F);
            this.ledAndLabel10.ShowLed = true;
            this.ledAndLabel10.Size = new global::Prodige.Drawing.FSize(106.0001F, 12.12215F);
            this.ledAndLabel10.UseBackgroundRect = false;
            this.ledAndLabel10.Visible = false;
            // 
            // ledAndLabel13
            // 
            this.ledAndLabel13.ActiveColor = System.Drawing.Color.Lime;
            this.ledAndLabel13.ActiveText = null;
            this.ledAndLabel13.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledAndLabel13.ChangeBackgroundColors = false;
            this.ledAndLabel13.ExpandWhenAround = false;
            this.ledAndLabel13.InactiveText = null;
            this.ledAndLabel13.IsLedActive = false;
            this.ledAndLabel13.Label = "";
            this.ledAndLabel13.Location = new global::Prodige.Drawing.Vector(136F, 150.4901F);
            this.ledAndLabel13.ShowLed = true;
            this.ledAndLabel13.Size = new global::Prodige.Drawing.FSize(106.0001F, 12.12215F);
            this.ledAndLabel13.UseBackgroundRect = false;
            this.ledAndLabel13.Visible = false;
            // 
            // lblVI0
            // 
            this.lblVI0.CenterText = false;
            this.lblVI0.ExpandWhenAround = true;
            this.lblVI0.Label = "VIN: 12.3 V";
            this.lblVI0.Location = new global::Prodige.Drawing.Vector(275.9999F, 57F);
            this.lblVI0.ScalingFactor = 1.2F;
            this.lblVI0.ShowI = true;
            this.lblVI0.ShowT = true;
            this.lblVI0.ShowV = true;
            this.lblVI0.Size = new global::Prodige.Drawing.FSize(159.9143F, 87F);
            this.lblVI0.VoltageUnitName = "V";
            // 
            // scaleOnHoverVI1
            // 
            this.scaleOnHoverVI1.CenterText = false;
            this.scaleOnHoverVI1.ExpandWhenAround = true;
            this.scaleOnHoverVI1.Label = "VIN: 12.3 V";
            this.scaleOnHoverVI1.Location = new global::Prodige.Drawing.Vector(19.00001F, 16F);
            this.scaleOnHoverVI1.ScalingFactor = 1.3F;
            this.scaleOnHoverVI1.ShowI = false;
            this.scaleOnHoverVI1.ShowT = true;
            this.scaleOnHoverVI1.ShowV = true;
            this.scaleOnHoverVI1.Size = new global::Prodige.Drawing.FSize(152.5619F, 83F);
            this.scaleOnHoverVI1.VoltageUnitName = "V";
            // 
            // efficiencyDisplay
            // 
            this.efficiencyDisplay.Location = new global::Prodige.Drawing.Vector(103.8136F, 212F);
            this.efficiencyDisplay.Size = new global::Prodige.Drawing.FSize(95.18644F, 49.80162F);
            // 
            // ChipDashboardPictureLtp8800
            // 
            this.Elements.AddRange(new global::Prodige.Drawing.Element[] {
            this.mainGroup});
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleOnHoverVI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efficiencyDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}

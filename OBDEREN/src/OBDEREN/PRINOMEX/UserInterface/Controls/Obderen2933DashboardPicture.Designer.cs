using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Runtime.CompilerServices;
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusSystemFactory;
using Linear;
using Linear.Common;
using OBDEREN.PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using Brushes = System.Drawing.Brushes;
using Color = System.Drawing.Color;
using FontStyle = System.Drawing.FontStyle;
using Rectangle = Prodige.Drawing.Rectangle;

namespace OBDEREN.PRINOMEX.UserInterface.Controls {
	public class Obderen2933DashboardPicture : Picture, ChipDashboard.IChipDashboardPicture {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Obderen2933DashboardPicture() {
			InitializeComponent();
		}

		private CObderen2933Chip _chip;
		private ToolTipPicture toolTipPicture1;
		private ToolTipPicture toolTipPicture2;
		private Obderen2933ComparatorDashboardIndicator _lo1;
		private Prodige.Drawing.PointText pointText1;
		private Prodige.Drawing.PointText pointText2;
		private Prodige.Drawing.PointText pointText3;
		private Obderen2933ComparatorDashboardIndicator _hi1;
		private ToolTipPicture toolTipPicture3;
		private Obderen2933ComparatorDashboardIndicator _lo2;
		private Prodige.Drawing.PointText pointText4;
		private Obderen2933ComparatorDashboardIndicator _hi2;
		private ToolTipPicture toolTipPicture4;
		private Obderen2933ComparatorDashboardIndicator _lo3;
		private Prodige.Drawing.PointText pointText5;
		private Obderen2933ComparatorDashboardIndicator _hi3;
		private ToolTipPicture toolTipPicture5;
		private Obderen2933ComparatorDashboardIndicator _lo4;
		private Obderen2933ComparatorDashboardIndicator _hi4;
		private ToolTipPicture toolTipPicture6;
		private Obderen2933ComparatorDashboardIndicator _lo5;
		private Prodige.Drawing.PointText pointText7;
		private Obderen2933ComparatorDashboardIndicator _hi5;
		private ToolTipPicture toolTipPicture7;
		private ToolTipPicture toolTipPicture8;
		private Obderen2933ComparatorDashboardIndicator _lo6;
		private Prodige.Drawing.PointText pointText8;
		private Obderen2933ComparatorDashboardIndicator _hi6;
		private Prodige.Drawing.Rectangle rectangle5;
		private Obderen2933DashboardGpioIndicator obderen2933DashboardGpioIndicator1;
		private Prodige.Drawing.Rectangle rectangle2;
		private Prodige.Drawing.Rectangle rectangle7;
		private Prodige.Drawing.PointText pointText6;
		private Prodige.Drawing.Rectangle rectangle1;
		private Prodige.Drawing.Rectangle rectangle3;
		private Obderen2933DashboardGpioIndicator obderen2933DashboardGpioIndicator2;
		private Prodige.Drawing.Rectangle rectangle4;
		private Obderen2933DashboardGpioIndicator obderen2933DashboardGpioIndicator3;
		private Prodige.Drawing.PointText pointText9;
		private Prodige.Drawing.Rectangle rectangle6;
		private Prodige.Drawing.PointText pointText10;
		private Prodige.Drawing.Rectangle rectangle8;
		private Prodige.Drawing.PointText pointText11;
		private Prodige.Drawing.Rectangle rectangle9;
		private Prodige.Drawing.Group group1;
		private Prodige.Drawing.Group group2;
		private Prodige.Drawing.Group group3;
		private Prodige.Drawing.Group group4;
		private Prodige.Drawing.Group group5;
		private Prodige.Drawing.Group group6;
		private Prodige.Drawing.Group groupIOSummary;

		public Boolean EnableGradientDisplay {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return true; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {; /* ignored */}
		}

		private Boolean isInDesignMode {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateChipStatus(ChipDashboard.ColorMap c, IChip chip) {
			_chip = (CObderen2933Chip) chip;
			updateGUI();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateGUI() {
			if (isInDesignMode) {
				return;
			}

			PagePropertyBag propertyBag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>()
				.GetChipBag(_chip);
			StatusWordObderen2933 sw =
				StatusWordObderen2933.Create(propertyBag.GetFieldValue(CltPmbusCommand.STATUS_WORD_OBDEREN2933.Name)
					.CurrentValue.WordValue.EntireWord);
            _chip.ConnectToPropBag(propertyBag);
			Obderen2933ChipModel model = (Obderen2933ChipModel) _chip.Model;

            setComparatorThresholds(_lo1, _hi1, model.V1_THR, model.V1_CONFIG);
            setComparatorThresholds(_lo2, _hi2, model.V2_THR, model.V2_CONFIG);
            setComparatorThresholds(_lo3, _hi3, model.V3_THR, model.V3_CONFIG);
            setComparatorThresholds(_lo4, _hi4, model.V4_THR, model.V4_CONFIG);
            setComparatorThresholds(_lo5, _hi5, model.V5_THR, model.V5_CONFIG);
            setComparatorThresholds(_lo6, _hi6, model.V6_THR, model.V6_CONFIG);

            _lo1.ComparatorTripped = sw.V1_LO_FAULT;
            _lo2.ComparatorTripped = sw.V2_LO_FAULT;
            _lo3.ComparatorTripped = sw.V3_LO_FAULT;
            _lo4.ComparatorTripped = sw.V4_LO_FAULT;
            _lo5.ComparatorTripped = sw.V5_LO_FAULT;
            _lo6.ComparatorTripped = sw.V6_LO_FAULT;
            
            _hi1.ComparatorTripped = sw.V1_HI_FAULT;
            _hi2.ComparatorTripped = sw.V2_HI_FAULT;
            _hi3.ComparatorTripped = sw.V3_HI_FAULT;
            _hi4.ComparatorTripped = sw.V4_HI_FAULT;
            _hi5.ComparatorTripped = sw.V5_HI_FAULT;
            _hi6.ComparatorTripped = sw.V6_HI_FAULT;            
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setComparatorThresholds(Obderen2933ComparatorDashboardIndicator loIndicator, Obderen2933ComparatorDashboardIndicator hiIndicator, VThrRegModel thr, VConfigRegModelBase config)
        {
            loIndicator.SetThreshold(thr.LowThresholdVoltage, config.PolarityLowCompIsOV == VConfigRegModelBase.eComparatorPolarity.OV);
            hiIndicator.SetThreshold(thr.HighThresholdVoltage, config.PolarityHighCompIsOV ==VConfigRegModelBase.eComparatorPolarity.OV);
        }
	    
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent() {
			this.pointText1 = new Prodige.Drawing.PointText();
			this.pointText2 = new Prodige.Drawing.PointText();
			this.pointText3 = new Prodige.Drawing.PointText();
			this.pointText4 = new Prodige.Drawing.PointText();
			this.pointText5 = new Prodige.Drawing.PointText();
			this.pointText7 = new Prodige.Drawing.PointText();
			this.pointText8 = new Prodige.Drawing.PointText();
			this.rectangle5 = new Prodige.Drawing.Rectangle();
			this.rectangle2 = new Prodige.Drawing.Rectangle();
			this.rectangle7 = new Prodige.Drawing.Rectangle();
			this.pointText6 = new Prodige.Drawing.PointText();
			this.rectangle1 = new Prodige.Drawing.Rectangle();
			this.rectangle3 = new Prodige.Drawing.Rectangle();
			this.rectangle4 = new Prodige.Drawing.Rectangle();
			this.pointText9 = new Prodige.Drawing.PointText();
			this.rectangle6 = new Prodige.Drawing.Rectangle();
			this.pointText10 = new Prodige.Drawing.PointText();
			this.rectangle8 = new Prodige.Drawing.Rectangle();
			this.pointText11 = new Prodige.Drawing.PointText();
			this.rectangle9 = new Prodige.Drawing.Rectangle();
			this.group1 = new Prodige.Drawing.Group();
			this._lo1 = new Obderen2933ComparatorDashboardIndicator();
			this._hi1 = new Obderen2933ComparatorDashboardIndicator();
			this.group2 = new Prodige.Drawing.Group();
			this._lo6 = new Obderen2933ComparatorDashboardIndicator();
			this._hi6 = new Obderen2933ComparatorDashboardIndicator();
			this.group3 = new Prodige.Drawing.Group();
			this._lo2 = new Obderen2933ComparatorDashboardIndicator();
			this._hi2 = new Obderen2933ComparatorDashboardIndicator();
			this.group4 = new Prodige.Drawing.Group();
			this._lo5 = new Obderen2933ComparatorDashboardIndicator();
			this._hi5 = new Obderen2933ComparatorDashboardIndicator();
			this.group5 = new Prodige.Drawing.Group();
			this._lo3 = new Obderen2933ComparatorDashboardIndicator();
			this._hi3 = new Obderen2933ComparatorDashboardIndicator();
			this.group6 = new Prodige.Drawing.Group();
			this._lo4 = new Obderen2933ComparatorDashboardIndicator();
			this._hi4 = new Obderen2933ComparatorDashboardIndicator();
			this.groupIOSummary = new Prodige.Drawing.Group();
			this.obderen2933DashboardGpioIndicator1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933DashboardGpioIndicator();
			this.obderen2933DashboardGpioIndicator2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933DashboardGpioIndicator();
			this.obderen2933DashboardGpioIndicator3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933DashboardGpioIndicator();
			this.toolTipPicture1 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture2 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture3 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture4 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture5 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture6 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture7 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			this.toolTipPicture8 = new OBDEREN.PRINOMEX.UserInterface.Controls.ToolTipPicture();
			((System.ComponentModel.ISupportInitialize)(this._lo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lo6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lo5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lo3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lo4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hi4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.obderen2933DashboardGpioIndicator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.obderen2933DashboardGpioIndicator2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.obderen2933DashboardGpioIndicator3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pointText1
			// 
			this.pointText1.Location = new Vector(50F, 56.5F);
			this.pointText1.Text = "5V";
			this.pointText1.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.pointText1.TextAppearance)).FontStyle = System.Drawing.FontStyle.Bold;
			// 
			// pointText2
			// 
			this.pointText2.Location = new Vector(110.7679F, 27F);
			this.pointText2.Text = "LO";
			this.pointText2.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.pointText2.TextAppearance)).FontStyle = System.Drawing.FontStyle.Bold;
			// 
			// pointText3
			// 
			this.pointText3.Location = new Vector(191.7679F, 27F);
			this.pointText3.Text = "HI";
			this.pointText3.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.pointText3.TextAppearance)).FontStyle = System.Drawing.FontStyle.Bold;
			// 
			// pointText4
			// 
			this.pointText4.Location = new Vector(50F, 90.5F);
			this.pointText4.Text = "PRIMARY3V3";
			this.pointText4.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.pointText4.TextAppearance)).FontStyle = System.Drawing.FontStyle.Bold;
			// 
			// pointText5
			// 
			this.pointText5.Location = new Vector(50F, 124.5F);
			this.pointText5.Text = "PRIMARY2V5";
			this.pointText5.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.pointText5.TextAppearance)).FontStyle = System.Drawing.FontStyle.Bold;
			// 
			// pointText7
			// 
			this.pointText7.Location = new Vector(50F, 192.5F);
			this.pointText7.Text = "PRIMARY0V9";
			this.pointText7.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.pointText7.TextAppearance)).FontStyle = System.Drawing.FontStyle.Bold;
			// 
			// pointText8
			// 
			this.pointText8.Location = new Vector(50.00001F, 226.5F);
			this.pointText8.Text = "PRIMARY0V6";
			this.pointText8.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.pointText8.TextAppearance)).FontStyle = System.Drawing.FontStyle.Bold;
			// 
			// rectangle5
			// 
			this.rectangle5.DrawAction = ShapeDrawAction.Edge;
			this.rectangle5.Location = new Vector(70F, 66.51031F);
			this.rectangle5.Size = new FSize(106F, 14.2165F);
			this.rectangle5.Text = "". Trim();
			this.rectangle5.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.rectangle5.TextAppearance)).Size = 8F;
			// 
			// rectangle2
			// 
			this.rectangle2.CornerRadii = new Radii(10F);
			this.rectangle2.Location = new Vector(62F, 184.2887F);
			this.rectangle2.Size = new FSize(82.95041F, 31.7113F);
			this.rectangle2.Text = "IO Status";
			// 
			// rectangle7
			// 
			this.rectangle7.DrawAction = ShapeDrawAction.Edge;
			this.rectangle7.Location = new Vector(70F, 217.7835F);
			this.rectangle7.Size = new FSize(106F, 14.2165F);
			this.rectangle7.Text = "". Trim();
			this.rectangle7.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.rectangle7.TextAppearance)).Size = 8F;
			// 
			// pointText6
			// 
			this.pointText6.Location = new Vector(50F, 158.5F);
			this.pointText6.Text = "PRIMARY1V8";
			this.pointText6.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.pointText6.TextAppearance)).FontStyle = System.Drawing.FontStyle.Bold;
			// 
			// rectangle1
			// 
			this.rectangle1.CornerRadii = new Radii(10F);
			this.rectangle1.Fill = new PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
			((Prodige.Drawing.Styles.PathGradientFill)(this.rectangle1.Fill)).BlendFocus = 0F;
			((Prodige.Drawing.Styles.PathGradientFill)(this.rectangle1.Fill)).BlendFocusScale = 1F;
			((Prodige.Drawing.Styles.PathGradientFill)(this.rectangle1.Fill)).EndColor = Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			((Prodige.Drawing.Styles.PathGradientFill)(this.rectangle1.Fill)).EndOpacity = 0.5450981F;
			((Prodige.Drawing.Styles.PathGradientFill)(this.rectangle1.Fill)).FocusPoint = new Vector(0.100706F, 0.2929936F);
			((Prodige.Drawing.Styles.PathGradientFill)(this.rectangle1.Fill)).PathType = ((Prodige.Drawing.Styles.PathType)(1));
			((Prodige.Drawing.Styles.PathGradientFill)(this.rectangle1.Fill)).StartColor = Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
			((Prodige.Drawing.Styles.PathGradientFill)(this.rectangle1.Fill)).StartOpacity = 0.9764706F;
			this.rectangle1.Location = new Vector(21F, -16F);
			this.rectangle1.Size = new FSize(241F, 277F);
			// 
			// rectangle3
			// 
			this.rectangle3.DrawAction = ShapeDrawAction.Edge;
			this.rectangle3.Location = new Vector(70F, 116.5103F);
			this.rectangle3.Size = new FSize(106F, 14.2165F);
			this.rectangle3.Text = "". Trim();
			this.rectangle3.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.rectangle3.TextAppearance)).Size = 8F;
			// 
			// rectangle4
			// 
			this.rectangle4.DrawAction = ShapeDrawAction.Edge;
			this.rectangle4.Location = new Vector(70F, 166.5103F);
			this.rectangle4.Size = new FSize(106F, 14.2165F);
			this.rectangle4.Text = "". Trim();
			this.rectangle4.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.rectangle4.TextAppearance)).Size = 8F;
			// 
			// pointText9
			// 
			this.pointText9.Location = new Vector(126.7679F, 0F);
			this.pointText9.Text = "Comparator Status";
			this.pointText9.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.pointText9.TextAppearance)).FontStyle = System.Drawing.FontStyle.Bold;
			// 
			// rectangle6
			// 
			this.rectangle6.CornerRadii = new Radii(10F);
			this.rectangle6.DrawAction = ShapeDrawAction.Edge;
			this.rectangle6.Location = new Vector(28F, 12F);
			this.rectangle6.Size = new FSize(202F, 238F);
			// 
			// pointText10
			// 
			this.pointText10.Location = new Vector(124.7679F, 0F);
			this.pointText10.Text = "Gpio Configs";
			this.pointText10.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.pointText10.TextAppearance)).FontStyle = System.Drawing.FontStyle.Bold;
			// 
			// rectangle8
			// 
			this.rectangle8.CornerRadii = new Radii(10F);
			this.rectangle8.DrawAction = ShapeDrawAction.Edge;
			this.rectangle8.Location = new Vector(51F, 12F);
			this.rectangle8.Size = new FSize(145F, 238F);
			// 
			// pointText11
			// 
			this.pointText11.Location = new Vector(143.7679F, -29F);
			this.pointText11.Text = "(Click for Details)";
			this.pointText11.TextAppearance = new TextAppearance();
			((Prodige.Drawing.Styles.TextAppearance)(this.pointText11.TextAppearance)).FontStyle = System.Drawing.FontStyle.Bold;
			// 
			// rectangle9
			// 
			this.rectangle9.CornerRadii = new Radii(10F);
			this.rectangle9.Fill = new LinearGradientFill();
			((Prodige.Drawing.Styles.LinearGradientFill)(this.rectangle9.Fill)).Angle = 235F;
			((Prodige.Drawing.Styles.LinearGradientFill)(this.rectangle9.Fill)).EndColor = Color.Gainsboro;
			((Prodige.Drawing.Styles.LinearGradientFill)(this.rectangle9.Fill)).StartColor = Color.DarkGray;
			this.rectangle9.Location = new Vector(15F, -48F);
			this.rectangle9.Size = new FSize(263F, 317F);
			// 
			// group1
			// 
			this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText1,
            this._lo1,
            this._hi1});
			// 
			// _lo1
			// 
			this._lo1.ComparatorTripped = false;
			this._lo1.Location = new Vector(79F, 41F);
			this._lo1.Size = new FSize(67.53572F, 31F);
			// 
			// _hi1
			// 
			this._hi1.ComparatorTripped = false;
			this._hi1.Location = new Vector(154F, 41F);
			this._hi1.Size = new FSize(67.53572F, 31F);
			// 
			// group2
			// 
			this.group2.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText8,
            this._lo6,
            this._hi6});
			// 
			// _lo6
			// 
			this._lo6.ComparatorTripped = false;
			this._lo6.Location = new Vector(79.00002F, 211F);
			this._lo6.Size = new FSize(67.53572F, 31F);
			// 
			// _hi6
			// 
			this._hi6.ComparatorTripped = false;
			this._hi6.Location = new Vector(154F, 211F);
			this._hi6.Size = new FSize(67.53572F, 31F);
			// 
			// group3
			// 
			this.group3.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText4,
            this._lo2,
            this._hi2});
			// 
			// _lo2
			// 
			this._lo2.ComparatorTripped = false;
			this._lo2.Location = new Vector(79F, 75F);
			this._lo2.Size = new FSize(67.53572F, 31F);
			// 
			// _hi2
			// 
			this._hi2.ComparatorTripped = false;
			this._hi2.Location = new Vector(154F, 75F);
			this._hi2.Size = new FSize(67.53572F, 31F);
			// 
			// group4
			// 
			this.group4.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText7,
            this._lo5,
            this._hi5});
			// 
			// _lo5
			// 
			this._lo5.ComparatorTripped = false;
			this._lo5.Location = new Vector(79F, 177F);
			this._lo5.Size = new FSize(67.53572F, 31F);
			// 
			// _hi5
			// 
			this._hi5.ComparatorTripped = false;
			this._hi5.Location = new Vector(154F, 177F);
			this._hi5.Size = new FSize(67.53572F, 31F);
			// 
			// group5
			// 
			this.group5.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText5,
            this._lo3,
            this._hi3});
			// 
			// _lo3
			// 
			this._lo3.ComparatorTripped = false;
			this._lo3.Location = new Vector(79F, 109F);
			this._lo3.Size = new FSize(67.53572F, 31F);
			// 
			// _hi3
			// 
			this._hi3.ComparatorTripped = false;
			this._hi3.Location = new Vector(154F, 109F);
			this._hi3.Size = new FSize(67.53572F, 31F);
			// 
			// group6
			// 
			this.group6.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText6,
            this._lo4,
            this._hi4});
			// 
			// _lo4
			// 
			this._lo4.ComparatorTripped = false;
			this._lo4.Location = new Vector(79F, 143F);
			this._lo4.Size = new FSize(67.53572F, 31F);
			// 
			// _hi4
			// 
			this._hi4.ComparatorTripped = false;
			this._hi4.Location = new Vector(154F, 143F);
			this._hi4.Size = new FSize(67.53572F, 31F);
			// 
			// groupIOSummary
			// 
			this.groupIOSummary.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle5,
            this.obderen2933DashboardGpioIndicator1,
            this.rectangle2,
            this.rectangle7,
            this.rectangle3,
            this.obderen2933DashboardGpioIndicator2,
            this.rectangle4,
            this.obderen2933DashboardGpioIndicator3,
            this.pointText10,
            this.rectangle8});
			this.groupIOSummary.Visible = false;
			// 
			// obderen2933DashboardGpioIndicator1
			// 
			this.obderen2933DashboardGpioIndicator1.Location = new Vector(62F, 38F);
			this.obderen2933DashboardGpioIndicator1.Size = new FSize(80F, 25.99588F);
			// 
			// obderen2933DashboardGpioIndicator2
			// 
			this.obderen2933DashboardGpioIndicator2.Location = new Vector(62F, 88F);
			this.obderen2933DashboardGpioIndicator2.Size = new FSize(80F, 25.99588F);
			// 
			// obderen2933DashboardGpioIndicator3
			// 
			this.obderen2933DashboardGpioIndicator3.Location = new Vector(62F, 138F);
			this.obderen2933DashboardGpioIndicator3.Size = new FSize(80F, 25.99588F);
			// 
			// toolTipPicture1
			// 
			this.toolTipPicture1.Location = new Vector(100F, 100F);
			this.toolTipPicture1.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture2
			// 
			this.toolTipPicture2.Location = new Vector(104F, 66F);
			this.toolTipPicture2.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture3
			// 
			this.toolTipPicture3.Location = new Vector(104F, 100F);
			this.toolTipPicture3.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture4
			// 
			this.toolTipPicture4.Location = new Vector(104F, 135F);
			this.toolTipPicture4.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture5
			// 
			this.toolTipPicture5.Location = new Vector(104F, 168F);
			this.toolTipPicture5.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture6
			// 
			this.toolTipPicture6.Location = new Vector(104F, 202F);
			this.toolTipPicture6.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture7
			// 
			this.toolTipPicture7.Location = new Vector(104F, 202F);
			this.toolTipPicture7.ToolTipMaximumWidth = 0;
			// 
			// toolTipPicture8
			// 
			this.toolTipPicture8.Location = new Vector(104F, 236F);
			this.toolTipPicture8.ToolTipMaximumWidth = 0;
			// 
			// Obderen2933DashboardPicture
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
            this.group1,
            this.group2,
            this.group3,
            this.group4,
            this.group5,
            this.group6,
            this.groupIOSummary});
			((System.ComponentModel.ISupportInitialize)(this._lo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lo6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lo5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lo3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lo4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hi4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.obderen2933DashboardGpioIndicator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.obderen2933DashboardGpioIndicator2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.obderen2933DashboardGpioIndicator3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolTipPicture8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	} // obderen2933 dashboard PICTURE
}

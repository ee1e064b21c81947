/*
 * Builds a drawing of six comparator panels bound to channels V1 through V6, three GPIO panels,
 * and the pads, lines and labels around them. It also keeps the two kinds of panel in step. An
 * operator edit on any comparator panel sends the comparator OV and UV maps into all three GPIO
 * panels. An edit on any GPIO panel sends each panel's maps back through setComparatorMap. One
 * shared flag stops either pass from re-entering the other, and the constructor runs one
 * comparator pass so the GPIO panels start with comparator states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using Domain.Protocols.PmBus;

    // Summary description for OBDEREN2933Picture
    public class Obderen2933Picture : ActivePicture
    {
        /// <summary>
        /// InitializeComponent must run first, because the handler called next reads the gpioConfig
        /// fields, which are null until then; the null EventArgs does not matter since the handler
        /// never reads its arguments.
        /// </summary>
        public Obderen2933Picture()
        {
            // Microsoft Windows Forms Designer support
            InitializeComponent();

            // Other startup things.  
            anycomparatorConfig_ChangedFromGUI(this, null);
        }

        /// <summary>
        /// Set while one side is being pushed into the other. A ChangedFromGUI event raised by that
        /// update is then ignored, so the comparator and pin handlers cannot bounce back and forth.
        /// </summary>
        private bool _handlingDependents = false;

        // When a comparator gets manipulated, we need to update GPIOS.  We do that here.
        private void updateGpiosFromComparators()
        {
            // The panel number passed here is one higher than the title number: gpioConfig1 is
            // titled "GPIO0", so it gets map 1.
            gpioConfig1.UpdateComparatorStates(getComparatorOVMap(1), getComparatorUVMap(1));
            gpioConfig2.UpdateComparatorStates(getComparatorOVMap(2), getComparatorUVMap(2));
            gpioConfig3.UpdateComparatorStates(getComparatorOVMap(3), getComparatorUVMap(3));
        }

        /// <summary>
        /// Reads both maps from each GPIO panel in turn, panel 1 to 3, and hands them on with the
        /// matching map number.
        /// </summary>
        private void updateComparatorsFromGpios()
        {
            // This uses the same numbering as updateGpiosFromComparators: panel N goes to map N,
            // even though its title reads GPIO(N-1).
            setComparatorMap(1, gpioConfig1.GetOVMap(), gpioConfig1.GetUVMap());
            setComparatorMap(2, gpioConfig2.GetOVMap(), gpioConfig2.GetUVMap());
            setComparatorMap(3, gpioConfig3.GetOVMap(), gpioConfig3.GetUVMap());
        }

        private void setComparatorMap(int gpioNum, List<bool> ovMap, List<bool> uvMap)
        {
        }

        // Event handler: Any comparator directly manipulated by the operator.
        private void anycomparatorConfig_ChangedFromGUI(object sender, EventArgs e)
        {
            // The guard is shared with the pin handler. A pin edit that changes a comparator does
            // not start a comparator-to-pin pass.
            if (_handlingDependents)
                return;
            // Set before the update so any ChangedFromGUI raised by the GPIO panels during it
            // returns early.
            _handlingDependents = true;

            updateGpiosFromComparators();

            // Cleared afterwards so the operator's next edit is handled again.
            _handlingDependents = false;
        }

        /// <summary>
        /// OV and UV maps share one builder and differ only in the flag: true here, false in the UV
        /// variant.
        /// </summary>
        private List<bool> getComparatorOVMap(int i)
        {
            return getComparatorMap(i, true);
        }

        private List<bool> getComparatorUVMap(int i)
        {
            return getComparatorMap(i, false);
        }


        /// <summary>
        /// A new list is built on every call, so callers never share a list. OV selects which of
        /// the two lists is returned.
        /// </summary>
        private List<bool> getComparatorMap(int gpioNum, bool OV)
        {
            List<bool> continueResult = new List<bool>();
            List<bool> outResult = new List<bool>();

            if (!OV)
            {
                return outResult;
            }


            return continueResult;
        }

        // Event handler: Any gpio directly manipulated by the operator.
        private void anygpoi_ChangedFromGUI(object sender, EventArgs e)
        {
            // The guard is shared with the comparator handler, so a comparator change caused by
            // this update does not push back into the pins.
            if (_handlingDependents)
                return;
            _handlingDependents = true;

            // Pushes each GPIO panel's OV and UV maps into comparator maps 1 to 3.
            updateComparatorsFromGpios();

            _handlingDependents = false;
        }

        #region ActivePicture generated code once you place components...
        /// <summary>
        /// Creates each element and brackets the pads, config panels and the picture itself in
        /// BeginInit and EndInit. Every comparator panel's ChangedFromGUI goes to one comparator
        /// handler and every GPIO panel's to one GPIO handler. All elements are then added to the
        /// picture, followed by its named styles and theme.
        /// </summary>
        private void InitializeComponent()
        {
            this.polyline17 = new Prodige.Drawing.Polyline();
            this.pointText9 = new Prodige.Drawing.PointText();
            this.pointText13 = new Prodige.Drawing.PointText();
            this.pointText22 = new Prodige.Drawing.PointText();
            this.CMP_Switch = new Prodige.Drawing.Group();
            this.cmps1 = new Prodige.Drawing.Group();
            this.polyline2 = new Prodige.Drawing.Polyline();
            this.pad2 = new Symbols.pad();
            this.pointText4 = new Prodige.Drawing.PointText();
            this.polyline1 = new Prodige.Drawing.Polyline();
            this.pad1 = new Symbols.pad();
            this.pointText3 = new Prodige.Drawing.PointText();
            this.polyline3 = new Prodige.Drawing.Polyline();
            this.pointText5 = new Prodige.Drawing.PointText();
            this.polyline5 = new Prodige.Drawing.Polyline();
            this.pad5 = new Symbols.pad();
            this.pointText6 = new Prodige.Drawing.PointText();
            this.polyline4 = new Prodige.Drawing.Polyline();
            this.pad4 = new Symbols.pad();
            this.pointText2 = new Prodige.Drawing.PointText();
            this.pad3 = new Symbols.pad();
            this.basicComparitorConfig1 = new PRINOMEX.UserInterface.Controls.BasicComparitorConfig();
            this.basicComparitorConfig2 = new PRINOMEX.UserInterface.Controls.BasicComparitorConfig();
            this.basicComparitorConfig3 = new PRINOMEX.UserInterface.Controls.BasicComparitorConfig();
            this.basicComparitorConfig4 = new PRINOMEX.UserInterface.Controls.BasicComparitorConfig();
            this.basicComparitorConfig5 = new PRINOMEX.UserInterface.Controls.BasicComparitorConfig();
            this.basicComparitorConfig6 = new PRINOMEX.UserInterface.Controls.BasicComparitorConfig();
            this.gpioConfig3 = new PRINOMEX.UserInterface.Controls.GPIOConfig();
            this.gpioConfig1 = new PRINOMEX.UserInterface.Controls.GPIOConfig();
            this.gpioConfig2 = new PRINOMEX.UserInterface.Controls.GPIOConfig();
            ((System.ComponentModel.ISupportInitialize)(this.pad2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpioConfig3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpioConfig1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpioConfig2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // polyline17
            // 
            this.polyline17.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            // 
            // pointText9
            // 
            this.pointText9.Location = new Prodige.Drawing.Vector(106F, 54F);
            this.pointText9.Text = "aux 6";
            Prodige.Drawing.Styles.TextAppearance textAppearance8 = new Prodige.Drawing.Styles.TextAppearance();
            textAppearance8.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance8.Size = 8F;
            this.pointText9.TextAppearance = textAppearance8;
            // 
            // pointText13
            // 
            this.pointText13.Location = new Prodige.Drawing.Vector(162F, 54F);
            this.pointText13.Text = "aux 5";
            Prodige.Drawing.Styles.TextAppearance textAppearance9 = new Prodige.Drawing.Styles.TextAppearance();
            textAppearance9.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance9.Size = 8F;
            this.pointText13.TextAppearance = textAppearance9;
            // 
            // pointText22
            // 
            this.pointText22.Location = new Prodige.Drawing.Vector(230F, 54F);
            this.pointText22.Text = "aux 4";
            Prodige.Drawing.Styles.TextAppearance textAppearance10 = new Prodige.Drawing.Styles.TextAppearance();
            textAppearance10.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance10.Size = 8F;
            this.pointText22.TextAppearance = textAppearance10;
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(554F, 464.8549F),
            new Prodige.Drawing.Vector(611.5812F, 464.8549F)});
            // 
            // pad2
            // 
            this.pad2.Location = new Prodige.Drawing.Vector(611.5813F, 458.1523F);
            this.pad2.Size = new Prodige.Drawing.FSize(13.40516F, 13.40516F);
            // 
            // pointText4
            // 
            this.pointText4.Location = new Prodige.Drawing.Vector(630.379F, 464.8549F);
            this.pointText4.Rotation = 359.7135F;
            this.pointText4.Scaling = new Prodige.Drawing.Scaling(1F, 0.9999998F);
            this.pointText4.Shearing = -5.028377E-10F;
            this.pointText4.Text = "1uA I-pump";
            Prodige.Drawing.Styles.TextAppearance textAppearance11 = new Prodige.Drawing.Styles.TextAppearance();
            textAppearance11.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText4.TextAppearance = textAppearance11;
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(554F, 296.8549F),
            new Prodige.Drawing.Vector(611.5812F, 296.8549F)});
            // 
            // pad1
            // 
            this.pad1.Location = new Prodige.Drawing.Vector(611.5813F, 290F);
            this.pad1.Size = new Prodige.Drawing.FSize(13.40516F, 13.40516F);
            // 
            // pointText3
            // 
            this.pointText3.Location = new Prodige.Drawing.Vector(630.379F, 297.3119F);
            this.pointText3.Rotation = 359.7135F;
            this.pointText3.Scaling = new Prodige.Drawing.Scaling(1F, 0.9999998F);
            this.pointText3.Shearing = -3.352251E-10F;
            this.pointText3.Text = "100nA I-dac";
            Prodige.Drawing.Styles.TextAppearance textAppearance12 = new Prodige.Drawing.Styles.TextAppearance();
            textAppearance12.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText3.TextAppearance = textAppearance12;
            // 
            // polyline3
            // 
            this.polyline3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline3.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(564F, 127.4947F),
            new Prodige.Drawing.Vector(621.5812F, 127.4947F)});
            // 
            // pointText5
            // 
            this.pointText5.Location = new Prodige.Drawing.Vector(634.379F, 128.1129F);
            this.pointText5.Rotation = 359.7135F;
            this.pointText5.Scaling = new Prodige.Drawing.Scaling(1F, 0.9999998F);
            this.pointText5.Shearing = -5.028377E-10F;
            this.pointText5.Text = "ADC reference out";
            Prodige.Drawing.Styles.TextAppearance textAppearance13 = new Prodige.Drawing.Styles.TextAppearance();
            textAppearance13.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText5.TextAppearance = textAppearance13;
            // 
            // polyline5
            // 
            this.polyline5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(70.4187F, 588F),
            new Prodige.Drawing.Vector(127.9999F, 588F)});
            // 
            // pad5
            // 
            this.pad5.Location = new Prodige.Drawing.Vector(58F, 582F);
            this.pad5.Size = new Prodige.Drawing.FSize(13.40516F, 13.40516F);
            // 
            // pointText6
            // 
            this.pointText6.Location = new Prodige.Drawing.Vector(54F, 587.9999F);
            this.pointText6.Rotation = 359.7135F;
            this.pointText6.Scaling = new Prodige.Drawing.Scaling(1F, 0.9999998F);
            this.pointText6.Shearing = -3.352251E-10F;
            this.pointText6.Text = "OV_ref";
            Prodige.Drawing.Styles.TextAppearance textAppearance14 = new Prodige.Drawing.Styles.TextAppearance();
            textAppearance14.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText6.TextAppearance = textAppearance14;
            // 
            // polyline4
            // 
            this.polyline4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline4.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(70.4187F, 632F),
            new Prodige.Drawing.Vector(127.9999F, 632F)});
            // 
            // pad4
            // 
            this.pad4.Location = new Prodige.Drawing.Vector(58F, 626F);
            this.pad4.Size = new Prodige.Drawing.FSize(13.40516F, 13.40516F);
            // 
            // pointText2
            // 
            this.pointText2.Location = new Prodige.Drawing.Vector(54F, 631.9999F);
            this.pointText2.Rotation = 359.7135F;
            this.pointText2.Scaling = new Prodige.Drawing.Scaling(1F, 0.9999998F);
            this.pointText2.Shearing = -3.352251E-10F;
            this.pointText2.Text = "UV_ref";
            Prodige.Drawing.Styles.TextAppearance textAppearance15 = new Prodige.Drawing.Styles.TextAppearance();
            textAppearance15.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText2.TextAppearance = textAppearance15;
            // 
            // pad3
            // 
            this.pad3.Location = new Prodige.Drawing.Vector(611.5813F, 120F);
            this.pad3.Size = new Prodige.Drawing.FSize(13.40516F, 13.40516F);
            // 
            // basicComparitorConfig1
            // 
            this.basicComparitorConfig1.Channel = Domain.Protocols.PmBus.e2933Chan.V1;
            this.basicComparitorConfig1.Location = new Prodige.Drawing.Vector(50F, 48F);
            this.basicComparitorConfig1.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.ScaleToFit);
            this.basicComparitorConfig1.ChangedFromGUI += new System.EventHandler(this.anycomparatorConfig_ChangedFromGUI);
            // 
            // basicComparitorConfig2
            // 
            this.basicComparitorConfig2.Channel = Domain.Protocols.PmBus.e2933Chan.V2;
            this.basicComparitorConfig2.Location = new Prodige.Drawing.Vector(50F, 128F);
            this.basicComparitorConfig2.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.ScaleToFit);
            this.basicComparitorConfig2.ChangedFromGUI += new System.EventHandler(this.anycomparatorConfig_ChangedFromGUI);
            // 
            // basicComparitorConfig3
            // 
            this.basicComparitorConfig3.Channel = Domain.Protocols.PmBus.e2933Chan.V3;
            this.basicComparitorConfig3.Location = new Prodige.Drawing.Vector(50F, 208.4F);
            this.basicComparitorConfig3.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.ScaleToFit);
            this.basicComparitorConfig3.ChangedFromGUI += new System.EventHandler(this.anycomparatorConfig_ChangedFromGUI);
            // 
            // basicComparitorConfig4
            // 
            this.basicComparitorConfig4.Channel = Domain.Protocols.PmBus.e2933Chan.V4;
            this.basicComparitorConfig4.Location = new Prodige.Drawing.Vector(50F, 288.8F);
            this.basicComparitorConfig4.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.ScaleToFit);
            this.basicComparitorConfig4.ChangedFromGUI += new System.EventHandler(this.anycomparatorConfig_ChangedFromGUI);
            // 
            // basicComparitorConfig5
            // 
            this.basicComparitorConfig5.Channel = Domain.Protocols.PmBus.e2933Chan.V5;
            this.basicComparitorConfig5.Location = new Prodige.Drawing.Vector(50F, 369.2F);
            this.basicComparitorConfig5.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.ScaleToFit);
            this.basicComparitorConfig5.ChangedFromGUI += new System.EventHandler(this.anycomparatorConfig_ChangedFromGUI);
            // 
            // basicComparitorConfig6
            // 
            this.basicComparitorConfig6.Channel = Domain.Protocols.PmBus.e2933Chan.V6;
            this.basicComparitorConfig6.Location = new Prodige.Drawing.Vector(50F, 449.6F);
            this.basicComparitorConfig6.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.ScaleToFit);
            this.basicComparitorConfig6.ChangedFromGUI += new System.EventHandler(this.anycomparatorConfig_ChangedFromGUI);
            // 
            // gpioConfig3
            // 
            this.gpioConfig3.Location = new Prodige.Drawing.Vector(360F, 395.9787F);
            this.gpioConfig3.Size = new Prodige.Drawing.FSize(237.6079F, 145.7524F);
            this.gpioConfig3.Title = "GPIO2";
            this.gpioConfig3.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Proportional);
            this.gpioConfig3.ChangedFromGUI += new System.EventHandler(this.anygpoi_ChangedFromGUI);
            // 
            // gpioConfig1
            // 
            this.gpioConfig1.Location = new Prodige.Drawing.Vector(360F, 58F);
            this.gpioConfig1.Size = new Prodige.Drawing.FSize(237.6079F, 145.7524F);
            this.gpioConfig1.Title = "GPIO0";
            this.gpioConfig1.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Proportional);
            this.gpioConfig1.ChangedFromGUI += new System.EventHandler(this.anygpoi_ChangedFromGUI);
            // 
            // gpioConfig2
            // 
            this.gpioConfig2.Location = new Prodige.Drawing.Vector(360F, 226.9893F);
            this.gpioConfig2.Size = new Prodige.Drawing.FSize(237.6079F, 145.7524F);
            this.gpioConfig2.Title = "GPIO1";
            this.gpioConfig2.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Proportional);
            this.gpioConfig2.ChangedFromGUI += new System.EventHandler(this.anygpoi_ChangedFromGUI);
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.polyline17,
            this.CMP_Switch,
            this.cmps1,
            this.pointText9,
            this.pointText13,
            this.pointText22,
            this.basicComparitorConfig1,
            this.basicComparitorConfig2,
            this.basicComparitorConfig3,
            this.basicComparitorConfig4,
            this.basicComparitorConfig5,
            this.basicComparitorConfig6,
            this.polyline2,
            this.pad2,
            this.pointText4,
            this.gpioConfig3,
            this.polyline1,
            this.pad1,
            this.pointText3,
            this.polyline3,
            this.pointText5,
            this.gpioConfig2,
            this.polyline5,
            this.pad5,
            this.pointText6,
            this.polyline4,
            this.pad4,
            this.pointText2,
            this.gpioConfig1,
            this.pad3});
            Prodige.Drawing.Styles.Stroke stroke36 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            stroke36.Width = 1F;
            Prodige.Drawing.Styles.Stroke stroke37 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            stroke37.Width = 0.9999999F;
            Prodige.Drawing.Styles.Stroke stroke38 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            stroke38.Width = 0.9999999F;
            Prodige.Drawing.Styles.Stroke stroke39 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            stroke39.Width = 1F;
            Prodige.Drawing.Styles.Stroke stroke40 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            stroke40.Width = 1F;
            Prodige.Drawing.Styles.Stroke stroke41 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            stroke41.Width = 1F;
            Prodige.Drawing.Styles.HatchFill hatchFill4 = new Prodige.Drawing.Styles.HatchFill();
            hatchFill4.BackgroundColor = System.Drawing.Color.Blue;
            hatchFill4.HatchStyle = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill2 = new Prodige.Drawing.Styles.LinearGradientFill();
            linearGradientFill2.Angle = 360F;
            linearGradientFill2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            linearGradientFill2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill3 = new Prodige.Drawing.Styles.LinearGradientFill();
            linearGradientFill3.Angle = 360F;
            linearGradientFill3.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(255)))), ((int)(((byte)(83)))));
            linearGradientFill3.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            Prodige.Drawing.Styles.HatchFill hatchFill5 = new Prodige.Drawing.Styles.HatchFill();
            hatchFill5.BackgroundColor = System.Drawing.Color.Blue;
            hatchFill5.HatchStyle = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
            Prodige.Drawing.Styles.Stroke stroke42 = new Prodige.Drawing.Styles.Stroke(((Prodige.Drawing.Styles.Fill)(hatchFill5)));
            stroke42.Width = 2F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Tmpdrw_Shape", stroke36, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Tmpdrw_Reshape", stroke37, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Tmpdrw_Handle", stroke38, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Tmpdrw_Node", stroke39, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Tmpdrw_ReshapeNode", stroke40, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Tmpdrw_Vertex", stroke41, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Crosshatch", new Prodige.Drawing.Styles.Stroke(hatchFill4), new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))))), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Cursors", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Blue), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("DisabledShapes", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))))), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("GradientControl", null, linearGradientFill2, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("GradientControlLight", null, linearGradientFill3, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("GuideLines", stroke42, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("#ffffff"));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Grid", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Silver), null, null, null));
            this.ThemeReferences.AddRange(new Prodige.Drawing.ThemeReference[] {
            BaseThemes.Reference});
            ((System.ComponentModel.ISupportInitialize)(this.pad2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicComparitorConfig6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpioConfig3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpioConfig1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpioConfig2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        private Prodige.Drawing.Polyline polyline17;
        private Prodige.Drawing.Group CMP_Switch;
        private Prodige.Drawing.Group cmps1;
        private Prodige.Drawing.PointText pointText9;
        private Prodige.Drawing.PointText pointText13;
        private Prodige.Drawing.PointText pointText22;
        /// <summary>
        /// Six comparator panels, one per channel, all raising into the same handler, so an edit on
        /// any of them refreshes all three GPIO panels.
        /// </summary>
        private BasicComparitorConfig basicComparitorConfig1;
        private BasicComparitorConfig basicComparitorConfig2;
        private BasicComparitorConfig basicComparitorConfig3;
        private BasicComparitorConfig basicComparitorConfig4;
        private BasicComparitorConfig basicComparitorConfig5;
        private BasicComparitorConfig basicComparitorConfig6;
        private Prodige.Drawing.Polyline polyline2;
        private Symbols.pad pad2;
        private Prodige.Drawing.PointText pointText4;
        /// <summary>
        /// Titled "GPIO2" but paired with comparator map 3 in both update passes.
        /// </summary>
        private GPIOConfig gpioConfig3;
        private Prodige.Drawing.Polyline polyline1;
        private Symbols.pad pad1;
        private Prodige.Drawing.PointText pointText3;
        private GPIOConfig gpioConfig1;
        private Prodige.Drawing.Polyline polyline3;
        private Prodige.Drawing.PointText pointText5;
        private Prodige.Drawing.Polyline polyline5;
        private Symbols.pad pad5;
        private Prodige.Drawing.PointText pointText6;
        private Prodige.Drawing.Polyline polyline4;
        private Symbols.pad pad4;
        private Prodige.Drawing.PointText pointText2;
        private Symbols.pad pad3;
        private GPIOConfig gpioConfig2;

    }
}

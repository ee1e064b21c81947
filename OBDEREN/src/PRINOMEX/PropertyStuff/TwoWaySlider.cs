/*
 * Shows two Slider elements side by side on one drawing picture, each grouped with its own text
 * label. Callers load each slider's selectable values and unit with SetAvailableValues, set
 * starting values with InitValues, step one slider with Bump, and read the current values back
 * through Value1 and Value2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PRINOMEX.PropertyStuff
{
    public class TwoWaySlider : Prodige.Drawing.Picture
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TwoWaySlider()
        {
            // Creates both sliders, which every other member uses, so it must run before them.
            InitializeComponent();
        }

        List<Single> _values1;
        List<Single> _values2;
        private Slider slider1;
        private Slider slider2;
        private Prodige.Drawing.PointText R_ITH;
        private Prodige.Drawing.PointText pointText1;
        private Prodige.Drawing.Group group1;
        private Prodige.Drawing.Group group2;
        public float Value2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return slider2.ActualVal; }
        }
        public float Value1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return slider1.ActualVal; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAvailableValues(List<Single> values1, List<Single> values2, String unit1, String unit2)
        {
            slider1.ActualValues = values1;
            slider1.Unit = unit1;
            slider2.ActualValues = values2;
            slider2.Unit = unit2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Bump(Int32 n, Boolean b)    // n=channel, b=up or down
        {
            // Channel 0 picks slider1; any other n, including negatives, picks slider2.
            Slider s = n == 0 ? slider1 : slider2;
            s.Bump(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitValues(float value1, float value2)
        {
            slider1.ActualVal = value1;
            slider2.ActualVal = value2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void slider2_MouseWheel(object sender, Prodige.Drawing.ElementMouseEventArgs e)
        {
        }
        /// <summary>
        /// Builds the labels, sliders and groups, placing each between BeginInit and EndInit calls
        /// on the sliders and on this picture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoWaySlider));
            this.R_ITH = new Prodige.Drawing.PointText();
            this.pointText1 = new Prodige.Drawing.PointText();
            this.group1 = new Prodige.Drawing.Group();
            this.group2 = new Prodige.Drawing.Group();
            this.slider1 = new PRINOMEX.PropertyStuff.Slider();
            this.slider2 = new PRINOMEX.PropertyStuff.Slider();
            
            ((System.ComponentModel.ISupportInitialize)(this.slider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.R_ITH.Location = new Prodige.Drawing.Vector(463f, 234f);
            resources.ApplyResources(this.R_ITH, "R_ITH");
            this.pointText1.Location = new Prodige.Drawing.Vector(663f, 233f);
            resources.ApplyResources(this.pointText1, "pointText1");
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.slider1,
            this.R_ITH});
            this.group2.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.slider2,
            this.pointText1});
            this.slider1.ActualPercent = 0f;
            this.slider1.ActualPercentages = new float[0];
            this.slider1.ActualVal = 0f;
            resources.ApplyResources(this.slider1, "slider1");
            this.slider1.DesiredPercent = 0f;
            this.slider1.DesiredVal = 0f;
            this.slider1.DesiredValue = 0f;
            this.slider1.Location = new Prodige.Drawing.Vector(444f, 249f);
            this.slider1.MaxValue = 0f;
            this.slider1.MinValue = 0f;
            this.slider1.ShowDesiredActualHeader = false;
            this.slider1.Size = new Prodige.Drawing.FSize(192f, 284.15f);
            this.slider2.ActualPercent = 0f;
            this.slider2.ActualPercentages = new float[0];
            this.slider2.ActualVal = 0f;
            resources.ApplyResources(this.slider2, "slider2");
            this.slider2.DesiredPercent = 0f;
            this.slider2.DesiredVal = 0f;
            this.slider2.DesiredValue = 0f;
            this.slider2.Location = new Prodige.Drawing.Vector(646f, 248f);
            this.slider2.MaxValue = 0f;
            this.slider2.MinValue = 0f;
            this.slider2.ShowDesiredActualHeader = false;
            this.slider2.Size = new Prodige.Drawing.FSize(192f, 284.15f);
            this.slider2.MouseWheel += new Prodige.Drawing.ElementMouseEventHandler(this.slider2_MouseWheel);
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.group1,
            this.group2});
            ((System.ComponentModel.ISupportInitialize)(this.slider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

    }
}

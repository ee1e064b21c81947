/*
 * Shows eight LEDAndLabel elements stacked in a column on a Prodige.Drawing.Picture, driven by
 * index-aligned arrays passed to SetVoens, and reports clicks through ChannelSelected. The
 * constructor's InitializeComponent creates the eight fields, hooks each element's Click to
 * voenClick and adds them to Elements. insureVoenLabels then gathers those fields into voenLabels
 * on first use, so it relies on InitializeComponent having run first. For index i, the element
 * gets on/off state from voens[i], text from voltages[i] and a background from colors[i]. A click
 * stores the index of the clicked element in _selectedChannel before raising ChannelSelected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Voens : Prodige.Drawing.Picture
    {
        /// <summary>
        /// Holds the three arguments that updateVoenLabels passes unchanged to
        /// LEDAndLabel.SetBackgroundColor; no range is enforced on the float here.
        /// </summary>
        public class ColorGrad
        {
            Color _colorFrom;
            Color _colorTo;
            float percentTowardTarget;
            public ColorGrad(Color colorFrom, Color colorTo, float percentTowardTarget)
            {
                _colorFrom = colorFrom;
                _colorTo = colorTo;
                this.percentTowardTarget = percentTowardTarget;
            }
            public Color ColorFrom { get => _colorFrom; set => _colorFrom = value; }
            public Color ColorTo { get => _colorTo; set => _colorTo = value; }
            public float PercentTowardTarget { get => percentTowardTarget; set => percentTowardTarget = value; }
        }

        LEDAndLabel[] voenLabels;
        int _selectedChannel; // index into voens 0 7
        public int SelectedChannel { get => _selectedChannel; }

        private LEDAndLabel ledVoen0;
        private LEDAndLabel ledVoen1;
        private LEDAndLabel ledVoen2;
        private LEDAndLabel ledVoen3;
        private LEDAndLabel ledVoen4;
        private LEDAndLabel ledVoen5;
        private LEDAndLabel ledVoen6;
        private LEDAndLabel ledVoen7;
        
        public void SetVoens(bool[] voens, string[] names, string[] voltages, ColorGrad [] colors)
        {
            updateVoenLabels(voens, names, voltages, colors);
        }

        public Voens()
        {
            InitializeComponent();
        }

        private void insureVoenLabels()
        {
            if (voenLabels == null)
            {
                // Array order fixes the channel index: ledVoen0 is index 0 and ledVoen7 is index
                // 7, matching their top-to-bottom positions.
                voenLabels = new LEDAndLabel[]{ledVoen0, ledVoen1, ledVoen2, ledVoen3, ledVoen4, ledVoen5 , ledVoen6 , ledVoen7 };
            }
        }

        private void updateVoenLabels(bool[] voens, string[] names, string[] voltages, ColorGrad [] colors)
        {
            insureVoenLabels();
            // Elements past the eighth are skipped, but voltages and colors must be at least as
            // long as voens (up to eight entries) and colors must hold no null, or indexing
            // throws.
            for (var i = 0; i < voens.Length; i++)
            {
                if (i < voenLabels.Length)
                {
                    voenLabels[i].IsLedActive = voens[i];
                    // For example, voltages[2] = "3.3" gives the label "3.3, 2".
                    voenLabels[i].Label = string.Format("{0}, {1}", voltages[i], i);
                    voenLabels[i].SetBackgroundColor(colors[i].ColorFrom, colors[i].ColorTo, colors[i].PercentTowardTarget);
                   
                }

            }
        }


        private void voenClick(object sender, Prodige.Drawing.InputEventArgs e)
        {
            insureVoenLabels();
            for (var i = 0; i < voenLabels.Length;++i )
            {
                // Compares references, so a sender that is not one of the eight elements leaves
                // _selectedChannel unchanged and raises no event.
                if(sender == voenLabels[i])
                {
                    _selectedChannel = i;
                    // Reading the delegate into a local first means a handler removed after the
                    // null check cannot cause a null invocation.
                    var ev = this.ChannelSelected;
                    if (ev != null)
                    {
                        ev.Invoke(this, new EventArgs());
                    }
                    return;
                }
            }
        }

        public event EventHandler ChannelSelected;

        /// <summary>
        /// The element y positions are spaced evenly from 19 to 240 in seven steps of 221 / 7 ≈
        /// 31.57143, for example 19 + 31.57143 = 50.57143 for ledVoen1.
        /// </summary>
        private void InitializeComponent()
        {
            this.ledVoen0 = new LEDAndLabel();
            this.ledVoen1 = new LEDAndLabel();
            this.ledVoen2 = new LEDAndLabel();
            this.ledVoen3 = new LEDAndLabel();
            this.ledVoen4 = new LEDAndLabel();
            this.ledVoen5 = new LEDAndLabel();
            this.ledVoen6 = new LEDAndLabel();
            this.ledVoen7 = new LEDAndLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ledVoen0
            // 
            this.ledVoen0.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen0.BackgroundRectColor = System.Drawing.Color.DarkGray;
            this.ledVoen0.ChangeBackgroundColors = false;
            this.ledVoen0.ExpandWhenAround = true;
            this.ledVoen0.IsLedActive = false;
            this.ledVoen0.Label = "";
            this.ledVoen0.Location = new Prodige.Drawing.Vector(8F, 19F);
            this.ledVoen0.UseBackgroundRect = true;
            this.ledVoen0.Click += new Prodige.Drawing.InputEventHandler(this.voenClick);
            // 
            // ledVoen1
            // 
            this.ledVoen1.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen1.BackgroundRectColor = System.Drawing.Color.DarkGray;
            this.ledVoen1.ChangeBackgroundColors = false;
            this.ledVoen1.ExpandWhenAround = true;
            this.ledVoen1.IsLedActive = false;
            this.ledVoen1.Label = "";
            this.ledVoen1.Location = new Prodige.Drawing.Vector(8F, 50.57143F);
            this.ledVoen1.UseBackgroundRect = true;
            this.ledVoen1.Click += new Prodige.Drawing.InputEventHandler(this.voenClick);
            // 
            // ledVoen2
            // 
            this.ledVoen2.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen2.BackgroundRectColor = System.Drawing.Color.DarkGray;
            this.ledVoen2.ChangeBackgroundColors = false;
            this.ledVoen2.ExpandWhenAround = true;
            this.ledVoen2.IsLedActive = false;
            this.ledVoen2.Label = "";
            this.ledVoen2.Location = new Prodige.Drawing.Vector(8F, 82.14286F);
            this.ledVoen2.UseBackgroundRect = true;
            this.ledVoen2.Click += new Prodige.Drawing.InputEventHandler(this.voenClick);
            // 
            // ledVoen3
            // 
            this.ledVoen3.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen3.BackgroundRectColor = System.Drawing.Color.DarkGray;
            this.ledVoen3.ChangeBackgroundColors = false;
            this.ledVoen3.ExpandWhenAround = true;
            this.ledVoen3.IsLedActive = false;
            this.ledVoen3.Label = "";
            this.ledVoen3.Location = new Prodige.Drawing.Vector(8F, 113.7143F);
            this.ledVoen3.UseBackgroundRect = true;
            this.ledVoen3.Click += new Prodige.Drawing.InputEventHandler(this.voenClick);
            // 
            // ledVoen4
            // 
            this.ledVoen4.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen4.BackgroundRectColor = System.Drawing.Color.DarkGray;
            this.ledVoen4.ChangeBackgroundColors = false;
            this.ledVoen4.ExpandWhenAround = true;
            this.ledVoen4.IsLedActive = false;
            this.ledVoen4.Label = "";
            this.ledVoen4.Location = new Prodige.Drawing.Vector(8F, 145.2857F);
            this.ledVoen4.UseBackgroundRect = true;
            this.ledVoen4.Click += new Prodige.Drawing.InputEventHandler(this.voenClick);
            // 
            // ledVoen5
            // 
            this.ledVoen5.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen5.BackgroundRectColor = System.Drawing.Color.DarkGray;
            this.ledVoen5.ChangeBackgroundColors = false;
            this.ledVoen5.ExpandWhenAround = true;
            this.ledVoen5.IsLedActive = false;
            this.ledVoen5.Label = "";
            this.ledVoen5.Location = new Prodige.Drawing.Vector(8F, 176.8571F);
            this.ledVoen5.UseBackgroundRect = true;
            this.ledVoen5.Click += new Prodige.Drawing.InputEventHandler(this.voenClick);
            // 
            // ledVoen6
            // 
            this.ledVoen6.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen6.BackgroundRectColor = System.Drawing.Color.DarkGray;
            this.ledVoen6.ChangeBackgroundColors = false;
            this.ledVoen6.ExpandWhenAround = true;
            this.ledVoen6.IsLedActive = false;
            this.ledVoen6.Label = "";
            this.ledVoen6.Location = new Prodige.Drawing.Vector(8F, 208.4286F);
            this.ledVoen6.UseBackgroundRect = true;
            this.ledVoen6.Click += new Prodige.Drawing.InputEventHandler(this.voenClick);
            // 
            // ledVoen7
            // 
            this.ledVoen7.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen7.BackgroundRectColor = System.Drawing.Color.DarkGray;
            this.ledVoen7.ChangeBackgroundColors = false;
            this.ledVoen7.ExpandWhenAround = true;
            this.ledVoen7.IsLedActive = false;
            this.ledVoen7.Label = "";
            this.ledVoen7.Location = new Prodige.Drawing.Vector(8F, 240F);
            this.ledVoen7.UseBackgroundRect = true;
            this.ledVoen7.Click += new Prodige.Drawing.InputEventHandler(this.voenClick);
            // 
            // Voens
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ledVoen0,
            this.ledVoen1,
            this.ledVoen2,
            this.ledVoen3,
            this.ledVoen4,
            this.ledVoen5,
            this.ledVoen6,
            this.ledVoen7});
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

    }
}

/*
 * Holds two LEDAndLabel elements with ShowLed set to false and a ShadowedText, all added to
 * Elements by InitializeComponent. voenLabels contains only ledVoen0. SetVoens therefore writes
 * state and "voltage, index" text to that one element, while ledAndLabel1 and shadowedText1 are
 * never updated by it. The click lookup and ChannelSelected event follow the same pattern as the
 * multi-channel controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class VoltagesFenvanix : Prodige.Drawing.Picture
    {
        LEDAndLabel [] voenLabels;
        int _selectedChannel; // index into voens

        private LEDAndLabel ledVoen0;
        private Symbols.ShadowedText shadowedText1;
        private LEDAndLabel ledAndLabel1;

        public int SelectedChannel { get => _selectedChannel; }

        public void SetVoens(bool[] voens, string [] names, string [] voltages )
        {
            updateVoenLabels(voens, names, voltages);
        }

        public VoltagesFenvanix()
        {
            InitializeComponent();
        }

        private void insureVoenLabels()
        {
            if (voenLabels == null)
            {
                // With a single entry, only index 0 can be written, and a matched sender always
                // sets _selectedChannel to 0.
                voenLabels = new LEDAndLabel[]{ledVoen0};
            }
        }

        private void updateVoenLabels(bool [] voens, string [] names, string[] voltages)
        {
            insureVoenLabels();
            // For voens of length 3, only i = 0 passes the bound check. voltages then needs just
            // one entry, and none at all when voens is empty.
            for (var i = 0; i < voens.Length; i++)
            {
                if (i < voenLabels.Length)
                {
                    voenLabels[i].IsLedActive = voens[i];
                    voenLabels[i].Label = string.Format("{0}, {1}", voltages[i], i);
                }

            }
        }


        private void voenClick(object sender, Prodige.Drawing.InputEventArgs e)
        {
            insureVoenLabels();
            for (var i = 0; i < voenLabels.Length;++i )
            {
                if(sender == voenLabels[i])
                {
                    _selectedChannel = i;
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

        private void InitializeComponent()
        {
            this.ledVoen0 = new LEDAndLabel();
            this.shadowedText1 = new Symbols.ShadowedText();
            this.ledAndLabel1 = new LEDAndLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowedText1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel1)).BeginInit();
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
            this.ledVoen0.ShowLed = false;
            this.ledVoen0.UseBackgroundRect = true;
            // 
            // shadowedText1
            // 
            this.shadowedText1.LabelText = null;
            this.shadowedText1.Location = new Prodige.Drawing.Vector(564F, 359F);
            // 
            // ledAndLabel1
            // 
            this.ledAndLabel1.ActiveColor = System.Drawing.Color.Lime;
            this.ledAndLabel1.BackgroundRectColor = System.Drawing.Color.DarkGray;
            this.ledAndLabel1.ChangeBackgroundColors = false;
            this.ledAndLabel1.ExpandWhenAround = true;
            this.ledAndLabel1.IsLedActive = false;
            this.ledAndLabel1.Label = "";
            this.ledAndLabel1.Location = new Prodige.Drawing.Vector(8F, 81F);
            this.ledAndLabel1.ShowLed = false;
            this.ledAndLabel1.UseBackgroundRect = true;
            // 
            // VoltagesFenvanix
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ledVoen0,
            this.shadowedText1,
            this.ledAndLabel1});
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowedText1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

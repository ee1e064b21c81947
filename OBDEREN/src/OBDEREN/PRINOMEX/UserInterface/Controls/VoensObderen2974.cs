/*
 * A four-element version of the same column, with the same SetVoens update and ChannelSelected
 * event, but with no per-element background colors. voenLabels is built lazily from
 * ledVoen0..ledVoen3 and maps index i to voens[i] and voltages[i]. Each label shows the voltage
 * followed by its index. A matched sender stores its index before the event is raised.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class VoensObderen2974 : Prodige.Drawing.Picture
    {
        LEDAndLabel [] voenLabels;
        int _selectedChannel; // index into voens

        private LEDAndLabel ledVoen0;
        private LEDAndLabel ledVoen2;
        private LEDAndLabel ledVoen3;
        private LEDAndLabel ledVoen1;

        public int SelectedChannel { get => _selectedChannel; }

        public void SetVoens(bool[] voens, string [] names, string [] voltages )
        {
            updateVoenLabels(voens, names, voltages);
        }

        public VoensObderen2974()
        {
            InitializeComponent();
        }

        private void insureVoenLabels()
        {
            if (voenLabels == null)
            {
                // The fields are declared and created in the order 0, 2, 3, 1, but this array
                // lists them in numeric order. That keeps index i tied to the element at the i-th
                // y position (19, 50.57, 82.14, 113.71).
                voenLabels = new LEDAndLabel[]{ledVoen0, ledVoen1, ledVoen2, ledVoen3 };
            }
        }

        private void updateVoenLabels(bool [] voens, string [] names, string[] voltages)
        {
            insureVoenLabels();
            // Only the first four entries are applied, yet voltages must be at least as long as
            // voens up to four entries.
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
                // The first element whose reference equals sender wins, and its index is what
                // SelectedChannel reports to event handlers.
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
            this.ledVoen2 = new LEDAndLabel();
            this.ledVoen3 = new LEDAndLabel();
            this.ledVoen1 = new LEDAndLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen1)).BeginInit();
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
            // 
            // VoensObderen2974
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.ledVoen0,
            this.ledVoen1,
            this.ledVoen2,
            this.ledVoen3});
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

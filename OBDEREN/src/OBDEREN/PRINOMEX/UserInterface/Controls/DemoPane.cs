/*
 * Shows a picture of the selected chip inside a dockable panel. SetSelectedChip stores the chip
 * and rebuilds the pane. buildDemoGui clears every child control and then, for an Obderen2936 or
 * Obderen2937 device type, adds a fill-docked canvas holding the matching picture; a null chip or
 * any other type leaves the pane empty. InitializeComponent runs once from the constructor and
 * sets only the pane's size, icon and caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;





using OBDEREN.PRINOMEX.Utilities;
using Prodige.Drawing;
using System.Runtime.CompilerServices;
using WeifenLuo.WinFormsUI.Docking;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class DemoPane : AdjustableToolPanel
    {
        /// <summary>
        /// This is null until SetSelectedChip is called, and a null value leaves the pane with no
        /// controls.
        /// </summary>
        private OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IChip _selectedChip;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DemoPane()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedChip(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IChip chip)
        {
            _selectedChip = chip;
            // Rebuilding clears the old controls first, so calling this repeatedly replaces the
            // canvas instead of stacking a new one each time.
            buildDemoGui();
            updateGui();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buildDemoGui()
        {
            // remove all the context pane controls
            this.Controls.Clear();

            // check that we have a chip
            if (_selectedChip == null)
                return;

            Canvas canvas = new Canvas();
            canvas.Dock = DockStyle.Fill;
            canvas.AutoSizePicture = true;

            // Only these two device types get a canvas; for any other type the pane stays cleared.
            switch (_selectedChip.DeviceType)
            {
                case Linear.Common.Interfaces.eMfrType.Obderen2936:
                    this.Controls.Add(canvas);
                    // The Obderen2936 model is shown with the Obderen2933 picture class.
                    canvas.Picture = new Obderen2933Picture();
                    break;
                case Linear.Common.Interfaces.eMfrType.Obderen2937:
                    this.Controls.Add(canvas);
                    canvas.Picture = new Obderen2937Picture();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateGui()
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoPane));
            this.SuspendLayout();
            // 
            // DemoPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 518);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DemoPane";
            this.Text = "ADC pin";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

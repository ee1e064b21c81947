/*
 * A tool panel that shows one picture on a docked canvas and lets the mouse wheel zoom that
 * picture. The constructor builds the controls through the designer method, then gives the picture
 * a starting size of 1200 by 1024. Each wheel event scales the picture size in proportion to the
 * wheel delta and keeps the result within fixed limits.
 */
using System;
using Prodige.Drawing;
using System.Windows.Forms;
using Prodige.Drawing.Styles;
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Vout and sequencing summary graphic.
    /// </summary>
    public class VoutAndSequencingSummary : AdjustableToolPanel
    {
        #region Private Fields/Components
        private System.ComponentModel.IContainer components;
        private Prodige.Drawing.Canvas canvas1;
        private SequencingDesignerPicture sequencingDesignerPicture1;
        private InteractiveSequenceWaveform interactiveSequenceWaveform1;
        private Resistor resistor1;
        private Obderen2933Picture obderen2933Picture1;
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor. 
        /// </summary>
        public VoutAndSequencingSummary()
        {
            InitializeComponent();
            // This runs after InitializeComponent has created the picture, so it replaces any size
            // the designer code set.
            obderen2933Picture1.Size = (FSize)new Size(1200, 1024);
        }
        #endregion

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            int factor = e.Delta;

            // One usual wheel notch (Delta 120) gives 1 + 120 × 0.001 = 1.12, growing the picture
            // by 12%, and a notch back (Delta -120) gives 0.88.
            float zoomFactor = 1 + factor * 0.001f;

            FRectangle rect = new FRectangle(0, 0,
                canvas1.Size.Width * zoomFactor,
                canvas1.Size.Height * zoomFactor);

            Size proposedSize = new Size(
                (int)(obderen2933Picture1.Width * zoomFactor),
                (int)(obderen2933Picture1.Size.Height * zoomFactor));

            // If either side drops below 50, both sides jump to a fixed 124 by 77 instead of
            // scaling, so the aspect ratio is not kept.
            if (proposedSize.Width < 50 || proposedSize.Height < 50)
            {
                proposedSize = new Size(124, 77);
            }

            // If either side exceeds its cap, both sides are set to the 10240 by 7680 maximum.
            if (proposedSize.Width > 10240 || proposedSize.Height > 7680)
            {
                proposedSize = new Size(10240, 7680);
            }

            obderen2933Picture1.Size = (FSize)proposedSize;
        }
        #region Component Designer generated code
        private void VoutAndSequencingSummary_Load(object sender, EventArgs e)
        {
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose call, not from a
            // finalizer.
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
            Prodige.Drawing.Styles.RenderAppearance renderAppearance1 = new Prodige.Drawing.Styles.RenderAppearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoutAndSequencingSummary));
            this.canvas1 = new Prodige.Drawing.Canvas();
            this.obderen2933Picture1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933Picture();
            this.interactiveSequenceWaveform1 = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSequenceWaveform();
            this.sequencingDesignerPicture1 = new OBDEREN.PRINOMEX.UserInterface.Controls.SequencingDesignerPicture();
            this.resistor1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Resistor();
            ((System.ComponentModel.ISupportInitialize)(this.obderen2933Picture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interactiveSequenceWaveform1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sequencingDesignerPicture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor1)).BeginInit();
            this.SuspendLayout();
            // 
            // canvas1
            // 
            this.canvas1.AutoScrollPicture = true;
            this.canvas1.BackColor = System.Drawing.SystemColors.Window;
            this.canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas1.Location = new System.Drawing.Point(0, 0);
            this.canvas1.Name = "canvas1";
            this.canvas1.Picture = this.obderen2933Picture1;
            this.canvas1.Size = new System.Drawing.Size(719, 503);
            this.canvas1.TabIndex = 0;

            renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
            renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.obderen2933Picture1.RenderAppearance = renderAppearance1;

            // 
            // VoutAndSequencingSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(719, 503);
            this.Controls.Add(this.canvas1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("Icon")));
            this.Name = "VoutAndSequencingSummary";
            this.TabText = "Power Relationships";
            this.Text = "Power Relationships";
            this.TitleText = "Power Relationships";
            this.Load += new System.EventHandler(this.VoutAndSequencingSummary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.obderen2933Picture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interactiveSequenceWaveform1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sequencingDesignerPicture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Draws a switch symbol with a lever path, two throw nodes and a common node, and keeps its look
 * in step with Position1. A click flips Position1 when IsInteractive is true. The setter raises
 * SwitchPosChanged only on a real change and then always calls updateDisplay, which swaps the node
 * styles and rotates the lever. The constructor never calls updateDisplay, so until Position1 is
 * first assigned, the drawing is the one InitializeComponent builds.
 */
using System;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
    /// <summary>
    /// SPDT Switch: Interactive by default
    /// </summary>
    public class switch_spdt : Picture
	{
		private bool _isInteractive;
		private bool _position1;

		#region Ctor
		public switch_spdt()
		{
			this._isInteractive = true;
			this._position1 = true;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Properties
		public bool IsInteractive
		{
			get
			{
				return this._isInteractive;
			}
			set
			{
				this._isInteractive = value;
			}
		}
		public bool Position1
		{
			get
			{
				return this._position1;
			}
			set
			{
				if( this._position1 !=  value)
				{
					this._position1 = value;
					if(SwitchPosChanged != null)
					{
						SwitchPosChanged(this, new EventArgs());
					}

				}
				// This runs even when the value is unchanged, so assigning the current value still
				// redraws.
				this.updateDisplay();
			}
		}
		#endregion

		#region EventHandlers
		public event EventHandler SwitchPosChanged;

		/// <summary>
		/// When IsInteractive is true, each click flips Position1, which raises SwitchPosChanged through the setter.
		/// </summary>
		public override void OnClick(InputEventArgs args)
		{
			base.OnClick (args);

			//Toggle switch position 1 and 2
			if (this._isInteractive)
			{
				Position1 = !Position1;
			}
		}
		#endregion

		#region Utility
		private void updateDisplay()
		{
			//Hide the active node
			node1.Style = Position1 ? "Activenode" : "Inactivenode";
			node2.Style = Position1 ? "Inactivenode" : "Activenode";
			path3061.Rotation = Position1 ? 0 : -55;

		}
		#endregion

		#region Prodige Generated
        private Path path3061;
        private Ellipse node1;
        private Ellipse node2;
        private Ellipse nodeCommon;
		private void InitializeComponent()
		{
            Stroke stroke1 = new Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            Stroke stroke2 = new Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            Stroke stroke3 = new Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            Stroke stroke4 = new Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            Stroke stroke5 = new Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            Stroke stroke6 = new Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            Stroke stroke7 = new Stroke(System.Drawing.Color.FromArgb(0, 0, 0));
            this.path3061 = new Path();
            this.node1 = new Ellipse();
            this.node2 = new Ellipse();
            this.nodeCommon = new Ellipse();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.path3061.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path3061.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(301.1713F, 127.3176F, Prodige.Drawing.PointType.MoveTo),
            new PathPoint(394.1358F, 177.3099F)});
            this.path3061.Style = "Node_voltage";
            this.path3061.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.BeamMidPoint);
            this.node1.Location = new Prodige.Drawing.Vector(267F, 100F);
            this.node1.Size = new FSize(52F, 52F);
            this.node1.Style = "Activenode";
            this.node2.Location = new Prodige.Drawing.Vector(267F, 200F);
            this.node2.Size = new FSize(52F, 52F);
            this.nodeCommon.Location = new Prodige.Drawing.Vector(377F, 150F);
            this.nodeCommon.Size = new FSize(52F, 52F);
            this.nodeCommon.Style = "Activenode";
            this.Elements.AddRange(new Element[] {
            this.path3061,
            this.node1,
            this.node2,
            this.nodeCommon});
            stroke1.Width = 8.62007F;
            stroke2.Width = 4.81064F;
            stroke3.Width = 5.967584F;
            stroke4.Width = 4.81064F;
            stroke5.Width = 8.62007F;
            stroke6.Width = 8.62007F;
            stroke7.Width = 4.81064F;
            this.Styles.Add(new Style("Switch", stroke1, new SolidFill(System.Drawing.Color.FromArgb(255, 255, 255)), null, null));
            this.Styles.Add(new Style("Voltage", stroke2, null, null, null));
            this.Styles.Add(new Style("Node_voltage", stroke3, null, null, null));
            this.Styles.Add(new Style("Current", stroke4, null, null, null));
            this.Styles.Add(new Style("Schaltsymbol", stroke5, new SolidFill(System.Drawing.Color.FromArgb(255, 255, 255)), null, null));
            this.Styles.Add(new Style("Box", stroke6, new SolidFill(System.Drawing.Color.FromArgb(255, 255, 255)), null, null));
            this.Styles.Add(new Style("Wire", stroke7, null, null, null));
            this.Styles.Add(new Style("Activenode", null, new SolidFill(System.Drawing.Color.Black), null, null));
            this.Styles.Add(new Style("Inactivenode"));
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}

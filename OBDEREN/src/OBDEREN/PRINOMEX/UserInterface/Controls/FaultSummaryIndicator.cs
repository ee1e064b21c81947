/*
 * Shows whether a ChipFaultList has any faults by setting a rounded rectangle's gradient end color
 * and its label: red with "Faults", or lime with "No Faults". SetFaults stores the list and
 * refreshes the display. Mouse enter and leave refresh it again by reading AnyFaults live, so
 * later changes to the list show up once the pointer crosses the control. Warnings alone leave it
 * lime.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class FaultSummaryIndicator : ToolTipPicture
	{

		private Prodige.Drawing.Rectangle rectangle1;
		private PointText pointText1;
        private MultiLineTextBox multiLineTextBox1;


        private Color _faultColor;
		private Color _noFaultColor;
		private ChipFaultList _chipFaults;


		public FaultSummaryIndicator()
		{
			_faultColor = Color.Red;
			_noFaultColor = Color.Lime;
			InitializeComponent();
		}

		public override void OnMouseEnter(InputEventArgs args)
		{
			OnMouseHover(args);
			updateGui();
		}

		public override void OnMouseLeave(InputEventArgs args)
		{
			base.OnMouseLeave(args);
            updateGui();
		}

		public void SetFaults(ChipFaultList chipFaults)
		{
			_chipFaults = chipFaults;
			updateGui();
		}

		#region Helper Functions
		
		
		private void updateGui()
		{
			bool anyChipFaults = ((_chipFaults != null) && _chipFaults.AnyFaults) ? true : false;
			setColor(anyChipFaults ? _faultColor : _noFaultColor);
			pointText1.Text = anyChipFaults ? "Faults" : "No Faults";
		}

		private void setColor(Color color)
		{
			// Only a PathGradientFill is recolored; any other fill leaves the color as it was.
			PathGradientFill fill = rectangle1.Fill as PathGradientFill;
			if (fill != null)
			{
				fill.EndColor = color;
			}
		}
		#endregion

        private void InitializeComponent()
        {
			PathGradientFill pathGradientFill1 = new PathGradientFill(GradientType.Path);
			this.rectangle1 = new Prodige.Drawing.Rectangle();
			this.pointText1 = new PointText();
            this.multiLineTextBox1 = new MultiLineTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.multiLineTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

			this.rectangle1.CornerRadii = new Radii(10F);
			pathGradientFill1.BlendFocus = 1F;
			pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = System.Drawing.Color.Lime;
			pathGradientFill1.FocusScaling = new Scaling(0.39F, 0.39F);
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill1.StartOpacity = 0.5764706F;
			this.rectangle1.Fill = pathGradientFill1;
			this.rectangle1.Location = new Prodige.Drawing.Vector(8F, 7F);
            this.rectangle1.Size = new FSize(101F, 23F);

			this.pointText1.Location = new Prodige.Drawing.Vector(59F, 20F);
			this.pointText1.Scaling = new Scaling(0.8F, 0.8F);
			this.pointText1.Text = "No Faults";

            this.multiLineTextBox1.Location = new Prodige.Drawing.Vector(20F, 26F);
            this.multiLineTextBox1.Size = new Prodige.Drawing.FSize(15F, 14F);
            this.multiLineTextBox1.Text = null;
            this.multiLineTextBox1.Visible = false;

			this.Elements.AddRange(new Prodige.Drawing.Element[] {
																	 this.rectangle1,
																	 this.pointText1,
                                                                     this.multiLineTextBox1});
			this.ToolTipMaximumWidth = 400;

            ((System.ComponentModel.ISupportInitialize)(this.multiLineTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}

using Prodige.Drawing;
using Linear.FrameworkUI.Networking;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.FrameworkUI.Controls;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Products.RailTelemetry;
using OBDEREN.PRINOMEX.Domain.Products.RailTelemetry.MeasuredStates.TDUAMeasuredState;
using OBDEREN.PRINOMEX.Domain.Products.RailTelemetry.MeasuredStates;
using SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Products.CC41617;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.Domain.Products;
using OBDEREN.PRINOMEX.Domain.Hardware;
using TestBoardMap;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Empty drawing panel with no elements and no behaviour; it only gives a Picture type under
	/// this name.
	/// </summary>
	public class FaultResponseIgnorePicture : Picture
	{
		public FaultResponseIgnorePicture()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
		}
	}
}

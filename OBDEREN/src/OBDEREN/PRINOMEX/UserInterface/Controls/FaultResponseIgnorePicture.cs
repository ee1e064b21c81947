/*
 * A drawing picture with no elements or behaviour of its own; building it only runs an empty
 * initialization step.
 */
using Prodige.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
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

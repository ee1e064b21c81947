/*
 * Holds one user preference, defaulting to true, and raises ConstantlyPingDevicecChanged only when
 * its value actually changes.
 */
using System;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public class CltAppPreferencesModel
	{
		public CltAppPreferencesModel()
		{
			mConstantlyPingDevices = true;
		}

		private bool mConstantlyPingDevices;

		public bool ConstantlyPingDevices
		{
			get { return mConstantlyPingDevices; }
			set
			{
				// Assigning the current value again raises no event, so listeners see only real
				// changes.
				if ( value != mConstantlyPingDevices )
				{
					mConstantlyPingDevices = value;
					if ( ConstantlyPingDevicecChanged != null )
					{
						ConstantlyPingDevicecChanged( this, new EventArgs() );
					}
				}
			}
		}

		public event EventHandler ConstantlyPingDevicecChanged;

	}
}

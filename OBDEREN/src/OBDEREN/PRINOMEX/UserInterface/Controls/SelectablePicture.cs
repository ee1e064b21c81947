using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Board-map picture for one chip or channel that can be selected. The data it shows comes from
	/// a telemetry provider (see SelectablePicture.ProviderAndWatcher.cs); subclasses redraw in updateData and show the
	/// offline and not-found overlays through the indicator properties.
	/// </summary>
	public partial class SelectablePicture : Picture
	{
		private bool _selectedState;

		private bool _lostIndicatorVisible;

		private bool _offlineIndicatorVisible;

		public virtual bool Selected
		{
			get
			{
				return _selectedState;
			}
			set
			{
				_selectedState = value;
			}
		}

		public virtual bool LostIndicatorVisible
		{
			get
			{
				return _lostIndicatorVisible;
			}
			set
			{
				_lostIndicatorVisible = value;
			}
		}

		public virtual bool OfflineIndicatorVisible
		{
			get
			{
				return _offlineIndicatorVisible;
			}
			set
			{
				_offlineIndicatorVisible = value;
			}
		}

		/// <summary>
		/// Called after new provider data arrived; does nothing by default.
		/// </summary>
		public virtual void updateData()
		{
		}

		/// <summary>
		/// Called after a new watcher was set; does nothing by default.
		/// </summary>
		protected virtual void updateControlActionWatcher()
		{
		}
	}
}

using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public partial class SelectablePicture : IHaveControlActionWatcher
	{
		protected TestBoardMap.IChannelTelemetryProvider _provider;

		protected TestBoardMap.IControlActionWatcher _watcher;

		/// <summary>
		/// The page of the last provider given to UpdateData, or null before the first update.
		/// </summary>
		public IPageRef PageRef => _provider?.PageRef;

		public TestBoardMap.IControlActionWatcher Watcher => _watcher;

		public void UpdateData(TestBoardMap.IChannelTelemetryProvider provider)
		{
			_provider = provider;
			updateData();
		}

		public void SetControlActionWatcher(TestBoardMap.IControlActionWatcher watcher)
		{
			_watcher = watcher;
			updateControlActionWatcher();
		}
	}
}

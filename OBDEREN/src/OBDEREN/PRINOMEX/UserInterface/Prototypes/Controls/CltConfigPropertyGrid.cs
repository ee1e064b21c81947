using System.ComponentModel;
using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
	/// <summary>
	/// The shell's "General Settings" grid: shows the configuration object of the current selection
	/// (device page, chip or system definition) of its project, as UIState picks it.
	/// </summary>
	public class CltConfigPropertyGrid : VisualHint.SmartPropertyGrid.PropertyGrid
	{
		private readonly UIState _uiState = new UIState();

		public CltConfigPropertyGrid()
		{
		}

		public CltConfigPropertyGrid(IContainer container)
		{
			container.Add(this);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IPmbusProject PmbusProject
		{
			get { return _uiState.PmbusProject; }
			set { _uiState.PmbusProject = value; }
		}

		/// <summary>
		/// Shows the selection's configuration objects; nothing while no project is loaded.
		/// </summary>
		public void ReSyncPropertiesFromGUISelection()
		{
			object[] objects = _uiState.PmbusProject == null ? null : _uiState.SelectedConfigPropertyGridObjects;
			SelectedObjects = objects ?? new object[0];
		}
	}
}

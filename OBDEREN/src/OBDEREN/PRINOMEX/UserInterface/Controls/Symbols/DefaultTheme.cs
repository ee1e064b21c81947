namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
	/// <summary>
	/// Theme for the symbol pictures. A single instance is shared through Reference.
	/// </summary>
	public class DefaultTheme : Prodige.Drawing.Theme
	{
		#region Fields
		/// <summary>
		/// Assigned once by the static constructor, before any member of the class is first used.
		/// </summary>
		private static readonly Prodige.Drawing.ThemeReference _themeReference;
		#endregion

		#region Constructor
		public DefaultTheme ()
		{
			InitializeComponent ();
		}

		// Accessor for the shared ThemeReference instance
		public static Prodige.Drawing.ThemeReference Reference 
		{
			get
			{
				return _themeReference;
			}
		}
		#endregion

		#region Copy Constructor
		/// <summary>
		/// Used by CloneCore so that a clone keeps the theme type instead of becoming a base Theme.
		/// </summary>
		protected DefaultTheme (DefaultTheme original) : base (original) 
		{
		}
		#endregion

		#region Clone method
		/// <summary>
		/// Returns a new DefaultTheme built from this one through the copy constructor.
		/// </summary>
		protected override Prodige.Drawing.Element CloneCore() 
		{
			return new DefaultTheme (this);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		#region Static Constructor
		static DefaultTheme ()
		{
			// Runs the public constructor, so creating the shared reference needs no other setup.
			_themeReference = new Prodige.Drawing.ThemeReference (new DefaultTheme());
		}
		#endregion
	}
}

namespace OBDEREN.PRINOMEX.UserInterface
{
	/// <summary>
	/// The key texts the start-up code holds (the same three names as LorveRia.Shell.Program's
	/// Ids).
	/// </summary>
	internal static class UserUtility
	{
		public const string baseKeytext1 = "assemb.cfg_backup.pdb";
		public const string baseKeytext2 = "assemb.cfg_backup.pdb";
		public const string baseKeytext3 = "assemb.cfg_backup.pdb";
	}
}

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    /// <summary>
    /// The register grid's messages. As with LanguageMgrI, the texts are not part of the code base,
    /// so each message is its name, followed by the placeholders of the values its callers format
    /// into it.
    /// </summary>
    internal static class Messages
    {
        public static string PROP_grid_select_field_for_fieldinfo
        {
            get { return "PROP_grid_select_field_for_fieldinfo"; }
        }

        public static string PROP_grid_user_register
        {
            get { return "PROP_grid_user_register"; }
        }

        public static string PROP_grid_master_register
        {
            get { return "PROP_grid_master_register: {0}"; }
        }
    }
}

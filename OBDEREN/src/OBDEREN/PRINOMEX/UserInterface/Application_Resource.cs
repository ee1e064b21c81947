namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Titles of the main window's resource links. The resource file that held them is not in the repository: each text is its
    /// name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    internal static class Application_Resource
    {
        internal static string Command_Library__Web { get { return "Command_Library__Web {0}"; } }
        internal static string ControlLibrary_UserInterface_Controls_RegisterGrid_addCustomContents_External_Resources { get { return "ControlLibrary_UserInterface_Controls_RegisterGrid_addCustomContents_External_Resources"; } }
        internal static string ControlLibrary_UserInterface_Controls_RegisterGrid_addCustomContents_Manufacturer_Datasheets { get { return "ControlLibrary_UserInterface_Controls_RegisterGrid_addCustomContents_Manufacturer_Datasheets"; } }
        internal static string Control_Library___Web_for___0__external_resources { get { return "Control_Library___Web_for___0__external_resources"; } }
        internal static string DCR_Not_Found { get { return "DCR_Not_Found"; } }
        internal static string DortaTor_ADI_OPCO____PMBUS_Software_Guides { get { return "DortaTor_ADI_OPCO____PMBUS_Software_Guides"; } }
        internal static string DortaTor_ADP1047 { get { return "DortaTor_ADP1047"; } }
        internal static string DortaTor_AN_2396 { get { return "DortaTor_AN_2396"; } }
        internal static string Fault_Log_Not_Found { get { return "Fault_Log_Not_Found"; } }
        internal static string Help_Register_Compensation_Csv_File { get { return "Help_Register_Compensation_Csv_File"; } }
        internal static string Linear_Briefcase_Schema { get { return "Linear_Briefcase_Schema"; } }
        internal static string Link_To_Engineering_Manual_AN_2396 { get { return "Link_To_Engineering_Manual_AN_2396"; } }
        internal static string Link_To_Linear_Briefcase_Schema { get { return "Link_To_Linear_Briefcase_Schema"; } }
        internal static string Link_To_Linear_Product_ADP1047 { get { return "Link_To_Linear_Product_ADP1047"; } }
        internal static string Manufacturer_Demo_Boards____0_ { get { return "Manufacturer_Demo_Boards____0_ {0}"; } }
        internal static string Manufacturer__Datasheets { get { return "Manufacturer__Datasheets {0}"; } }
        internal static string Read_AppProject_error_ { get { return "Read_AppProject_error_"; } }
        internal static string ResourceDesigner_designerWeb { get { return "ResourceDesigner_designerWeb"; } }
        internal static string ResourceDesigner_designerWeb_description { get { return "ResourceDesigner_designerWeb_description"; } }
        internal static string _0__Part_Search { get { return "_0__Part_Search {0}"; } }
        internal static string _0__Resources { get { return "_0__Resources {0}"; } }
        internal static string _0____Datasheet { get { return "_0____Datasheet {0}"; } }
        internal static string dc1613a_PartsDetails { get { return "dc1613a_PartsDetails"; } }
        internal static string dc1613a_PartsDetails_Link { get { return "dc1613a_PartsDetails_Link"; } }
    }
}

using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// Ids of the program's generated string table.
    /// </summary>
    public enum StringID
    {
        STID_CANT_DELETE_MPG,
        STID_ERRORX_COULD_NOT_PARSE_THE,
        STID_PROJECT_CHIP_NOT_FOUND,
        STID_X_DOES_NOT_CONTAIN_VALID_PROJECT,
    }

    /// <summary>
    /// The program's generated string table. Its texts are not part of the code base, so each string is its
    /// id's name, followed by the placeholder of the value its callers format into it.
    /// </summary>
    public static class StringTableOBDERENAutoGen
    {
        private static readonly Dictionary<StringID, string> _texts = new Dictionary<StringID, string>
        {
            { StringID.STID_ERRORX_COULD_NOT_PARSE_THE, "STID_ERRORX_COULD_NOT_PARSE_THE: {0}" },
            { StringID.STID_PROJECT_CHIP_NOT_FOUND, "STID_PROJECT_CHIP_NOT_FOUND: {0}" },
            { StringID.STID_X_DOES_NOT_CONTAIN_VALID_PROJECT, "STID_X_DOES_NOT_CONTAIN_VALID_PROJECT: {0}" },
        };

        public static string GetString(StringID id)
        {
            string text;
            return _texts.TryGetValue(id, out text) ? text : id.ToString();
        }
    }
}

using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Utilities
{
    /// <summary>
    /// The language manager of the named display strings (LanguageMgrI.Instance.Strings["name"]). The
    /// translated texts are not part of the code base, so each string is its name, followed by the
    /// placeholders of the values its callers format into it; an unknown name gives the name.
    /// </summary>
    public sealed class LanguageMgrI
    {
        private static readonly LanguageMgrI _instance = new LanguageMgrI();

        private readonly NamedStrings _strings = new NamedStrings();

        private LanguageMgrI()
        {
        }

        public static LanguageMgrI Instance
        {
            get { return _instance; }
        }

        public NamedStrings Strings
        {
            get { return _strings; }
        }

        public sealed class NamedStrings
        {
            private static readonly Dictionary<string, string> _texts = new Dictionary<string, string>
            {
            { "FieldValuePairAbsMilliVoltsUnit", "FieldValuePairAbsMilliVoltsUnit" },
            { "FieldValuePairAbsTempDegCUnit", "FieldValuePairAbsTempDegCUnit" },
            { "FieldValuePairAbsTempDegFUnit", "FieldValuePairAbsTempDegFUnit" },
            { "FieldValuePairAbsWattsUnit", "FieldValuePairAbsWattsUnit" },
            { "FieldValuePairAlwaysPercentOfVoutUnit", "FieldValuePairAlwaysPercentOfVoutUnit" },
            { "FieldValuePairAmperesUnit", "FieldValuePairAmperesUnit" },
            { "FieldValuePairBadFreqSwitchValue", "FieldValuePairBadFreqSwitchValue: {0}" },
            { "FieldValuePairCodeSnippetReadWordTwoAddr", "FieldValuePairCodeSnippetReadWordTwoAddr: {0} {1} {2} {3} {4} {5} {6}" },
            { "FieldValuePairCodeSnippetReadWrdRevEndian", "FieldValuePairCodeSnippetReadWrdRevEndian: {0} {1} {2} {3} {4} {5}" },
            { "FieldValuePairCodeSnippetSetPage", "FieldValuePairCodeSnippetSetPage: {0} {1} {2} {3}" },
            { "FieldValuePairCodeSnippetWriteByteOrWord", "FieldValuePairCodeSnippetWriteByteOrWord: {0} {1} {2} {3} {4} {5}" },
            { "FieldValuePairCodeSnippetWriteWordRevEndian", "FieldValuePairCodeSnippetWriteWordRevEndian: {0} {1} {2} {3} {4} {5}" },
            { "FieldValuePairCodeSnippetWriteWordTwoAddr", "FieldValuePairCodeSnippetWriteWordTwoAddr: {0} {1} {2} {3} {4} {5} {6} {7}" },
            { "FieldValuePairDecibelUnit", "FieldValuePairDecibelUnit" },
            { "FieldValuePairDefaultUnit", "FieldValuePairDefaultUnit" },
            { "FieldValuePairDegreesCPerWattUnit", "FieldValuePairDegreesCPerWattUnit" },
            { "FieldValuePairDegreesUnit", "FieldValuePairDegreesUnit" },
            { "FieldValuePairErrorBadByteLength", "FieldValuePairErrorBadByteLength: {0}" },
            { "FieldValuePairErrorSnippetInvalidNumBytes", "FieldValuePairErrorSnippetInvalidNumBytes: {0}" },
            { "FieldValuePairErrorSnippetReadOnlyRegister", "FieldValuePairErrorSnippetReadOnlyRegister: {0}" },
            { "FieldValuePairHex", "FieldValuePairHex: {0}" },
            { "FieldValuePairHexIsValue", "FieldValuePairHexIsValue: {0} {1}" },
            { "FieldValuePairHexIsValueString", "FieldValuePairHexIsValueString: {0} {1}" },
            { "FieldValuePairHiResUnit", "FieldValuePairHiResUnit" },
            { "FieldValuePairMfrPwmPhaseStatus", "FieldValuePairMfrPwmPhaseStatus: {0} {1}" },
            { "FieldValuePairMfrStatus", "FieldValuePairMfrStatus: {0}" },
            { "FieldValuePairMicroAmpsUnit", "FieldValuePairMicroAmpsUnit" },
            { "FieldValuePairOhmsUnit", "FieldValuePairOhmsUnit" },
            { "FieldValuePairPercentFSUnit", "FieldValuePairPercentFSUnit" },
            { "FieldValuePairPercentOfNominalVoutUnit", "FieldValuePairPercentOfNominalVoutUnit" },
            { "FieldValuePairPercentUnit", "FieldValuePairPercentUnit" },
            { "FieldValuePairPpmPerDegreeCUnit", "FieldValuePairPpmPerDegreeCUnit" },
            { "FieldValuePairReadHexStringFromRegDataStmt", "FieldValuePairReadHexStringFromRegDataStmt" },
            { "FieldValuePairRunTimeToRaiseTheMismatch", "FieldValuePairRunTimeToRaiseTheMismatch: {0} {1}" },
            { "FieldValuePairTimeUnits", "FieldValuePairTimeUnits" },
            { "FieldValuePairTimingCauseThisChip", "FieldValuePairTimingCauseThisChip: {0}" },
            { "FieldValuePairTimingOnThisOutput", "FieldValuePairTimingOnThisOutput: {0}" },
            { "FieldValuePairkHzUnit", "FieldValuePairkHzUnit" },
            { "FieldValuePairkOhmsUnit", "FieldValuePairkOhmsUnit" },
            { "FieldValuePairmOhmsUnit", "FieldValuePairmOhmsUnit" },
            { "FieldValuePairmVPerDegreeCUnit", "FieldValuePairmVPerDegreeCUnit" },
            { "FieldValuePairmVPerUsUnit", "FieldValuePairmVPerUsUnit" },
            { "FieldValurHexStringReadByteOrWord", "FieldValurHexStringReadByteOrWord: {0} {1} {2} {3} {4} {5}" },
            };

            public string this[string name]
            {
                get
                {
                    string text;
                    return _texts.TryGetValue(name, out text) ? text : name;
                }
            }
        }
    }
}

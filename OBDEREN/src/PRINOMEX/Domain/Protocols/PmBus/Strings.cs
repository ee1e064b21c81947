namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base, in the groups
    /// its callers read through Instance: each string is its name, followed by the placeholders of
    /// the values its callers format into it.
    /// </summary>
    public partial class Strings
    {
        private static readonly Strings _instance = new Strings();

        public static Strings Instance { get { return _instance; } }

        /// <summary>Text of a hidden string-table entry, by its index.</summary>
        public static string get(int ndx) { return global::StringTable.Get(ndx); }

        public LtmStringsTextGroup LtmStringsText { get; } = new LtmStringsTextGroup();
        public LtmTestTextGroup LtmTestText { get; } = new LtmTestTextGroup();
        public ManualLoadTextGroup ManualLoadText { get; } = new ManualLoadTextGroup();

        public class LtmStringsTextGroup
        {
            public string VOUT_POINT { get { return "VOUT_POINT"; } }
            public string VALUE_VALUE { get { return "VALUE_VALUE"; } }
            public string MultiCommandVsingleCommandText { get { return "MultiCommandVsingleCommandText"; } }
        }

        public class LtmTestTextGroup
        {
            public string LTM4675MinVinOn { get { return "LTM4675MinVinOn: {0}"; } }
            public string InHrerr2VoutRange { get { return "InHrerr2VoutRange: {0}"; } }
            public string VoutMinPoint { get { return "VoutMinPoint"; } }
            public string VinOnMinPoint { get { return "VinOnMinPoint"; } }
            public string VinOffMinPoint { get { return "VinOffMinPoint"; } }
            public string Lt717V2VinOnMinPoint { get { return "Lt717V2VinOnMinPoint"; } }
            public string Lt717V2VinOffMinPoint { get { return "Lt717V2VinOffMinPoint"; } }
        }

        public class ManualLoadTextGroup
        {
            public string DecoupledAmplifierString { get { return "DecoupledAmplifierString: {0} {1}"; } }
        }
    }
}

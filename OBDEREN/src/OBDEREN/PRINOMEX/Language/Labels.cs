namespace OBDEREN.PRINOMEX.Language
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    public static class Labels
    {
        public static string _146_ { get { return "_146_: {0} {1}"; } }
        public static string _147_ { get { return "_147_: {0} {1}"; } }
        public static string _148_ { get { return "_148_: {0} {1}"; } }
        public static string _152_ { get { return "_152_: {0} {1}"; } }
        public static string _155_ { get { return "_155_: {0} {1}"; } }
        public static string _163_ { get { return "_163_: {0} {1}"; } }
        public static string _179_ { get { return "_179_: {0} {1}"; } }
        public static string _180_ { get { return "_180_: {0} {1}"; } }
        public static string _181_ { get { return "_181_: {0} {1}"; } }
        public static string _182_ { get { return "_182_: {0} {1}"; } }
        public static string _183_ { get { return "_183_: {0} {1}"; } }
        public static string _184_ { get { return "_184_: {0} {1}"; } }
        public static string _185_ { get { return "_185_: {0} {1}"; } }
        public static string _186_ { get { return "_186_: {0} {1}"; } }
        public static string _187_ { get { return "_187_: {0} {1}"; } }
        public static string _206_ { get { return "_206_: {0} {1}"; } }
        public static string _214_ { get { return "_214_: {0} {1}"; } }
        public static string _219_ { get { return "_219_: {0} {1}"; } }
        public static string _247_ { get { return "_247_: {0} {1}"; } }
        public static string _269_ { get { return "_269_: {0} {1}"; } }
        public static string _270_ { get { return "_270_: {0} {1}"; } }
        public static string _271_ { get { return "_271_: {0} {1}"; } }
        public static string _272_ { get { return "_272_: {0} {1}"; } }
        public static string _495_ { get { return "_495_: {0} {1}"; } }
        public static string _496_ { get { return "_496_: {0} {1}"; } }
        public static string _498_ { get { return "_498_: {0} {1}"; } }
        public static string _499_ { get { return "_499_: {0} {1}"; } }
        public static string _500_ { get { return "_500_: {0} {1}"; } }
        public static string _501_ { get { return "_501_: {0} {1}"; } }
        public static string _502_ { get { return "_502_: {0} {1}"; } }
        public static string _503_ { get { return "_503_: {0} {1}"; } }
        public static string _504_ { get { return "_504_: {0} {1}"; } }
        public static string _505_ { get { return "_505_: {0} {1}"; } }
        public static string _506_ { get { return "_506_: {0} {1}"; } }
        public static string _507_ { get { return "_507_: {0} {1}"; } }
        public static string _512_ { get { return "_512_: {0} {1}"; } }
        public static string _513_ { get { return "_513_: {0} {1}"; } }
        public static string _514_ { get { return "_514_: {0} {1}"; } }
        public static string _525_ { get { return "_525_: {0} {1}"; } }
        public static string _526_ { get { return "_526_: {0} {1}"; } }
        public static string _527_ { get { return "_527_: {0} {1}"; } }
        public static string _528_ { get { return "_528_: {0} {1}"; } }
        public static string _529_ { get { return "_529_: {0} {1}"; } }
        public static string _530_ { get { return "_530_: {0} {1}"; } }
        public static string _531_ { get { return "_531_: {0} {1}"; } }
        public static string _614_ { get { return "_614_"; } }
    }
}

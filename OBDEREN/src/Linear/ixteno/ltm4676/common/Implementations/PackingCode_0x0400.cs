/*
 * Defines one fixed packing layout on top of Ltcg1NvmPackingBase. The constructor hands three
 * constants to the base and stores in Path the text that eHKWi70hB returns for 674314. DataLoaded
 * then registers a table of 204 entries, one inherited AddCommand1 call each. Every entry has the
 * same shape: its position, a text fetched from eHKWi70hB by number, an ascending int, a ushort
 * and a byte, and for some entries one more int or an int array. SiliconRevision reads from the
 * same lookup number the constructor uses for Path. Besides Path, the class keeps no state of its
 * own.
 */
namespace Linear.ixteno.ltm4676.common.Implementations
{
    /// <summary>
    /// Everything specific to this layout sits in the constant arguments below, and the behaviour
    /// that uses them comes from Ltcg1NvmPackingBase. Editing the table here therefore changes data
    /// handed to the base, not any logic in this class.
    /// </summary>
    internal class PackingCode_0x0400 : Linear.ixteno.belvatec.common.Ltcg1NvmPackingBase
    {
        // The layout's revision text, set once by the constructor.
        internal string Path { get; private set; }

        /// <summary>
        /// NoInlining stops the JIT from folding this constructor into its callers, so it stays a
        /// separate call in stack traces. The getter and DataLoaded carry the same attribute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal PackingCode_0x0400()
            : base(2, 204, 6)
        {
            // A static call with no arguments whose result, if it has one, is not kept. C# always
            // runs the base(...) initializer first, so this line runs after the base constructor
            // and before Path is assigned; moving it below the next line would reverse that order.
            zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.lQVmSXbzOS2Yf();
            // Path gets the string eHKWi70hB returns for 674314. The setter is private and nothing
            // else in this class assigns Path, so after construction it holds only what this line
            // produced.
            Path = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674314);
        }

        /// <summary>
        /// Passes the same number, 674314, that the constructor uses for Path, but calls eHKWi70hB
        /// again on every read instead of returning Path. The two agree only as far as that call
        /// gives the same text each time, and nothing is cached between reads.
        /// </summary>
        public override string SiliconRevision
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674314);
            }
        }

        /// <summary>
        /// Fills the layout with 204 inherited AddCommand1 calls in a fixed order. The first
        /// argument counts from 0 to 203 without a gap and equals the call's position. 204 is also
        /// the second value passed to the base constructor, so removing or inserting an entry means
        /// renumbering every later entry and, if the two are meant to agree, changing that constant
        /// too.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void DataLoaded()
        {
            // The argument shape shared by every call is position, text from eHKWi70hB for a given
            // number, an int that rises strictly down the table, a ushort, then a byte. The third
            // values start 0, 1, 2, 3, then jump to 16 on the fifth entry. The casts make the int
            // literals ushort and byte arguments; a constant outside 0 to 65535 or 0 to 255 is
            // rejected at compile time instead of wrapping.
            AddCommand1(0, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(59930), 0, (ushort)9472, (byte)13);
            AddCommand1(1, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(59942), 1, (ushort)9728, (byte)45);
            AddCommand1(2, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(59964), 2, (ushort)9729, (byte)45);
            AddCommand1(3, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(59994), 3, (ushort)8449, (byte)4);
            // The third argument goes from 3 straight to 16 here. No entry in this list uses 4
            // through 15; the values only ascend, they are not contiguous, so a new entry must be
            // placed by that value to keep the order.
            AddCommand1(4, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60022), 16, (ushort)9986, (byte)13);
            AddCommand1(5, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60052), 21, (ushort)8451, (byte)4);
            AddCommand1(6, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60084), 22, (ushort)8452, (byte)4);
            AddCommand1(7, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60120), 25, (ushort)9477, (byte)9);
            // 38400 is above 32767, so a cast to short would not compile for this constant, while
            // ushort holds it. The same holds for the other values above 32767 further down, such
            // as 39435, 40735 and 38722.
            AddCommand1(8, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60144), 32, (ushort)38400, (byte)41);
            AddCommand1(9, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60166), 33, (ushort)6657, (byte)46);
            AddCommand1(10, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60194), 36, (ushort)6659, (byte)46);
            AddCommand1(11, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60214), 37, (ushort)6661, (byte)46);
            AddCommand1(12, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60250), 38, (ushort)6663, (byte)46);
            AddCommand1(13, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(251846), 39, (ushort)6665, (byte)46);
            AddCommand1(14, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(96572), 51, (ushort)6912, (byte)14);
            AddCommand1(15, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60284), 53, (ushort)6914, (byte)14);
            AddCommand1(16, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60300), 54, (ushort)6916, (byte)14);
            AddCommand1(17, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(249222), 56, (ushort)39435, (byte)42);
            AddCommand1(18, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60318), 64, (ushort)6669, (byte)46);
            AddCommand1(19, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60360), 65, (ushort)9730, (byte)45);
            AddCommand1(20, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60408), 66, (ushort)6671, (byte)46);
            AddCommand1(21, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60448), 67, (ushort)6673, (byte)46);
            AddCommand1(22, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60488), 68, (ushort)6675, (byte)46);
            AddCommand1(23, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60530), 69, (ushort)9731, (byte)45);
            AddCommand1(24, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(153734), 70, (ushort)6677, (byte)46);
            AddCommand1(25, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(159572), 71, (ushort)9732, (byte)45);
            AddCommand1(26, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(153836), 74, (ushort)6679, (byte)46);
            AddCommand1(27, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60578), 79, (ushort)6681, (byte)46);
            AddCommand1(28, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60610), 80, (ushort)9733, (byte)45);
            AddCommand1(29, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60648), 81, (ushort)6683, (byte)46);
            AddCommand1(30, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60708), 83, (ushort)6685, (byte)46);
            AddCommand1(31, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60740), 84, (ushort)9734, (byte)45);
            AddCommand1(32, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60778), 85, (ushort)6918, (byte)14);
            AddCommand1(33, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60818), 86, (ushort)9735, (byte)45);
            AddCommand1(34, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60902), 88, (ushort)6920, (byte)14);
            AddCommand1(35, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(153968), 93, (ushort)6922, (byte)14);
            AddCommand1(36, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61026), 94, (ushort)6687, (byte)46);
            AddCommand1(37, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61056), 95, (ushort)6689, (byte)46);
            AddCommand1(38, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61088), 96, (ushort)6691, (byte)46);
            AddCommand1(39, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61110), 97, (ushort)6693, (byte)46);
            AddCommand1(40, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61130), 98, (ushort)6695, (byte)46);
            AddCommand1(41, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61172), 99, (ushort)9736, (byte)45);
            AddCommand1(42, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61220), 100, (ushort)6697, (byte)46);
            AddCommand1(43, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(159260), 101, (ushort)6699, (byte)46);
            AddCommand1(44, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(159282), 102, (ushort)6701, (byte)46);
            AddCommand1(45, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61244), 120, (ushort)9225, (byte)45);
            AddCommand1(46, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61270), 121, (ushort)10250, (byte)46);
            AddCommand1(47, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61296), 122, (ushort)9228, (byte)45);
            AddCommand1(48, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(160894), 123, (ushort)9229, (byte)45);
            AddCommand1(49, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61322), 124, (ushort)9478, (byte)13);
            AddCommand1(50, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(249252), 125, (ushort)9230, (byte)45);
            AddCommand1(51, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61376), 126, (ushort)9479, (byte)13);
            AddCommand1(52, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(249292), 128, (ushort)9231, (byte)45);
            AddCommand1(53, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61458), 136, (ushort)6412, (byte)10);
            AddCommand1(54, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(152104), 137, (ushort)6414, (byte)10);
            AddCommand1(55, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61478), 139, (ushort)6191, (byte)42);
            AddCommand1(56, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(154056), 140, (ushort)6193, (byte)42);
            AddCommand1(57, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674326), 141, (ushort)6195, (byte)42);
            AddCommand1(58, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674364), 142, (ushort)6416, (byte)10);
            AddCommand1(59, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(154506), 148, (ushort)6197, (byte)42);
            AddCommand1(60, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(146944), 149, (ushort)10504, (byte)10);
            AddCommand1(61, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674402), 150, (ushort)6199, (byte)42);
            AddCommand1(62, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61540), 152, (ushort)38674, (byte)9);
            // Entries 63 to 68 all use byte 11 and each passes a sixth int: 3, 7, 5, 3, 6 and 9.
            // Every byte-11 entry in this table has that extra int, including the later entries
            // 103 (extra 5) and 118 (extra 6).
            AddCommand1(63, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(168844), 153, (ushort)7443, (byte)11, 3);
            AddCommand1(64, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(168860), 154, (ushort)7447, (byte)11, 7);
            AddCommand1(65, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(168882), 155, (ushort)40735, (byte)11, 5);
            AddCommand1(66, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(168944), 156, (ushort)7461, (byte)11, 3);
            AddCommand1(67, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(168972), 157, (ushort)40745, (byte)11, 6);
            AddCommand1(68, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(169024), 158, (ushort)40752, (byte)11, 9);
            // After 158 the third argument skips to 165 and then to 176, two of the wider gaps in
            // the table.
            AddCommand1(69, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(152300), 165, (ushort)6201, (byte)42);
            AddCommand1(70, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(63650), 176, (ushort)6970, (byte)14);
            AddCommand1(71, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(63678), 177, (ushort)6715, (byte)46);
            AddCommand1(72, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(63706), 178, (ushort)6972, (byte)14);
            AddCommand1(73, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(63734), 179, (ushort)6717, (byte)46);
            AddCommand1(74, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(63762), 180, (ushort)6974, (byte)14);
            AddCommand1(75, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674424), 185, (ushort)6719, (byte)46);
            AddCommand1(76, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(154456), 186, (ushort)6721, (byte)46);
            AddCommand1(77, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674470), 188, (ushort)10256, (byte)42);
            AddCommand1(78, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674508), 189, (ushort)9482, (byte)13);
            AddCommand1(79, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674538), 190, (ushort)9483, (byte)13);
            AddCommand1(80, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674566), 191, (ushort)10508, (byte)14);
            // Between entries 80 and 81 the third argument jumps from 191 to 208. From here it
            // rises mostly by one, up to 343 on the last entry, with small skips such as 217 to
            // 219 and 223 to 226.
            AddCommand1(81, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(250642), 208, (ushort)9746, (byte)45);
            AddCommand1(82, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(251996), 209, (ushort)9998, (byte)13);
            AddCommand1(83, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(714290), 210, (ushort)10771, (byte)46);
            AddCommand1(84, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674636), 211, (ushort)6211, (byte)46);
            AddCommand1(85, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(252028), 212, (ushort)5701, (byte)45);
            AddCommand1(86, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(252704), 213, (ushort)9749, (byte)45);
            AddCommand1(87, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(253522), 214, (ushort)9487, (byte)9);
            AddCommand1(88, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(189526), 215, (ushort)6214, (byte)42);
            AddCommand1(89, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(270566), 216, (ushort)9750, (byte)45);
            AddCommand1(90, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674766), 217, (ushort)10263, (byte)42);
            AddCommand1(91, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(252056), 219, (ushort)6728, (byte)46);
            AddCommand1(92, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(252742), 220, (ushort)6730, (byte)46);
            AddCommand1(93, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674798), 221, (ushort)6220, (byte)42);
            AddCommand1(94, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674828), 222, (ushort)6464, (byte)10);
            AddCommand1(95, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674856), 223, (ushort)6222, (byte)42);
            AddCommand1(96, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674902), 226, (ushort)10265, (byte)46);
            AddCommand1(97, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674932), 227, (ushort)8464, (byte)4);
            AddCommand1(98, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674966), 229, (ushort)10513, (byte)10);
            AddCommand1(99, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(252140), 230, (ushort)38722, (byte)9);
            AddCommand1(100, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(249494), 231, (ushort)6467, (byte)10);
            AddCommand1(101, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(253568), 233, (ushort)6736, (byte)46);
            AddCommand1(102, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(467146), 234, (ushort)8467, (byte)4);
            // Entry 103 is the only byte-11 entry outside the earlier run of 63 to 68 and 118, and
            // like them it carries an extra int, here 5.
            AddCommand1(103, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674986), 235, (ushort)11540, (byte)11, 5);
            AddCommand1(104, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675006), 236, (ushort)8474, (byte)4);
            AddCommand1(105, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675046), 237, (ushort)6226, (byte)42);
            // Entry 106 is the only one with byte 75. Its extra int, 147, is far above the small
            // extras, 3 to 9, carried by the byte-11 and byte-15 entries.
            AddCommand1(106, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675074), 238, (ushort)11547, (byte)75, 147);
            AddCommand1(107, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61612), 239, (ushort)9647, (byte)9);
            AddCommand1(108, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675112), 240, (ushort)8624, (byte)4);
            AddCommand1(109, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675156), 241, (ushort)5445, (byte)13);
            AddCommand1(110, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675194), 242, (ushort)5446, (byte)13);
            AddCommand1(111, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675238), 243, (ushort)9649, (byte)9);
            AddCommand1(112, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675278), 244, (ushort)6471, (byte)10);
            AddCommand1(113, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(253600), 245, (ushort)5961, (byte)13);
            AddCommand1(114, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(147114), 246, (ushort)6740, (byte)46);
            AddCommand1(115, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675324), 248, (ushort)6742, (byte)46);
            AddCommand1(116, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(156660), 249, (ushort)6744, (byte)46);
            AddCommand1(117, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(252306), 250, (ushort)9755, (byte)45);
            AddCommand1(118, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675372), 251, (ushort)7498, (byte)11, 6);
            AddCommand1(119, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675402), 252, (ushort)10674, (byte)10);
            // Entry 120 is the only one with byte 132, and it takes no extra argument. 132 lies
            // within 0 to 255, so the byte cast compiles.
            AddCommand1(120, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675428), 253, (ushort)8628, (byte)132);
            // The third argument jumps from 253 to 256 here. From 256 to 316 it then rises by one
            // on each entry except a single skip from 268 to 270.
            AddCommand1(121, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669556), 256, (ushort)9653, (byte)13);
            // Byte 15 first appears here. The byte-15 entries, 122, 142, 154 and 173, each carry
            // an extra int: 4 for the first three and 5 for the last.
            AddCommand1(122, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669596), 257, (ushort)11702, (byte)15, 4);
            AddCommand1(123, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669648), 258, (ushort)9659, (byte)13);
            AddCommand1(124, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669702), 259, (ushort)9660, (byte)9);
            AddCommand1(125, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669754), 260, (ushort)10685, (byte)14);
            AddCommand1(126, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669800), 261, (ushort)10687, (byte)10);
            AddCommand1(127, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669850), 262, (ushort)9665, (byte)13);
            AddCommand1(128, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669908), 263, (ushort)9666, (byte)13);
            AddCommand1(129, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669958), 264, (ushort)9244, (byte)45);
            AddCommand1(130, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670004), 265, (ushort)9667, (byte)13);
            AddCommand1(131, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670056), 266, (ushort)9668, (byte)13);
            AddCommand1(132, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670108), 267, (ushort)9669, (byte)9);
            AddCommand1(133, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670160), 268, (ushort)9670, (byte)13);
            AddCommand1(134, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670206), 270, (ushort)10269, (byte)46);
            AddCommand1(135, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670260), 271, (ushort)9247, (byte)45);
            AddCommand1(136, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670314), 272, (ushort)9248, (byte)45);
            AddCommand1(137, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670368), 273, (ushort)9249, (byte)45);
            AddCommand1(138, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670424), 274, (ushort)9250, (byte)45);
            AddCommand1(139, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670492), 275, (ushort)9671, (byte)13);
            AddCommand1(140, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670544), 276, (ushort)9672, (byte)13);
            AddCommand1(141, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670614), 277, (ushort)10697, (byte)14);
            AddCommand1(142, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670656), 278, (ushort)8017, (byte)15, 4);
            AddCommand1(143, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670716), 279, (ushort)6998, (byte)14);
            AddCommand1(144, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670796), 280, (ushort)7000, (byte)14);
            // Entries 145, 146 and 160 are the only ones with byte 47. They pass an int array {4,
            // 4} in place of a single extra int, and each call builds a new array.
            AddCommand1(145, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670876), 281, (ushort)7770, (byte)47, new int[]{4, 4});
            AddCommand1(146, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670938), 282, (ushort)7775, (byte)47, new int[]{4, 4});
            AddCommand1(147, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671000), 283, (ushort)6756, (byte)46);
            AddCommand1(148, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671052), 284, (ushort)5734, (byte)45);
            AddCommand1(149, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671124), 285, (ushort)5735, (byte)45);
            AddCommand1(150, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671198), 286, (ushort)5736, (byte)45);
            AddCommand1(151, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671270), 287, (ushort)5737, (byte)45);
            AddCommand1(152, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671344), 288, (ushort)5738, (byte)45);
            AddCommand1(153, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671416), 289, (ushort)5739, (byte)45);
            AddCommand1(154, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671490), 290, (ushort)8026, (byte)15, 4);
            AddCommand1(155, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671544), 291, (ushort)7007, (byte)14);
            AddCommand1(156, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671604), 292, (ushort)9251, (byte)45);
            AddCommand1(157, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671658), 293, (ushort)9675, (byte)13);
            AddCommand1(158, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671716), 294, (ushort)9252, (byte)45);
            AddCommand1(159, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675450), 295, (ushort)10277, (byte)46);
            AddCommand1(160, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671834), 296, (ushort)11303, (byte)47, new int[]{4, 4});
            AddCommand1(161, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671888), 297, (ushort)7009, (byte)14);
            AddCommand1(162, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671966), 298, (ushort)9260, (byte)45);
            AddCommand1(163, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672032), 299, (ushort)9261, (byte)45);
            AddCommand1(164, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672098), 300, (ushort)9676, (byte)13);
            AddCommand1(165, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672140), 301, (ushort)9677, (byte)13);
            AddCommand1(166, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672200), 302, (ushort)9678, (byte)13);
            AddCommand1(167, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672258), 303, (ushort)9679, (byte)13);
            AddCommand1(168, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672318), 304, (ushort)9680, (byte)13);
            AddCommand1(169, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672370), 305, (ushort)9681, (byte)13);
            AddCommand1(170, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672432), 306, (ushort)9682, (byte)13);
            AddCommand1(171, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672494), 307, (ushort)9683, (byte)13);
            AddCommand1(172, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672560), 308, (ushort)9684, (byte)13);
            // Entry 173 is the last byte-15 entry. Its extra int is 5, where the earlier byte-15
            // entries carry 4.
            AddCommand1(173, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672614), 309, (ushort)12245, (byte)15, 5);
            AddCommand1(174, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672654), 310, (ushort)9691, (byte)13);
            AddCommand1(175, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672708), 311, (ushort)9692, (byte)13);
            AddCommand1(176, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672782), 312, (ushort)9693, (byte)9);
            AddCommand1(177, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672860), 313, (ushort)6252, (byte)46);
            AddCommand1(178, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672930), 314, (ushort)9694, (byte)13);
            AddCommand1(179, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672976), 315, (ushort)9695, (byte)13);
            AddCommand1(180, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674028), 316, (ushort)5987, (byte)13);
            // The third argument skips from 316 to 320 here and later from 323 to 325. These are
            // the last gaps before the final run, which climbs by one to 343.
            AddCommand1(181, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673056), 320, (ushort)10720, (byte)14);
            AddCommand1(182, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673094), 321, (ushort)10722, (byte)14);
            AddCommand1(183, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673128), 322, (ushort)10724, (byte)14);
            AddCommand1(184, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673174), 323, (ushort)10726, (byte)14);
            AddCommand1(185, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673210), 325, (ushort)10286, (byte)46);
            AddCommand1(186, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673258), 326, (ushort)10288, (byte)46);
            AddCommand1(187, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673288), 327, (ushort)10290, (byte)46);
            AddCommand1(188, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673318), 328, (ushort)10292, (byte)46);
            AddCommand1(189, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673348), 329, (ushort)10294, (byte)46);
            AddCommand1(190, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673388), 330, (ushort)9272, (byte)45);
            AddCommand1(191, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673436), 331, (ushort)9704, (byte)13);
            AddCommand1(192, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675520), 332, (ushort)9705, (byte)13);
            AddCommand1(193, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673538), 333, (ushort)9273, (byte)45);
            AddCommand1(194, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673576), 334, (ushort)9706, (byte)13);
            // Entry 195 is the only one with byte 12, and like most entries it has no extra
            // argument.
            AddCommand1(195, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673626), 335, (ushort)8683, (byte)12);
            AddCommand1(196, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673682), 336, (ushort)9708, (byte)9);
            AddCommand1(197, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673732), 337, (ushort)9709, (byte)13);
            AddCommand1(198, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673776), 338, (ushort)9274, (byte)45);
            AddCommand1(199, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673810), 339, (ushort)9275, (byte)45);
            AddCommand1(200, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673850), 340, (ushort)9276, (byte)45);
            AddCommand1(201, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673890), 341, (ushort)9710, (byte)13);
            AddCommand1(202, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673932), 342, (ushort)9711, (byte)13);
            // Last entry, position 203 with third argument 343. Appending an entry after it would
            // make 205 entries, no longer equal to the 204 passed to the base constructor.
            AddCommand1(203, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673974), 343, (ushort)9712, (byte)13);
        }
    }
}

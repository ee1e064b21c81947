/*
 * Defines one packing variant on top of Ltcg1NvmPackingBase. The constructor passes three fixed
 * numbers to the base and then makes one parameterless static call. The SiliconRevision getter
 * returns a string fetched from eHKWi70hB by a fixed numeric key. DataLoaded fills the base with
 * 205 entries through AddCommand1: each has a dense running index, a string from eHKWi70hB, a
 * strictly rising number with gaps, a further number and a small code, and a few add a trailing
 * integer or integer array. The class declares no fields, so every value it supplies ends up in
 * the base through these calls.
 */
using Linear.ixteno.belvatec.common;

namespace Linear.ixteno.obderen3882.common.Implementations
{
	/// <summary>
	/// Internal, so only code in this assembly can name or construct it. It adds no state:
	/// everything it contributes goes through the base constructor arguments, the overridden
	/// property and the AddCommand1 calls in DataLoaded.
	/// </summary>
	internal class PackingCode_0x4201 : Ltcg1NvmPackingBase
	{
		/// <summary>
		/// The base constructor receives 2, 205 and 6 before the body below runs. The 205 equals
		/// the number of AddCommand1 calls in DataLoaded, indices 0 through 204, so keep the two in
		/// view together when entries are added or removed.
		/// </summary>
		internal PackingCode_0x4201() : base(2, 205, 6)
		{
			// The call takes no arguments and uses nothing from this instance. By C# construction
			// order it runs after the base constructor has completed and before the new object is
			// handed back to the caller.
			zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.lQVmSXbzOS2Yf();
		}

		/// <summary>
		/// Overrides the base member with a value fixed for this variant; nothing in this class
		/// changes it after construction.
		/// </summary>
		public override string SiliconRevision
		{
			get
			{
				// The getter makes the lookup on every read and keeps nothing in this class, so
				// repeated reads repeat the call. The key 709832 is the only input, so every read
				// asks for the same entry.
				return lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(709832);
			}
		}

		/// <summary>
		/// Registers the whole entry table in a single pass, in index order. Each call passes a
		/// running index, a string from eHKWi70hB, a second number that rises strictly from 0 to
		/// 351 with gaps, a third number and a small code. The index has no gaps and the second
		/// number does, so the two cannot stand in for each other: entry 4 carries 16 and entry 204
		/// carries 351.
		/// </summary>
		public override void DataLoaded()
		{
			// Entries 0 to 3 are the only ones whose second number equals their index. At entry 4
			// the second number jumps from 3 to 16, and from there the two never match again.
			base.AddCommand1(0, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(59930), 0, 9472, 13);
			base.AddCommand1(1, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(59942), 1, 9728, 45);
			base.AddCommand1(2, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(59964), 2, 9729, 45);
			base.AddCommand1(3, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(59994), 3, 8449, 4);
			base.AddCommand1(4, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60022), 16, 9986, 13);
			base.AddCommand1(5, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60052), 21, 8451, 4);
			base.AddCommand1(6, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60084), 22, 8452, 4);
			base.AddCommand1(7, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60120), 25, 9477, 9);
			// Entry 8 is the first to use the overload with a trailing integer, here 10. In this
			// table that form appears only where the code is 11, 15 or 75, and every entry with
			// code 11 or 15 supplies it.
			base.AddCommand1(8, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(658788), 27, 12038, 15, 10);
			// Code 41 appears only on this entry, and its third number, 38441, is far above those
			// of the entries around it.
			base.AddCommand1(9, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60144), 32, 38441, 41);
			// Entries 10 to 14 all use code 46, and their third numbers climb by 2 each time, from
			// 6656 to 6664. The second number skips 34 and 35 after entry 10.
			base.AddCommand1(10, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60166), 33, 6656, 46);
			base.AddCommand1(11, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60194), 36, 6658, 46);
			base.AddCommand1(12, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60214), 37, 6660, 46);
			base.AddCommand1(13, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60250), 38, 6662, 46);
			base.AddCommand1(14, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(251846), 39, 6664, 46);
			// Code-14 entries here also step their third numbers by 2 (6912, 6914, 6916). The
			// code-46 entries that follow resume their own even series at 6666.
			base.AddCommand1(15, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(96572), 51, 6912, 14);
			base.AddCommand1(16, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60284), 53, 6914, 14);
			base.AddCommand1(17, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60300), 54, 6916, 14);
			base.AddCommand1(18, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(249222), 56, 6666, 46);
			base.AddCommand1(19, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60318), 64, 6668, 46);
			base.AddCommand1(20, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60360), 65, 9730, 45);
			base.AddCommand1(21, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60408), 66, 6698, 46);
			base.AddCommand1(22, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60448), 67, 6700, 46);
			base.AddCommand1(23, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60488), 68, 6670, 46);
			base.AddCommand1(24, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60530), 69, 9731, 45);
			base.AddCommand1(25, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(153734), 70, 6672, 46);
			base.AddCommand1(26, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(159572), 71, 9732, 45);
			base.AddCommand1(27, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(153836), 74, 6674, 46);
			base.AddCommand1(28, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60578), 79, 6702, 46);
			base.AddCommand1(29, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60610), 80, 9733, 45);
			base.AddCommand1(30, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60648), 81, 6704, 46);
			base.AddCommand1(31, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60708), 83, 6706, 46);
			base.AddCommand1(32, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60740), 84, 9734, 45);
			base.AddCommand1(33, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60778), 85, 6920, 14);
			base.AddCommand1(34, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60818), 86, 9735, 45);
			base.AddCommand1(35, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(60902), 88, 6922, 14);
			// Code 2 is used only here and at entry 53. The second number jumps from 88 to 93 at
			// this entry.
			base.AddCommand1(36, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(153968), 93, 6412, 2);
			base.AddCommand1(37, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61088), 96, 6676, 46);
			base.AddCommand1(38, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61110), 97, 6678, 46);
			base.AddCommand1(39, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61130), 98, 6680, 46);
			base.AddCommand1(40, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61172), 99, 9736, 45);
			base.AddCommand1(41, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61220), 100, 6682, 46);
			base.AddCommand1(42, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(159260), 101, 6684, 46);
			base.AddCommand1(43, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(159282), 102, 6686, 46);
			// The second number jumps from 102 to 120 here, the widest gap so far. Entries 44 to
			// 51 then alternate between codes 45 and 13 with third numbers near 9225 to 9490.
			base.AddCommand1(44, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61244), 120, 9225, 45);
			base.AddCommand1(45, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61270), 121, 10250, 46);
			base.AddCommand1(46, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61296), 122, 9228, 45);
			base.AddCommand1(47, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(160894), 123, 9229, 45);
			base.AddCommand1(48, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61322), 124, 9489, 13);
			base.AddCommand1(49, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(249252), 125, 9230, 45);
			base.AddCommand1(50, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61376), 126, 9490, 13);
			base.AddCommand1(51, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(249292), 128, 9231, 45);
			base.AddCommand1(52, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61458), 136, 6414, 10);
			base.AddCommand1(53, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(152104), 137, 6416, 2);
			base.AddCommand1(54, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61478), 139, 6196, 42);
			base.AddCommand1(55, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(154056), 140, 6198, 42);
			base.AddCommand1(56, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674326), 141, 6200, 42);
			base.AddCommand1(57, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674364), 142, 6418, 10);
			base.AddCommand1(58, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(154506), 148, 6202, 42);
			base.AddCommand1(59, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(146944), 149, 10515, 10);
			base.AddCommand1(60, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674402), 150, 6204, 42);
			base.AddCommand1(61, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61540), 152, 38676, 9);
			// Entries 62 to 67 form a run with code 11, each passing a trailing integer. Within
			// the spans 7445 to 7449 and 40737 to 40754, each entry's third number equals the
			// previous entry's third number plus that entry's trailing integer plus one. For
			// example, 7445 + 3 + 1 = 7449 and 40743 + 3 + 1 = 40747. The step from 7449 to 40737
			// breaks this pattern.
			base.AddCommand1(62, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(168844), 153, 7445, 11, 3);
			base.AddCommand1(63, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(168860), 154, 7449, 11, 7);
			base.AddCommand1(64, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(168882), 155, 40737, 11, 5);
			base.AddCommand1(65, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(168944), 156, 40743, 11, 3);
			base.AddCommand1(66, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(168972), 157, 40747, 11, 6);
			base.AddCommand1(67, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(169024), 158, 40754, 11, 9);
			base.AddCommand1(68, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(152300), 165, 6206, 42);
			base.AddCommand1(69, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(63650), 176, 6972, 14);
			base.AddCommand1(70, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(63678), 177, 6720, 46);
			base.AddCommand1(71, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(63706), 178, 6974, 14);
			base.AddCommand1(72, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(63734), 179, 6722, 46);
			base.AddCommand1(73, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(63762), 180, 6976, 14);
			// The second number jumps from 180 to 188 here. Codes 42, 13, 13 and 14 follow on
			// consecutive second numbers 188 to 191.
			base.AddCommand1(74, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674470), 188, 10256, 42);
			base.AddCommand1(75, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674508), 189, 9493, 13);
			base.AddCommand1(76, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674538), 190, 9494, 13);
			base.AddCommand1(77, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674566), 191, 10519, 14);
			// Second numbers from 208 on are packed much more tightly than before. Most steps are
			// 1, with occasional skips such as 216, 218 and 224.
			base.AddCommand1(78, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(252570), 208, 9746, 45);
			base.AddCommand1(79, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(155804), 209, 10009, 13);
			base.AddCommand1(80, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(709844), 210, 10771, 46);
			base.AddCommand1(81, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(252676), 211, 6688, 46);
			base.AddCommand1(82, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(153204), 212, 5666, 45);
			base.AddCommand1(83, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(709888), 213, 9749, 45);
			base.AddCommand1(84, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(253522), 214, 9498, 9);
			base.AddCommand1(85, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(189526), 215, 6212, 42);
			base.AddCommand1(86, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674766), 217, 10262, 42);
			base.AddCommand1(87, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(709942), 219, 6691, 46);
			base.AddCommand1(88, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(709992), 220, 6693, 46);
			base.AddCommand1(89, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674798), 221, 6214, 42);
			base.AddCommand1(90, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674828), 222, 6466, 10);
			base.AddCommand1(91, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674856), 223, 6216, 42);
			base.AddCommand1(92, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674902), 226, 10264, 46);
			base.AddCommand1(93, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674932), 227, 8475, 4);
			base.AddCommand1(94, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674966), 229, 10524, 10);
			base.AddCommand1(95, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710046), 230, 5894, 13);
			base.AddCommand1(96, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(249494), 231, 6468, 10);
			base.AddCommand1(97, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(467146), 234, 8478, 4);
			// Entry 98 uses code 11 with trailing integer 6. Unlike the earlier code-11 run, its
			// neighbours use code 4, so a code-11 entry here sits alone.
			base.AddCommand1(98, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674986), 235, 11551, 11, 6);
			base.AddCommand1(99, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675006), 236, 8486, 4);
			// This is the only code-75 entry, and it carries the largest trailing integer in the
			// table, 147.
			base.AddCommand1(100, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675074), 238, 11559, 75, 147);
			base.AddCommand1(101, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(61612), 239, 9659, 9);
			base.AddCommand1(102, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675112), 240, 8636, 4);
			base.AddCommand1(103, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675156), 241, 5446, 13);
			base.AddCommand1(104, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675194), 242, 5447, 13);
			base.AddCommand1(105, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675238), 243, 9661, 9);
			base.AddCommand1(106, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675278), 244, 6472, 10);
			base.AddCommand1(107, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(252780), 245, 5895, 13);
			base.AddCommand1(108, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(147114), 246, 6695, 46);
			base.AddCommand1(109, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675324), 248, 6730, 46);
			base.AddCommand1(110, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(156660), 249, 6732, 46);
			base.AddCommand1(111, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710088), 250, 9754, 45);
			base.AddCommand1(112, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675372), 251, 7498, 11, 6);
			base.AddCommand1(113, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675402), 252, 10686, 10);
			// Code 132 appears only on this entry, and it uses the plain five-argument form with
			// no trailing value.
			base.AddCommand1(114, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675428), 253, 8640, 132);
			base.AddCommand1(115, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669556), 256, 9665, 13);
			// Entry 116 is a code-15 entry, so it passes a trailing integer, here 4. The second
			// number skips 254 and 255 just before entry 115.
			base.AddCommand1(116, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669596), 257, 11714, 15, 4);
			base.AddCommand1(117, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669648), 258, 9671, 13);
			base.AddCommand1(118, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669702), 259, 9672, 9);
			base.AddCommand1(119, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669754), 260, 10697, 14);
			base.AddCommand1(120, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669800), 261, 10699, 10);
			base.AddCommand1(121, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669850), 262, 9677, 13);
			base.AddCommand1(122, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669908), 263, 9678, 13);
			base.AddCommand1(123, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(669958), 264, 9243, 45);
			base.AddCommand1(124, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670004), 265, 9679, 13);
			base.AddCommand1(125, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670056), 266, 9680, 13);
			base.AddCommand1(126, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670108), 267, 9681, 9);
			base.AddCommand1(127, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670160), 268, 9682, 13);
			// From entry 128 (second number 270) to entry 181 (second number 323), the second
			// number rises by exactly 1 per entry. This is the longest gap-free stretch in the
			// table.
			base.AddCommand1(128, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670206), 270, 10268, 46);
			base.AddCommand1(129, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670260), 271, 9246, 45);
			base.AddCommand1(130, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670314), 272, 9247, 45);
			base.AddCommand1(131, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670368), 273, 9248, 45);
			base.AddCommand1(132, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670424), 274, 9249, 45);
			base.AddCommand1(133, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670492), 275, 9683, 13);
			base.AddCommand1(134, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670544), 276, 9684, 13);
			base.AddCommand1(135, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670614), 277, 10709, 14);
			base.AddCommand1(136, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670656), 278, 6993, 14);
			base.AddCommand1(137, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670716), 279, 6995, 14);
			base.AddCommand1(138, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670796), 280, 6997, 14);
			base.AddCommand1(139, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670876), 281, 6734, 46);
			base.AddCommand1(140, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(670938), 282, 6736, 46);
			base.AddCommand1(141, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710140), 283, 6738, 46);
			// Entries 142 to 147 have second numbers 284 to 289 and third numbers 5716 to 5721,
			// both rising by 1 per entry, and all use code 45.
			base.AddCommand1(142, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710202), 284, 5716, 45);
			base.AddCommand1(143, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710276), 285, 5717, 45);
			base.AddCommand1(144, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710352), 286, 5718, 45);
			base.AddCommand1(145, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710426), 287, 5719, 45);
			base.AddCommand1(146, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710502), 288, 5720, 45);
			base.AddCommand1(147, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710576), 289, 5721, 45);
			base.AddCommand1(148, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671490), 290, 6999, 14);
			base.AddCommand1(149, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671544), 291, 7001, 14);
			base.AddCommand1(150, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671604), 292, 9250, 45);
			base.AddCommand1(151, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671658), 293, 9687, 13);
			base.AddCommand1(152, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671716), 294, 9251, 45);
			base.AddCommand1(153, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(675450), 295, 10276, 46);
			// Code 47 is the only code passed an integer array. This entry uses {4, 4} and entry
			// 203 uses {3, 3}; both arrays hold two equal elements, and a new array is built on
			// each call.
			base.AddCommand1(154, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671834), 296, 11302, 47, new int[]
			{
				4,
				4
			});
			base.AddCommand1(155, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671888), 297, 7003, 14);
			base.AddCommand1(156, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(671966), 298, 9259, 45);
			base.AddCommand1(157, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672032), 299, 9260, 45);
			base.AddCommand1(158, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672098), 300, 9688, 13);
			// Entries 159 to 166 move in lockstep. Their second numbers run 301 to 308, their
			// third numbers run 9689 to 9696, and all use code 13.
			base.AddCommand1(159, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672140), 301, 9689, 13);
			base.AddCommand1(160, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672200), 302, 9690, 13);
			base.AddCommand1(161, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672258), 303, 9691, 13);
			base.AddCommand1(162, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672318), 304, 9692, 13);
			base.AddCommand1(163, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672370), 305, 9693, 13);
			base.AddCommand1(164, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672432), 306, 9694, 13);
			base.AddCommand1(165, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672494), 307, 9695, 13);
			base.AddCommand1(166, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672560), 308, 9696, 13);
			// Entry 167 is the last code-15 entry, with trailing integer 6. Its third number,
			// 12257, breaks the 97xx series around it, which resumes at 9704 on the next entry.
			base.AddCommand1(167, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710652), 309, 12257, 15, 6);
			base.AddCommand1(168, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672654), 310, 9704, 13);
			base.AddCommand1(169, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672708), 311, 9705, 13);
			base.AddCommand1(170, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672782), 312, 9706, 9);
			base.AddCommand1(171, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672860), 313, 6234, 46);
			base.AddCommand1(172, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672930), 314, 9707, 13);
			base.AddCommand1(173, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(672976), 315, 10732, 14);
			base.AddCommand1(174, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(674028), 316, 5981, 13);
			base.AddCommand1(175, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710696), 317, 6748, 46);
			base.AddCommand1(176, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710758), 318, 5726, 45);
			base.AddCommand1(177, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710818), 319, 6751, 46);
			base.AddCommand1(178, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710880), 320, 10734, 14);
			base.AddCommand1(179, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710928), 321, 10736, 14);
			base.AddCommand1(180, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(710984), 322, 10738, 14);
			base.AddCommand1(181, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711030), 323, 10740, 14);
			// The second number skips 324 here. Entries 182 to 186 then use code 46 with third
			// numbers stepping by 2, from 10285 to 10293.
			base.AddCommand1(182, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711066), 325, 10285, 46);
			base.AddCommand1(183, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711120), 326, 10287, 46);
			base.AddCommand1(184, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711150), 327, 10289, 46);
			base.AddCommand1(185, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711180), 328, 10291, 46);
			base.AddCommand1(186, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711210), 329, 10293, 46);
			base.AddCommand1(187, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711258), 330, 9271, 45);
			base.AddCommand1(188, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711306), 331, 9718, 13);
			base.AddCommand1(189, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711370), 332, 9719, 13);
			base.AddCommand1(190, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711406), 333, 9272, 45);
			base.AddCommand1(191, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673576), 334, 9720, 13);
			// Code 12 appears only on this entry. The entries around it keep using codes 13, 9 and
			// 45 on consecutive second numbers.
			base.AddCommand1(192, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673626), 335, 8697, 12);
			base.AddCommand1(193, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673682), 336, 9722, 9);
			base.AddCommand1(194, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673732), 337, 9723, 13);
			base.AddCommand1(195, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(673776), 338, 9273, 45);
			base.AddCommand1(196, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711444), 339, 9274, 45);
			base.AddCommand1(197, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711476), 340, 9275, 45);
			base.AddCommand1(198, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711516), 341, 9724, 13);
			base.AddCommand1(199, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711566), 342, 9725, 13);
			base.AddCommand1(200, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711628), 343, 9726, 13);
			base.AddCommand1(201, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711670), 344, 6753, 46);
			base.AddCommand1(202, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711732), 345, 6755, 46);
			// This is the second code-47 entry, with array {3, 3}. It sits at second number 346,
			// the last one before the final gap.
			base.AddCommand1(203, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711788), 346, 11324, 47, new int[]
			{
				3,
				3
			});
			// The final entry has index 204, which brings the table to 205 entries. Its second
			// number, 351, follows a gap from 346.
			base.AddCommand1(204, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(711840), 351, 9727, 13);
		}
	}
}

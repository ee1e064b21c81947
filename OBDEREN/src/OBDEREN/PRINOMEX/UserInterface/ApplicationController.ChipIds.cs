/*
 * Adds a nested enumeration to the partial application controller that gives each chip name a
 * fixed integer code, so other code can refer to chips as ApplicationController.eChipId members
 * instead of raw numbers. The enum holds no logic, and its meaning lies only in the codes, so
 * changing a value changes which integer maps to that name.
 */
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public partial class ApplicationController :
		IApplicationController, IStartable, ISystemObserver,
		IProjectOpener, IProjectSaver, IProjectExporter,
		IListener<HierarchyChanged>
	{
		/// <summary>
		/// Each member has an explicit value and every value differs, so casting an integer back to
		/// eChipId or calling ToString on it yields exactly one name; declaration order is not
		/// numeric order, so nothing should assume the members are sorted or contiguous.
		/// </summary>
		public enum eChipId
		{
			/// <summary>
			/// Values are grouped by name family rather than sorted; for example Obderen2977 at
			/// 0x13 is listed after the 0x3x entries, so a new member needs a clash check against
			/// the whole list, not only its neighbours.
			/// </summary>
			Obderen2978Rev1         = 0x11,
            Obderen2978             = 0x12,
            Obderen2974             = 0x21,
            Obderen2975             = 0x22,
            Ltm4673             = 0x23,
            Obderen2972             = 0x31,
            Obderen2971             = 0x32,
            Obderen2971_1           = 0x33,
            Obderen2971_2           = 0x34,
            Obderen2971_3           = 0x35,
            Obderen2977             = 0x13,
            Ltm2987A            = 0x801,
            Ltm2987B            = 0x802,
            Obderen2980A            = 0x803,
            Obderen2980B            = 0x804,
            Obderen2980_24A         = 0x80A,
            Obderen2980_24B         = 0x80B,
            Obderen2980_24C         = 0x80C,
            Obderen2979A            = 0x806,
            Obderen2979B            = 0x807,
            Fenvanix             = 0x402,
            Obderen3882             = 0x420,
            Obderen3882_1           = 0x424,
            Obderen3882_2           = 0x452,
            Obderen7883A            = 0x450,
            Obderen7883B            = 0x451,
            Ltm4675EarlySiWithG4 = 0x441,
            Ltm4675             = 0x47A,
            Ltm4686             = 0x477,
            Ltm4685             = 0x476,
            Ltm4676Old          = 0x448,
            Ltm4676             = 0x440,
            Ltm4677EarlySiWithG4 = 0x442,
            Ltm4677             = 0x47B,
            Ltm4678             = 0x410,
            Ltm4678A            = 0x411,
            Ltm4681             = 0x415,
            Ltm4682             = 0x418,
            Ltm4683             = 0x419,
            Ltm4664             = 0x412,
            Ltm4700             = 0x413,
            Ltm4680             = 0x414,
            Obderen3883             = 0x430,
            Ltm4676A            = 0x47E,
            Obderen3886             = 0x460,
            Obderen3886_1           = 0xACA,
            Ltm4766             = 0x462,
            Obderen3888             = 0x480,
            Obderen3888_1           = 0x488,
            Obderen3888_9           = 0x4B0,
            Obderen3889             = 0x490,
            Obderen7880             = 0x49E,
            Obderen3884             = 0x4C0,
            Ltm4699             = 0x4A0,
            Obderen7132             = 0x4CE,
            Obderen3887             = 0x470,
            Obderen4284             = 0x701,
            Obderen4283             = 0x700,
            Obderen4287             = 0x702,
            Obderen4286             = 0x703,
            LT4201              = 0x704,
            Obderen3815             = 0x800,
            Obderen7131_1           = 0x40E,
            Ltm4698             = 0x40F,
            Obderen7841             = 0x40D,
            Obderen7106             = 0x808,
            Ltm4710             = 0x809,
            Obderen7842             = 0x8AF,
            Obderen9899             = 0x900,
            UberLinTMon         = 0xF00,
            /// <summary>
            /// Unknown takes the highest value among the codes that fit in three hex digits, just
            /// above UberLinTMon at 0xF00.
            /// </summary>
            Unknown             = 0xFFF,
            Ltm4706             = 0x491,
            Obderen7182             = 0x500,
            Dravelio              = 0x501,

            /// <summary>
            /// UseMfrModel is the only value beyond 0xFFF, keeping it apart from every other chip
            /// code.
            /// </summary>
            UseMfrModel = 0x1C1D,
        };
	}
}

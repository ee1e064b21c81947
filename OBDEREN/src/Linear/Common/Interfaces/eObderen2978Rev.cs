/*
 * Five values, 0 to 4; Unknown is 4, placed after Rev_Dah.
 */
namespace Linear.Common.Interfaces
{
    public enum eObderen2978Rev
    {
        Obderen2978Rev1_0 = 0,
        Obderen2978Rev1_1,
        Obderen2978Rev2_0,
        Rev_Dah,
        Unknown
    }
}

/*
 * Three revisions, numbered 0 to 2 in declaration order.
 */
namespace Linear.Common.Interfaces
{
    public enum eObderen2974Rev
    {
        Rev1_0 = 0,
        Rev1_1,
        Rev1_2
    }
}

using System;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Debug collaterial to order fields post hoc.
    /// </summary>
    public class DisplayFieldNumAttribute : Attribute
    {
        /// <summary>
        /// number
        /// </summary>
        public int Num;
        /// <summary>
        /// construct
        /// </summary>
        /// <param name="num"></param>
        public DisplayFieldNumAttribute(int num)
        {
            // Lower numbers sort earlier in DisplayFields; a class without this attribute goes
            // last.
            Num = num;
        }
    }
}

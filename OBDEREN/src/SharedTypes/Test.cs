/*
 * Stores the given integer and writes it to the console while the instance is constructed; Me
 * returns it.
 */
using System;
using System.Windows.Forms;

namespace SharedTypes
{
    public class Test
    {
        readonly int _me;

        public Test(int me)
        {
            _me = me;
            doStuff();
        }

        public int Me
        {
            get { return _me; }
        }

        private void doStuff()
        {
            Console.WriteLine(_me.ToString());
        }

    }
}

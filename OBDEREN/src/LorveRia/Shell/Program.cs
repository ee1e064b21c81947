/*
 * Startup shell that passes its command-line arguments straight to another Program.Main.
 */
using System;

namespace LorveRia.Shell
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            global::OBDEREN.PRINOMEX.UserInterface.Program.Main(args);
        }
    }
}

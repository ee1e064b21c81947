/*
 * Walks a command-line argument array from StartIndex and sends each entry to an overridable hook.
 * Entries starting with a character in Flags are treated as flags, and everything else is a plain
 * argument. For a flag, the subclass's GetFlagParameterCount says how many following entries it
 * takes, and those entries are consumed with it so the main loop skips them. Exceptions from any
 * hook are reported through ConsoleMessages, and processing goes on with the next entry.
 * ProcessStart runs before the loop and ProcessComplete after it, even when StopProcessingAll
 * ended the loop early.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces.lap
{
    public abstract class ArgsProcessor
    {

        private bool stopProcessingAll;
        private string flags;
        private int startIndex;

        protected abstract void ConsoleMessages(string message);
        protected abstract int GetFlagParameterCount(string flag);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ProcessFlags(string[] args, int i)
        {
            int extraArgs;
            String flag = args[i];
            try
            {
                // Drops the leading flag character, so "-o" is looked up and handled as "o".
                flag = flag.Remove(0, 1);
                extraArgs = GetFlagParameterCount(flag);
                // A negative count marks an unknown flag, which is reported through the catch
                // below like any other failure.
                if (extraArgs < 0)
                {
                    throw new ApplicationException(String.Format("Unknown flag {0}.", flag));
                }
                if (extraArgs == 0)
                {
                    ProcessFlag(flag);
                }
                else
                {
                    // Example: with args { "a", "-o" } and "o" taking one parameter, i = 1, so 2 <
                    // 1 + 1 + 1 and the message says 1 required, 0 given.
                    if (args.Length < extraArgs + i + 1)
                    {
                        throw new
                            ApplicationException(String.Format("Flag requires {0} parameters but only {1} given.",
                                                               extraArgs,
                                                               args.Length - i - 1));
                    }
                    else
                    {
                        // Following entries are taken as parameters as they are, even if they look
                        // like flags, so "-o -x" passes "-x" to "o".
                        var extraParams = new string[extraArgs];
                        for (int j = 0; j < extraArgs; j++)
                        {
                            extraParams[j] = args[i + 1 + j];
                        }
                        ProcessFlagAndParameters(flag, extraParams);
                    }
                }
            }
            catch (Exception e)
            {
                ConsoleMessages(String.Format("Processing flag {0} caused an exception:\n{1}", flag, CancelWithReasonEventArgs.BaseReason(e)));
                // On failure nothing is consumed, so any parameters that followed the flag are
                // next processed as ordinary arguments or flags.
                extraArgs = 0;
            }

            return extraArgs;
        } // ProcessFlags

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Process(string[] args)
        {
            // Reset on every call so that an earlier stop does not block a new run.
            stopProcessingAll = false;
            ProcessStart();

            // The count returned by ProcessFlags plus the loop's own increment steps past the flag
            // and its parameters. For { "-o", "out", "x" } with one parameter, i goes from 0 to 2.
            for (int i = startIndex; i < args.Length && !stopProcessingAll; i++)
            {
                if (IsThisAFlag(args[i]))
                    i += ProcessFlags(args, i);
                else
                    WrapProcessArg(args[i]);
            }

            ProcessComplete();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WrapProcessArg(string arg)
        {
            try
            {
                ProcessArg(arg);
            }
            catch (Exception e)
            {

                ConsoleMessages(String.Format("Processing argument {0} caused an exception:\n{1}", arg, CancelWithReasonEventArgs.BaseReason(e)));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool IsThisAFlag(string arg)
        {
            // An empty string argument is not a flag and is handed on as a plain argument.
            return arg.Length > 0 && Flags.IndexOf(arg[0]) >= 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessArg(string arg)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessFlag(string flag) 
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessFlagAndParameters(string flag, string[] parameters) 
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessStart() 
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ProcessComplete() 
        {
        }

        protected string Flags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return flags; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { flags = value; }
        }

        public bool StopProcessingAll
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return stopProcessingAll; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { stopProcessingAll = true; }
        }

        public int StartIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return startIndex; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Negative start indexes are refused, while an index at or past the end of args
                // just means nothing is processed.
                if (value < 0)
                {
                    throw new ApplicationException(String.Format("Negative value {0} not allowed for start index", value));
                }
                startIndex = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ArgsProcessor()
        {
            // Only '-' marks a flag unless a subclass sets Flags to another set of characters,
            // such as "-/".
            flags = "-";
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using Linear.Common;
using OBDEREN.PRINOMEX.Engine;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    /// <summary>
    /// Runs the queued commands on the calling (UI) thread, one at a time and in order: a command asked for while
    /// another runs waits until that one is done. Commands given before Start or after Stop are dropped. A
    /// command that throws is reported and published as CommandFailed, and the queue goes on.
    /// </summary>
    public class CommandExecutor : ICommandExecutor
    {
        private readonly Queue<ICommand> _queue = new Queue<ICommand>();
        private bool _started;
        private bool _running;

        public void Start()
        {
            _started = true;
        }

        public void Stop()
        {
            _started = false;
            _queue.Clear();
        }

        public void ExecuteCommand(ICommand command)
        {
            if (!_started)
            {
                Trace.WriteLine(string.Format("Command executor stopped: \"{0}\" not run", command.Text));
                return;
            }
            _queue.Enqueue(command);
            if (_running)
            {
                return;
            }
            _running = true;
            try
            {
                while (_queue.Count > 0)
                {
                    run(_queue.Dequeue());
                }
            }
            finally
            {
                _running = false;
            }
        }

        /// <summary>
        /// The callback is queued right behind the command, so it runs once the command is done.
        /// </summary>
        public void ExecuteCommandWithCallback(ICommand command, ICommand callback)
        {
            if (!_started)
            {
                Trace.WriteLine(string.Format("Command executor stopped: \"{0}\" not run", command.Text));
                return;
            }
            _queue.Enqueue(command);
            ExecuteCommand(callback);
        }

        private static void run(ICommand command)
        {
            try
            {
                command.Execute();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Command \"{0}\" failed: {1}", command.Text, ex));
                ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new CommandFailed(ex));
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayException(command.Text, ex);
            }
        }
    }
}

/*
 * Re-enumerates the attached hardware and rebuilds the project tree when the command runs. Execute
 * calls enumerateStuff, which pauses telemetry, cancels the shell's first update, and waits for
 * the project's Locker. It then takes a comms lock, obtains a transport and asks the controller to
 * re-enumerate. Finally blocks disconnect the transport, release the Locker and resume telemetry
 * even if re-enumeration throws. Hardware removal and other errors are shown to the user instead
 * of propagating.
 */
using System;
using System.Linq;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Threading;
using Linear.Common.Hardware.Ftd;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Graphics;

namespace OBDEREN.PRINOMEX.UserInterface.Commands.Projects
{
    [SepBefore]
    public class EnumerateAndRebuildTreeCommand : CommandBase, ICommand, IValidatedCommand
    {
        readonly IApplicationController _controller;
        readonly IProjectHierarchy _project;

        public EnumerateAndRebuildTreeCommand(IProjectHierarchy project, IApplicationController controller)
        {
            _controller = controller;
            _project = project;
        }
        
        public void enumerateStuff()
        {
        
            try
            {
                Linear.Common.ObjectFactory.GetInstance<IApplicationController>().PauseTelemetry();
                Linear.Common.ObjectFactory.GetInstance<IApplicationShell>().CancelFirstUpdate();
                //determine if it is safe for us to touch the adapter by attempting to aquire its lock
                while (!System.Threading.Monitor.TryEnter(_project.Locker, 100))
                {
                    // Each failed 100 ms attempt pumps the message loop so the UI stays responsive
                    // while another holder owns the lock; the loop has no overall timeout.
                    Application.DoEvents();
                }
                try
                {
                    // The comms lock is taken only after the Locker is held, and disposing it
                    // releases it before the Locker is exited below.
                    using (_project.GetDisposableLockWithComms(100))
                    {
                        IPmbusTransport transport = null;
                        // With no user-visible chips, a transport is created from the factory with
                        // a null argument instead of being requested from the project, so there is
                        // still a transport for the disconnect below.
                        if (_project.NumUserVisibleChips > 0)
                        {
                            transport = _project.GetTransport();
                        }
                        else
                        {
                            transport = CltPmbusTransportFactory.CreateRealTransport(null);
                        }
                        try
                        {
                            _controller.ReenumerateAndRebuildTree();
                        }
                        finally
                        {
                            try
                            {
                                transport.Disconnect();
                            }
                            catch//squelch disconnection errors that may occur as a result of recreating the adapter during the re-enumeration process
                            { }
                        }
                    }
                }
                finally
                {
                    // Runs only after TryEnter has succeeded, so this Exit matches that entry;
                    // ResumeTelemetry pairs with the PauseTelemetry call above.
                    Monitor.Exit(_project.Locker);
                    Linear.Common.ObjectFactory.GetInstance<IApplicationController>().ResumeTelemetry();
                }
            }
            catch (USBDeviceNotFoundException)
            {
                // USB removal is caught before the general handler, so the user sees a
                // hardware-removal notice instead of the generic exception dialog.
                var msgBox = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
                msgBox.DisplayNotice(new UserMessage("Hardware removal error", "The hardware has been removed from from the system", UserMessage.eMessageType.Error));
            }
            catch(Exception ex)
            {
                var msgBox = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>();
                string msg = "An unexpected error has occurred. That's about all I can say.";
                msgBox.DisplayException(msg, ex);
            }
        }

        #region ICommand implementation

        public override void Execute()
        {
            enumerateStuff();
        }

        public override string Text
        {
            get { return "Re-enumerate and Rebuild Tree"; }
        }

        public override Graphics.Pictures Picture
        {
            get { return Pictures.ReEnumerateTree; }
        }

        #endregion

        #region IValidatedCommand Members

        public bool IsValid
        {
           
            // The command is enabled only while the controller reports that it is fully online.
            get {return Linear.Common.ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline; }
        }

        #endregion
    }
}

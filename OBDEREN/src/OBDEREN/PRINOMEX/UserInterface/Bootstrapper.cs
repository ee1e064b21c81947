/*
 * Builds the Castle Windsor container once, then starts the application's long-running services
 * and its shell. BootstrapStructureMapConfiguration scans the assemblies that hold three marker
 * types and registers their public Commands and Docking classes, then adds the shell services.
 * StartShell calls it first, then starts the command executor and the application controller in
 * that order and adds each as a listener on the event publisher. Only then are menus set up and
 * the shell started; if the shell does not start, the executor is stopped and null is returned.
 * UserMessage is a small message record whose equality looks only at its caption and message text.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Castle.MicroKernel.Registration;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using System.Diagnostics;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using Castle.MicroKernel;
using Castle.Windsor;
using Linear.Common;
using UserControl = System.Windows.Forms.UserControl;
using ICommandExecutor = OBDEREN.PRINOMEX.UserInterface.Commands.ICommandExecutor;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface
{

    public interface IDummy
    {
        bool Dummy { get; }
    }

    /// <summary>
    /// The constructor ignores every argument it receives, and Dummy always throws
    /// NotSupportedException.
    /// </summary>
    public class DummyInject : IDummy
    {
        public DummyInject(
            ICommandExecutor executor,
            IContentPanel panel,
            IProjectRepository repository,
            IEventPublisher publisher,
            IHierarchyNode hierarchyNode,
            IProjectHierarchy hieararchy)
        {

        }


        public bool Dummy { get { throw new NotSupportedException(); } }
    }

    public class UserInterfaceRegistry
    {
        public const string kAppLocalTemporaryFolder = "temp";
        private static List<Type> _startables;
        /// <summary>
        /// Set once registration finishes, so later calls to BootstrapStructureMapConfiguration do
        /// not register the same classes a second time.
        /// </summary>
        private static bool _registered;

        public static void BootstrapStructureMapConfiguration()
        {
            if (!_registered)
            {
                // The container is made here, with the menu commands and dialog controls installed.
                Linear.Common.ObjectFactory.InitContainer<MenuRegistry>();
                // These types are used only to find the assemblies to scan; their own registration
                // is not done here.
                var registered = new[]
                                     {
                                         typeof(IEventPublisher),
                                         typeof(ApplicationShell),
                                         typeof(ApplicationPreferences)
                                     };

                foreach (var type in registered)
                {
                    var assembly = type.Assembly;
                    // The true argument also takes in sub-namespaces, and DefaultInterfaces
                    // registers each class under the interfaces whose names match its own, so
                    // CommandExecutor would be served as ICommandExecutor.
                    Linear.Common.ObjectFactory.Container.Register(Classes.FromAssembly(assembly).
                        InNamespace("OBDEREN.PRINOMEX.UserInterface.Commands", true).
                        If(t => t.IsPublic).
                        WithService.DefaultInterfaces());
                    Linear.Common.ObjectFactory.Container.Register(Classes.FromAssembly(assembly).
                        InNamespace("OBDEREN.PRINOMEX.UserInterface.Docking", true).
                        If(t => t.IsPublic).
                        WithService.DefaultInterfaces());
                }
                // Shell services go in after both namespace scans, once per process, because the
                // whole block is guarded by the flag.
                ShellServices.Register(Linear.Common.ObjectFactory.Container);
                _registered = true;
            }
        }

        public static ApplicationShell StartShell(Boolean guiTest, ApplicationShell shell, Boolean dongleWorking,
                                                  Boolean gotDongle)
        {
            // A shell passed in by the caller is reused; only a null shell causes a new one to be
            // built with the guiTest flag.
            ApplicationShell applicationShell = shell;

            Trace.WriteLine(String.Format("Bootstrapping StructureMap..."));
            // Must come before any GetInstance call below, since the container is built and filled
            // there.
            BootstrapStructureMapConfiguration();

            Trace.WriteLine(String.Format("StructureMap operations complete."));
            Utils.StartupLog("StructureMap operations complete.");

            if (shell == null)
            {
                applicationShell = new ApplicationShell(guiTest);
            }

            Trace.WriteLine(String.Format("Creating foundational classes."));
            Utils.StartupLog("Creating foundational classes.");

            var watcher = ObjectFactory.GetInstance<global::PRINOMEX.Engine.IConnectionWatcher>();

            // These types are added to a static list, which is rebuilt on each call so it holds
            // each service once.
            _startables.Clear();
            // The executor is added first, so it is started and made a listener before the
            // application controller is.
            _startables.Add(typeof(ICommandExecutor));

            _startables.Add(typeof(IApplicationController));

            var publisher = ObjectFactory.GetInstance<IEventPublisher>();

            foreach (Type toStart in _startables)
            {
                // Each listed service must implement IStartable, or this cast throws
                // InvalidCastException and startup stops partway.
                var startable = (IStartable)ObjectFactory.GetInstance(toStart);
                startable.Start();
                // A service is added as a listener only after its Start call has returned.
                publisher.AddListener(startable);
            }
            
            Utils.StartupLog("CommandExecutor Started.");
            Trace.WriteLine(String.Format("CommandExecutor Started."));
            // Menus are set up after the executor is running and before the shell starts.
            MenuRegistry.Instance.Init();
            applicationShell.Start(guiTest);
            
            Trace.WriteLine(String.Format("Started"));
            
            // A shell that failed to start gives null here, so callers must check the result; the
            // executor started above is stopped first.
            if (!applicationShell.Started)
            {
                ObjectFactory.GetInstance<ICommandExecutor>().Stop();
            
                return null;
            }

            return applicationShell;

        }

        /// <summary>
        /// Runs before any static member is used, so the list exists and the flag is false on the
        /// first call.
        /// </summary>
        static UserInterfaceRegistry()
        {
            _startables = new List<Type>();
            _registered = false;
        }
    }

    /// <summary>
    /// Equality and hashing use only Caption and Message, so an error and an info message with the
    /// same text compare equal.
    /// </summary>
    public class UserMessage : IEquatable<UserMessage>
    {
        public string Caption;
        public string Message;
        /// <summary>
        /// The constructor never sets this, so it starts as false.
        /// </summary>
        public Boolean Return;
        public eMessageType MessageType;

        public UserMessage(string title, string message, eMessageType type)
        {
            Caption = title;
            Message = message;
            MessageType = type;
        }

        public bool Equals(UserMessage userMessage)
        {
            if (userMessage == null)
            {
                return false;
            }
            // The two-argument Equals here is the static object.Equals, so two null captions count
            // as equal and a single null does not.
            return Equals(Caption, userMessage.Caption)
                   && Equals(Message,userMessage.Message);
        }

        public override bool Equals(object obj)
        {
            // UserMessage has no == operator, so this is a reference check that returns true at
            // once for the same instance.
            if (this == obj)
            {
                return true;
            }
            return Equals(obj as UserMessage);
        }

        public override int GetHashCode()
        {
            // This mixes the same two fields Equals compares, which keeps equal messages at equal
            // hash codes; with a null Message the result is just the caption's hash. The sum wraps
            // on overflow in the default unchecked context.
            return (Caption != null ? Caption.GetHashCode() : 0) + 29 * (Message != null ? Message.GetHashCode() : 0);
        }

        public static UserMessage CreateError(string title,string message)
        {
            return new UserMessage(title,message,eMessageType.Error);
        }

        public static UserMessage CreateInfo(string title, string message)
        {
            return new UserMessage(title, message,eMessageType.Info);
        }

        public static UserMessage CreateSuccessNotice(string title, string message)
        {
            return new UserMessage(title, message, eMessageType.Success);
        }

        public static UserMessage CreateWarning(string title, string message)
        {
            return new UserMessage(title, message, eMessageType.Warning);
        }
        
        #region Nested type: eMessageType

        public enum eMessageType
        {
            Info,
            Warning,
            Success,
            Error,
            /// <summary>
            /// No factory method below creates a Critical message; it must be built with the
            /// constructor.
            /// </summary>
            Critical
        }

        #endregion
    }
}

using Castle.MicroKernel.Registration;
using Castle.Windsor;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Suites;
using OBDEREN.PRINOMEX.Workspace;
using PRINOMEX.Engine;
using PRINOMEX.PropertyStuff;
using IEventPublisher = OBDEREN.PRINOMEX.Engine.IEventPublisher;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// The program's services outside the command namespaces, each one instance for the whole run, as the
    /// classes reach them through ObjectFactory. The shell answers with the main window of the moment.
    /// A service already in the container is left as it is.
    /// </summary>
    internal static class ShellServices
    {
        internal static void Register(IWindsorContainer container)
        {
            register<IEventPublisher, ChipEventPublisher>(container);
            register<IProjectHierarchy, ProjectHierarchy>(container);
            register<IProjectConfigState, ProjectConfigState>(container);
            register<IPagePropertyRegistry, PagePropertyRegistry>(container);
            register<IPhysicalPageRegistry, PhysicalPageRegistry>(container);
            register<IProjectRepository, ProjectRepository>(container);
            register<IConnectionWatcher, ConnectionWatcher>(container);
            register<ITelemetryPlaybackController, TelemetryPlaybackController>(container);
            register<IMessageBoxCreator, MessageBoxCreator>(container);
            register<IDialogLauncher, DialogLauncher>(container);
            register<IContentPanel, ContentPanel>(container);
            register<IDevicePagePresenter, DevicePagePresenter>(container);
            register<IDeviceTelemetryPresenter, DeviceTelemetryPresenter>(container);
            register<IApplicationController, ApplicationController>(container);
            if (!container.Kernel.HasComponent(typeof(IApplicationShell)))
            {
                container.Register(Component.For<IApplicationShell>()
                    .UsingFactoryMethod(() => (IApplicationShell)ApplicationShell.Instance, managedExternally: true)
                    .LifestyleTransient());
            }
            // The file and project dialogs, a new one each time they are asked for.
            container.Register(Classes.FromAssemblyContaining<ApplicationShell>()
                .InNamespace("OBDEREN.PRINOMEX.UserInterface.Dialogs")
                .If(t => t.IsPublic && !t.IsAbstract)
                .WithService.DefaultInterfaces()
                .LifestyleTransient());
        }

        private static void register<TService, TImplementation>(IWindsorContainer container)
            where TService : class
            where TImplementation : TService
        {
            if (!container.Kernel.HasComponent(typeof(TService)))
            {
                container.Register(Component.For<TService>().ImplementedBy<TImplementation>());
            }
        }
    }
}

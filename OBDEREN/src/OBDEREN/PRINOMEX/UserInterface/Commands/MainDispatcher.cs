using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Workspace;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    /// <summary>
    /// Hands the loads on to the application controller and the project configuration.
    /// </summary>
    public class MainDispatcher : IMainDispatcher
    {
        public void LoadProjectFromFileInMainThread(string filename)
        {
            ObjectFactory.GetInstance<IApplicationController>().OpenProject(filename);
        }

        public void LoadRegistersFromProjectInMainThread(string filename)
        {
            var project = ObjectFactory.GetInstance<IProjectRepository>().LoadProject(filename);
            ObjectFactory.GetInstance<IProjectConfigState>().CopyFrom(project, false);
            ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyRegisterRefresh();
        }
    }
}

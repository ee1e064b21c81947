using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Suites;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Members the other pieces of the main window call that the first commit does not hold.
    /// </summary>
    public partial class ApplicationShell
    {
        /// <summary>
        /// The splash that Program shows while the shell starts; the Load handler hides it. A form that is
        /// never shown stands in when the shell was started without it.
        /// </summary>
        private Form _splashScreen
        {
            get { return Program.Splash ?? new Form(); }
        }

        /// <summary>
        /// The docked views the presenters show their first page in.
        /// </summary>
        public IDevicePageRegisterView DefaultDevicePageView
        {
            get { return _devicePageRegisterView; }
        }

        public IDeviceTelemetryRegisterView DefaultTelemetryRegisterView
        {
            get { return _statusPanel; }
        }

        /// <summary>
        /// The module folders in the Training folder beside the program.
        /// </summary>
        private IEnumerable<string> EnumerateInstalledTrainingModules
        {
            get
            {
                string folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Training");
                return Directory.Exists(folder) ? Directory.GetDirectories(folder) : new string[0];
            }
        }

        /// <summary>
        /// The module folders in the Training folder at the root of each ready removable drive, e.g.
        /// "E:\Training\Buck".
        /// </summary>
        private IEnumerable<string> EnumerateRemovableTrainingModules
        {
            get
            {
                var modules = new List<string>();
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (drive.DriveType != DriveType.Removable || !drive.IsReady)
                    {
                        continue;
                    }
                    string folder = Path.Combine(drive.RootDirectory.FullName, "Training");
                    if (Directory.Exists(folder))
                    {
                        modules.AddRange(Directory.GetDirectories(folder));
                    }
                }
                return modules;
            }
        }

        /// <summary>
        /// Opens a demo project, given with or without its .ltproj extension, then shows its guide page in
        /// the help browser.
        /// </summary>
        private void loadProjAndGuide(string projFile, string demoGuide)
        {
            string project = Path.HasExtension(projFile) ? projFile : projFile + ".ltproj";
            ObjectFactory.GetInstance<IApplicationController>().OpenProject(project);
            showHelpBrowser();
            _helpBrowser.NavigateToHelpFile(Path.GetFullPath(demoGuide));
        }
    }
}

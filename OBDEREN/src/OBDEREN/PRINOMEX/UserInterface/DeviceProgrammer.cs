using System.IO;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl;
using OBDEREN.PRINOMEX.Workspace;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Programs the chips on a board: a project is opened, its ICT programming image (the NVM of
    /// every chip, as the command line's -proj -p/-v makes it) is played on the first chip's bus to
    /// program and verify the chips, or to verify them only.
    /// </summary>
    public class DeviceProgrammer : Form
    {
        private readonly Label _state = new Label { AutoSize = true };

        public DeviceProgrammer()
        {
            Text = "Device Programmer";
            Width = 420;
            Height = 180;
            StartPosition = FormStartPosition.CenterParent;
            var body = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            var open = new System.Windows.Forms.Button { Text = "Open project...", AutoSize = true };
            var program = new System.Windows.Forms.Button { Text = "Program", AutoSize = true };
            var verify = new System.Windows.Forms.Button { Text = "Verify", AutoSize = true };
            var close = new System.Windows.Forms.Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };
            open.Click += delegate
            {
                if (ObjectFactory.GetInstance<IApplicationController>().UserOpenProject())
                {
                    _state.Text = "Project opened.";
                }
            };
            program.Click += delegate { run(true); };
            verify.Click += delegate { run(false); };
            body.Controls.AddRange(new Control[] { open, program, verify, close, _state });
            Controls.Add(body);
            CancelButton = close;
        }

        private void run(bool program)
        {
            IProjectHierarchy hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            string file = Path.GetTempFileName();
            ProcessingLog log = new ProcessingLog();
            try
            {
                ObjectFactory.GetInstance<IProjectRepository>().ExportProjectToICTProgrammingHexFile(
                    new global::PRINOMEX.Persistence.PersistedProject(file, hierarchy, ObjectFactory.GetInstance<IProjectConfigState>()));
                using (MemoryStream image = new MemoryStream(File.ReadAllBytes(file)))
                {
                    OemFileProcessor.RunLTICTProgrammingHexFile(new SmBusLoggerTee(hierarchy.FirstChip.Transport.SmBusTransport), image, log, program, null, false);
                }
            }
            catch (System.Exception e)
            {
                log.AppendError(e.Message);
            }
            finally
            {
                File.Delete(file);
            }
            _state.Text = log.LogStatus == Dialogs.eLogStatus.Success ? (program ? "Programmed and verified." : "Verified.") : log.LogText;
        }
    }
}

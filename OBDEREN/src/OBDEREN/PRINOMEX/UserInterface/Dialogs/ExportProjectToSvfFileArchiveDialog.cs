/*
 * Asks for a .zip path, has the IProjectExporter write the SVF archive there, and then shows a
 * success notice through the IMessageBoxCreator resolved from ObjectFactory; cancelling shows
 * nothing.
 */
using System.Windows.Forms;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ExportProjectToSvfFileArchiveDialog : IExportProjectToSvfFileArchiveDialog
    {
        public void FindProjectName(IProjectExporter exporter)
        {
            SaveFileDialog dialogBox = new SaveFileDialog();
            dialogBox.Title = "Export project programming SVF files to folder";
            dialogBox.AddExtension = true;
            dialogBox.DefaultExt = ".zip";
            dialogBox.Filter = "Zip archive|*.zip";
            DialogResult dialogboxResult = dialogBox.ShowDialog();
            if (dialogboxResult == DialogResult.OK)
            {
                exporter.ExportProjectToSvfFileArchive(dialogBox.FileName);

                // The notice is built only after ExportProjectToSvfFileArchive returns, so an
                // exception thrown by the export skips it; the path is placed on its own line
                // after the \n.
                string message = string.Format("Successfully exported project programming SVF files to folder\n{0}", dialogBox.FileName);
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateSuccessNotice("SVF Export Successful", message));
            }
        }
    }
}

/*
 * Lets the user pick a file, installs it under a fixed name and then offers to restart the
 * application. A file that already sits at that name in the executable's folder or the
 * application-data folder is accepted as it is. Otherwise an administrator gets a copy in the
 * executable's folder, and every user then gets a copy in the application-data folder. That second
 * copy decides which message is shown, and an OK from either message restarts the application and
 * aborts the parent dialog.
 */
using OBDEREN.PRINOMEX.UserInterface.Common;
using System;
using System.IO;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Utilities;
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class LicenseBrowser
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void BrowseAndRestartIfNecessary(Form parent)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            try
            {
                openFileDialog.Multiselect = false;
                openFileDialog.Title = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(583948);
                openFileDialog.Filter = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(583996);
                // Cancelling the dialog ends the method with nothing copied or shown.
                if (DialogResult.OK == openFileDialog.ShowDialog(parent))
                {
                    string text = Path.GetDirectoryName(Application.ExecutablePath);
                    bool flag = true;
                    // Compares the chosen path as an exact string with both install paths; a match
                    // skips copying and goes straight to the restart prompt.
                    if (openFileDialog.FileName != Path.Combine(text, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(584046)) && openFileDialog.FileName != Path.Combine(SpecialDirectories.OBDERENAppDataFolder, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(584046)))
                    {
                        try
                        {
                            flag = false;
                            // The copy into the executable's folder is tried only for
                            // administrators and overwrites any existing file; a failure is
                            // swallowed and leaves flag false.
                            if (Utils.UserIsAdmin)
                            {
                                File.Copy(openFileDialog.FileName, Path.Combine(text, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(584046)), true);
                                flag = true;
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                        // When that copy did not happen, text switches to the application-data
                        // folder, which is the folder named in the message if the next copy fails.
                        if (!flag)
                        {
                            text = SpecialDirectories.OBDERENAppDataFolder;
                        }
                        // flag is reset here, so the application-data copy alone chooses the
                        // message, even when the administrator copy succeeded.
                        flag = false;
                        try
                        {
                            string localPath = SpecialDirectories.OBDERENAppDataFolder;
                            File.Copy(openFileDialog.FileName, Path.Combine(localPath, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(584046)), true);
                            flag = true;
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    if (flag)
                    {
                        if (DialogResult.OK == MessageBox.Show(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(584076)))
                        {
                            AppRestarter.CloseAndRestart();
                            parent.DialogResult = DialogResult.Abort;
                            return;
                        }
                    }
                    else
                    {
                        // Shown when the application-data copy failed; text names the executable's
                        // folder if the administrator copy succeeded and the application-data
                        // folder otherwise, and OK still restarts.
                        if (DialogResult.OK == MessageBox.Show(string.Format(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(584260), text)))
                        {
                            AppRestarter.CloseAndRestart();
                            parent.DialogResult = DialogResult.Abort;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Copy failures are caught above, so only other exceptions reach this message.
                MessageBox.Show(string.Format(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(584660), ex.Message));
            }
        }
    }
}

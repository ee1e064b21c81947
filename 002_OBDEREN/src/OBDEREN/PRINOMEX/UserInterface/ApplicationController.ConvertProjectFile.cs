namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationController
    {
        /// <summary>
        /// The project file is opened in place of the current project and then written out as a
        /// text file; nothing is written when it does not open.
        /// </summary>
        private void convertProjectFileToTextFile(string projFile, string textFile)
        {
            if (OpenProjectFromFileName(projFile, false))
            {
                exportProjectToFile(textFile);
            }
        }
    }
}

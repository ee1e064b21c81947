using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Graphics
{
    /// <summary>
    /// Adds images embedded in this assembly to an image list, keeping their alpha channel.
    /// </summary>
    public static class AlphaImageList
    {
        /// <summary>
        /// resourceName is the full manifest name, e.g.
        /// "OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.Resources.img_step_current.png".
        /// </summary>
        public static void AddEmbeddedResource(string resourceName, ImageList imageList)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    throw new ArgumentException(string.Format("No embedded resource named '{0}'.", resourceName), "resourceName");
                }
                // The image is copied out of the stream, which Image.FromStream would otherwise
                // keep open for the image's lifetime.
                using (Image image = Image.FromStream(stream))
                {
                    imageList.Images.Add(new Bitmap(image));
                }
            }
        }
    }
}

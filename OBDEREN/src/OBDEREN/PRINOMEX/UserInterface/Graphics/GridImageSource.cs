/*
 * Loads PNG images embedded in the assembly for a grid, either one at a time as Image objects or
 * as a 16x16, 32-bit ImageList. Single images are read through a manifest stream resolved against
 * the namespace of this object's runtime type. The list gets fully prefixed resource names through
 * AlphaImageList. The nested Index enum names positions in that list, and CategoryImages maps a
 * few category names to an image file name.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Graphics
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    public class GridImageSource
    {
        private const string RESOURCE_PREFIX = "OBDEREN.PRINOMEX.UserInterface.Graphics.";
        private const string GLOBAL_IMAGE = "global.png";
        private const string UNDO_PAGED_IMAGE = "undo_paged.png";
        private const string UNDO_GLOBAL_IMAGE = "undo_global.png";
        private const string VOLTAGE_IMAGE = "voltage.png";
        private const string COMPLETE_IMAGE = "complete.png";
        private const string RAIL_IMAGE = "rail.png";
        private const string RAIL_SLAVES_IMAGE = "rail_slaves.png";

        public Image GetGlobalImage()
        {
            return this.getImageFromResource(GLOBAL_IMAGE);
        }

        public Image GetPicture(Pictures pictures)
        {
            return this.getImageFromResource(pictures.FileName);
        }

        public ImageList BuildImageList()
        {
            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            // Images are added in the order of the Index enum, so each Index value is the list
            // position: GLOBAL is 0 and RAIL_SLAVES is 7.
            this.mAddImage(imageList, GLOBAL_IMAGE);
            this.mAddImage(imageList, UNDO_PAGED_IMAGE);
            this.mAddImage(imageList, UNDO_GLOBAL_IMAGE);
            this.mAddImage(imageList, VOLTAGE_IMAGE);
            this.mAddImage(imageList, COMPLETE_IMAGE);
            // Added twice so that both COMPLETE (4) and ALL_COMPLETE (5) show complete.png and
            // RAIL stays at 6.
            this.mAddImage(imageList, COMPLETE_IMAGE);
            this.mAddImage(imageList, RAIL_IMAGE);
            this.mAddImage(imageList, RAIL_SLAVES_IMAGE);
            imageList.ImageSize = new Size(16, 16);
            return imageList;
        }

        private Image getImageFromResource(string fileName)
        {
            // Nothing is cached here, so each call opens a new stream and decodes a new Image.
            System.IO.Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(base.GetType(), fileName);
            return Image.FromStream(manifestResourceStream);
        }

        private void mAddImage(ImageList imageList, string resourceName)
        {
            string fullResourceName = RESOURCE_PREFIX + resourceName;
            AlphaImageList.AddEmbeddedResource(fullResourceName, imageList);
        }

        public class CategoryImages
        {
            /// <summary>
            /// Created once by the static constructor and never reassigned, so Instance always
            /// returns the same object.
            /// </summary>
            private static CategoryImages _instance;

            public static CategoryImages Instance
            {
                get
                {
                    return _instance;
                }
            }

            public string this[string categoryName]
            {
                get
                {
                    // Only these three category names map to an image; any other name yields null.
                    if ((categoryName == PmbusConstants.MFRMODEL) || (categoryName == PmbusConstants.MFRREVISION) || (categoryName == PmbusConstants.MFRLOCATION))
                    {
                        return VOLTAGE_IMAGE;
                    }
                    return null;
                }
            }

            static CategoryImages()
            {
                _instance = new CategoryImages();
            }
        }

        public enum Index
        {
            GLOBAL,
            UNDO_PAGED,
            UNDO_GLOBAL,
            VOLTAGE,
            COMPLETE,
            ALL_COMPLETE,
            RAIL,
            RAIL_SLAVES
        }
    }
}

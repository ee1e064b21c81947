/*
 * Supplies status and result icons from PNG resources embedded in the assembly, either singly or
 * gathered into a 24x16, 32-bit ImageList keyed by PmbusConstants names. Every getter goes through
 * getImageFromResource, which reads a manifest stream relative to this instance's runtime type
 * namespace. It caches the decoded Image per file name for the life of the instance.
 * GetStatusImage maps each eTreeStatus value to one file, and BuildImageList calls the getters
 * once per key, so the list and later getter calls share the cached images. A static constructor
 * fills the file names that are not written inline.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Graphics
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    public class ImageSource
    {
        private const string IMAGE_EXTENSION = ".png";
        /// <summary>
        /// Set only in the static constructor and public so other code can refer to the same
        /// resource files.
        /// </summary>
        public static readonly string NODE_LOOKING;
        public static readonly string NODE_NOT_FOUND;
        public static readonly string NODE_ONLINE_STATUS_UNKOWN;
        /// <summary>
        /// Built from a PmbusConstants name plus ".png", so changing that constant changes which
        /// resource file is looked up.
        /// </summary>
        private static readonly string NODE_ONLINE_STATUS_WARN_OUTPUT_OFF;
        private static readonly string NODE_ONLINE_STATUS_WARN_OUTPUT_ON;
        /// <summary>
        /// Keyed by resource file name; entries are never removed, so each file is decoded at most
        /// once per ImageSource.
        /// </summary>
        private Dictionary<string, Image> _cachedImages = new Dictionary<string, Image>();

        public Image GetSuccessfulImage()
        {
            string fileName = @"Picture.237_Check-circle.1008.png";
            return this.getImageFromResource(fileName);
        }

        public Image GetPicture(Pictures pictures)
        {
            return this.getImageFromResource(pictures.FileName);
        }

        public Image GetFailedImage()
        {
            return this.getImageFromResource(@"Picture.238_Delete.1008.png");
        }

        public Image GetIgnoredImage()
        {
            return this.getImageFromResource(@"Picture.014_Edit.1008.png");
        }

        public Image GetGrayImage()
        {
            return this.getImageFromResource(@"Picture.013_Dark.relationship.1008.png");
        }

        public Image GetThreeImage()
        {
            return this.getImageFromResource(@"Picture.013_-green.1008.png");
        }

        public Image GetLostImage()
        {
            return this.getImageFromResource(@"Picture.013_-red.1008.png");
        }

        /// <summary>
        /// Offline uses the same file as GetGrayImage, so both return the same cached Image object.
        /// </summary>
        public Image GetStatusImage(eTreeStatus status)
        {
            switch (status)
            {
                case eTreeStatus.Offline:
                    return this.getImageFromResource(@"Picture.013_Dark.relationship.1008.png");

                case eTreeStatus.Looking:
                    return this.getImageFromResource(NODE_LOOKING);

                case eTreeStatus.NotFound:
                    return this.getImageFromResource(NODE_NOT_FOUND);

                case eTreeStatus.Online_StatusUnknown:
                    return this.getImageFromResource(NODE_ONLINE_STATUS_UNKOWN);

                case eTreeStatus.Online_StatusBad_OutputOff:
                    return this.getImageFromResource(@"Picture.13_green_red.1008.png");

                case eTreeStatus.Online_StatusBad_OutputOn:
                    return this.getImageFromResource(@"Picture.13_green_red_check.1008.png");

                case eTreeStatus.Online_StatusGood_OutputOff:
                    return this.getImageFromResource(@"Picture.13_green_dark_key.1008.png");

                case eTreeStatus.Online_StatusGood_OutputOn:
                    return this.getImageFromResource(@"Picture.13_green_dark_green_focus.1008.png");

                case eTreeStatus.Online_StatusWarn_OutputOff:
                    return this.getImageFromResource(NODE_ONLINE_STATUS_WARN_OUTPUT_OFF);

                case eTreeStatus.Online_StatusWarn_OutputOn:
                    return this.getImageFromResource(NODE_ONLINE_STATUS_WARN_OUTPUT_ON);
            }
            // Reached only for a value outside the ten declared members, such as a cast integer
            // like (eTreeStatus)10.
            throw new NotImplementedException();
        }

        public ImageList BuildImageList()
        {
            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            // Callers find entries by these PmbusConstants keys; the two WARN entries use the same
            // constants their file names are built from.
            imageList.Images.Add(PmbusConstants.SUCCESS, this.GetSuccessfulImage());
            imageList.Images.Add(PmbusConstants.FAILURE, this.GetFailedImage());
            imageList.Images.Add(PmbusConstants.IGNORED, this.GetIgnoredImage());
            imageList.Images.Add(PmbusConstants.GRAY, this.GetGrayImage());
            imageList.Images.Add(PmbusConstants.THREE, this.GetThreeImage());
            imageList.Images.Add(PmbusConstants.LOST, this.GetLostImage());
            imageList.Images.Add(PmbusConstants.NODE_OFFLINE, this.GetStatusImage(eTreeStatus.Offline));
            imageList.Images.Add(PmbusConstants.NODE_LOOKING, this.GetStatusImage(eTreeStatus.Looking));
            imageList.Images.Add(PmbusConstants.NODE_NOT_FOUND, this.GetStatusImage(eTreeStatus.NotFound));
            imageList.Images.Add(PmbusConstants.NODE_ONLINE_STATUS_UNKOWN, this.GetStatusImage(eTreeStatus.Online_StatusUnknown));
            imageList.Images.Add(PmbusConstants.NODE_ONLINE_STATUS_BAD_OUTPUT_OFF, this.GetStatusImage(eTreeStatus.Online_StatusBad_OutputOff));
            imageList.Images.Add(PmbusConstants.NODE_ONLINE_STATUS_BAD_OUTPUT_ON, this.GetStatusImage(eTreeStatus.Online_StatusBad_OutputOn));
            imageList.Images.Add(PmbusConstants.NODE_ONLINE_STATUS_GOOD_OUTPUT_OFF, this.GetStatusImage(eTreeStatus.Online_StatusGood_OutputOff));
            imageList.Images.Add(PmbusConstants.NODE_ONLINE_STATUS_GOOD_OUTPUT_ON, this.GetStatusImage(eTreeStatus.Online_StatusGood_OutputOn));
            imageList.Images.Add(PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_OFF, this.GetStatusImage(eTreeStatus.Online_StatusWarn_OutputOff));
            imageList.Images.Add(PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_ON, this.GetStatusImage(eTreeStatus.Online_StatusWarn_OutputOn));
            // Width 24 by height 16 (0x10).
            imageList.ImageSize = new Size(24, 0x10);
            return imageList;
        }

        /// <summary>
        /// Repeated calls with the same name return the same Image instance, so callers share it
        /// rather than getting separate copies.
        /// </summary>
        private Image getImageFromResource(string fileName)
        {
            if (!this._cachedImages.ContainsKey(fileName))
            {
                System.IO.Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(base.GetType(), fileName);
                // Add runs only after FromStream succeeds, so a resource that fails to load leaves
                // no cache entry and is retried on the next call.
                this._cachedImages.Add(fileName, Image.FromStream(manifestResourceStream));
            }
            return this._cachedImages[fileName];
        }

        static ImageSource()
        {
            // The first three names are fixed resource names; the two WARN names are composed so
            // they follow PmbusConstants.
            NODE_LOOKING = @"Picture.013_dot.yellow.png";
            NODE_NOT_FOUND = @"Picture.013_dot.red.png";
            NODE_ONLINE_STATUS_UNKOWN = @"Picture.013_dot.2.png";
            NODE_ONLINE_STATUS_WARN_OUTPUT_OFF = PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_OFF + IMAGE_EXTENSION;
            NODE_ONLINE_STATUS_WARN_OUTPUT_ON = PmbusConstants.NODE_ONLINE_STATUS_WARN_OUTPUT_ON + IMAGE_EXTENSION;
        }

        /// <summary>
        /// GetStatusImage and BuildImageList match members by name, not by numeric value, so
        /// reordering them does not change which image a status gets.
        /// </summary>
        public enum eTreeStatus
        {
            Offline,
            Looking,
            NotFound,
            Online_StatusUnknown,
            Online_StatusGood_OutputOn,
            Online_StatusGood_OutputOff,
            Online_StatusBad_OutputOn,
            Online_StatusBad_OutputOff,
            Online_StatusWarn_OutputOn,
            Online_StatusWarn_OutputOff
        }
    }
}

using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Finds the index of a ResourceImageEnum image in an image list whose keys are the enum
    /// names; -1 (no image) when the list holds no such image.
    /// </summary>
    public class ResourceImageList
    {
        private readonly ImageList _images;

        public ResourceImageList(ImageList images)
        {
            _images = images;
        }

        public int GetImageIndex(ResourceImageEnum image)
        {
            return _images.Images.IndexOfKey(image.ToString());
        }
    }
}

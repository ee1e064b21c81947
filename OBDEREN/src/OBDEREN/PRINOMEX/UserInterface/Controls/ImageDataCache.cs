/*
 * Keeps one ImageData per name in a static dictionary shared by every instance, so
 * GetCachedImageData returns the first object stored under a name and ignores later ones.
 */
using System.Collections.Generic;
using Prodige.Drawing.Styles;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class ImageDataCache
	{
		private static ImageDataCache _instance = new ImageDataCache();
		private static Dictionary<string, ImageData> _cache = new Dictionary<string, ImageData>();

		public static ImageDataCache Instance { get { return _instance; } }

		public ImageData GetCachedImageData(ImageData data)
		{
			if (!_cache.ContainsKey(data.Name))
				_cache.Add(data.Name, data);
			return _cache[data.Name];
		}

		public ImageDataCache()
		{
		}
	}
}

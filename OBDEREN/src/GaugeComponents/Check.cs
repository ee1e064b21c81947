using System;

namespace GaugeComponents
{
	/// <summary>
	/// Argument guards for the gauge components.
	/// </summary>
	internal static class Check
	{
		/// <summary>
		/// Throws an ArgumentException for <paramref name="paramName"/> with
		/// <paramref name="message"/> when <paramref name="condition"/> is false.
		/// </summary>
		public static void Argument(bool condition, string paramName, string message)
		{
			if (!condition)
			{
				throw new ArgumentException(message, paramName);
			}
		}
	}
}

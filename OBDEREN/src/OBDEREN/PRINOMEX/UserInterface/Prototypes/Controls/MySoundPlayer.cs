/*
 * Plays embedded sound resources through one cached SoundPlayer, building a new one only when
 * another resource path is requested, and does nothing while the sound-effects preference is off.
 */
using System.Media;
using System.IO;
using System.Reflection;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls {

	public class MySoundPlayer {
		System.Diagnostics.Stopwatch _sw;
		SoundPlayer simpleSound;
		string _filename;
		string _resourceName;
		Stream _resourceStream;
		Stream _s;

		public MySoundPlayer() {
		}

		public void PlayFromResource(string resourcePath) {

			if (AppPreferences.Instance.UseSoundEffects == false)
				return;

			// The same path reuses the current player; a new path disposes the old player before
			// loading from the assembly defining ApplicationShell.
			if (_resourceName != resourcePath) {
				if (simpleSound != null) {
					simpleSound.Dispose();
				}
				var a = Assembly.GetAssembly(typeof(ApplicationShell));
				_resourceStream = a.GetManifestResourceStream(resourcePath);
				_resourceName = resourcePath;
				simpleSound = new System.Media.SoundPlayer(_resourceStream);
			}
			Play();
		}

		public void Play() {
			// The stopwatch starts on the first call and restarts once more than 10000 ms have
			// elapsed.
			if (_sw == null || _sw.ElapsedMilliseconds > 10000) {
				_sw = new System.Diagnostics.Stopwatch();
				_sw.Reset();
				_sw.Start();
			}
			// Throws if no resource has been loaded yet through PlayFromResource.
			simpleSound.Play();
		}

		public void Play(string soundFile) {
		}
	}
}

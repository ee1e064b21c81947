/*
 * Keeps a testbench's DAC values and moves them to and from XML with XmlSerializer. Loading
 * deserializes into a temporary instance and then copies its array into this one under locks. A
 * missing or unreadable file therefore ends in default settings rather than an exception. Saving
 * first makes sure the directory and file exist, then writes this object. GetXmlString renders the
 * same XML in memory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;

namespace PRINOMEX.PropertyStuff
{
    public class TestbenchSettings
    {
        /// <summary>
        /// Locker exposes this object as read-only, so XmlSerializer leaves it out of the XML.
        /// </summary>
        private object _lock;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TestbenchSettings()
        {
            _lock = new object();
        }

        /// <summary>
        /// Serialized as a DacValues element holding one DacValue element per entry. The getter and
        /// setter pass the same array reference in and out.
        /// </summary>
        [XmlArray("DacValues")]
        [XmlArrayItem("DacValue")]
        public double[] DacValues
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _dacValues; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _dacValues = value; }
        }

        #region XML Array Strongly-Typed Accessors

        private double[] _dacValues;
        #endregion

        public object Locker
        {
            get { return _lock; }
        }

        /// <summary>
        /// Copy over the list to the preferences
        /// </summary>
        /// <remarks>Thread Safe</remarks>
        /// <param name="prefs"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyFrom(TestbenchSettings prefs)
        {
            // The source's lock is taken before this instance's, so the array is read and stored
            // while both objects are held.
            lock (prefs.Locker)
            {
                lock (Locker)
                {
                    // Only the reference is copied. Afterwards both instances share one array, and
                    // a change to an element through either one is seen by both.
                    _dacValues = prefs._dacValues;
                }
            }
        }

        /// <summary>
        /// Default all settings in this file
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DefaultAll()
        {
            // Default Constructor.
            CopyFrom(new TestbenchSettings());
        }

        /// <summary>
        /// Loads the preferences from a file.
        /// </summary>
        /// <param name="filename">Filename to load preferences from</param>
        /// <remarks>Thread Safe</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFromFile(string filename)
        {
            // This lock is held across the whole load, so CopyFrom below re-enters it on the same
            // thread, which Monitor allows.
            lock (_lock)
            {
                // Starts from a fresh instance. If the file is missing or fails to parse, CopyFrom
                // still runs and resets DacValues to null.
                var prefs = new TestbenchSettings();
                try
                {
                    if (File.Exists(filename))
                    {
                        using (TextReader reader = new StreamReader(filename))
                        {
                            var serializer = new XmlSerializer(typeof(TestbenchSettings));
                            prefs = (TestbenchSettings)serializer.Deserialize(reader);
                        }

                        using (var writer = new StringWriter())
                        {
                            var serializer = new XmlSerializer(typeof(TestbenchSettings));
                            serializer.Serialize(writer, prefs);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure, in reading or parsing, is only traced. The method then goes on
                    // with whatever prefs holds at that point.
                    Trace.WriteLine(string.Format(@"Exception loading preferences: {0}", e.Message));
                }

                CopyFrom(prefs);
            }
        }

        /// <summary>
        /// Saves preferences to a file.
        /// </summary>
        /// <param name="filename">Filename of file to save</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToPersistence(string filename)
        {
            // Makes sure the target directory exists first, because StreamWriter throws
            // DirectoryNotFoundException when the folder is absent.
            createPrefsFile(filename);

            // StreamWriter replaces any existing contents of the file.
            using (TextWriter writer = new StreamWriter(filename))
            {
                var serializer = new XmlSerializer(typeof(TestbenchSettings));
                serializer.Serialize(writer, this);
            }
        }

        /// <summary>
        /// Return this settings objects xml data as a string.
        /// </summary>
        /// <returns>Xml data as a string.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetXmlString()
        {
            var sb = new StringBuilder();

            // StringWriter reports UTF-16, so the XML declaration in the returned string names
            // utf-16.
            using (var writer = new StringWriter(sb))
            {
                var serializer = new XmlSerializer(typeof(TestbenchSettings));
                serializer.Serialize(writer, this);
            }

            return sb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] GetDacValues()
        {
            return DacValues;
        }

        /// <summary>
        /// Creates the Testbench Preferences file for you if it doesnt exist
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createPrefsFile(string filename)
        {
            // Acts only when the file is absent, the path has a directory part, and that directory
            // does not yet exist. A bare file name or an existing folder skips creation entirely.
            if (!File.Exists(filename) && !string.IsNullOrEmpty(Path.GetDirectoryName(filename)) && !Directory.Exists(Path.GetDirectoryName(filename)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filename));

                // File.Create returns an open stream. Disposing it at once leaves an empty file
                // that the caller's StreamWriter then overwrites.
                using (File.Create(filename))
                {
                }
            }
        }
    }
}

// Stand-in for the Microsoft Updater Application Block 2.0 (Microsoft.ApplicationBlocks.Updater). Checking reads
// the manifest file the caller fetched: every <manifest> element in it becomes a Manifest carrying its
// <description> text, and a file that is missing or not XML makes the check throw. There is no download or
// activation engine behind it, so Download and Activate report their failure through DownloadError and
// ActivationError, the events the caller already handles.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.ApplicationBlocks.Updater
{
    public class ApplicationUpdaterManager
    {
        private static readonly ApplicationUpdaterManager _updater = new ApplicationUpdaterManager();

        public event EventHandler<DownloadStartedEventArgs> DownloadStarted;
        public event EventHandler<DownloadProgressEventArgs> DownloadProgress;
        public event EventHandler<ManifestEventArgs> DownloadCompleted;
        public event EventHandler<ManifestErrorEventArgs> DownloadError;
        public event EventHandler<ManifestErrorEventArgs> ActivationError;
        public event EventHandler<ManifestEventArgs> ActivationInitializationAborted;

        private ApplicationUpdaterManager()
        {
        }

        public static ApplicationUpdaterManager GetUpdater()
        {
            return _updater;
        }

        public Manifest[] CheckForUpdates(Uri manifestLocation)
        {
            XDocument document = XDocument.Load(manifestLocation.IsFile ? manifestLocation.LocalPath : manifestLocation.AbsoluteUri);
            return document.Descendants().Where(e => e.Name.LocalName == "manifest")
                .Select(e => new Manifest(ChildText(e, "description")))
                .ToArray();
        }

        /// <summary>
        /// Stops at the first manifest, whose files cannot be fetched.
        /// </summary>
        public void Download(Manifest[] manifests, TimeSpan timeout)
        {
            var handler = DownloadError;
            if (manifests != null && manifests.Length > 0 && handler != null)
                handler(this, new ManifestErrorEventArgs(manifests[0], new NotSupportedException("This updater cannot download the files of an update.")));
        }

        public void Activate(Manifest[] manifests)
        {
            var handler = ActivationError;
            if (manifests != null && manifests.Length > 0 && handler != null)
                handler(this, new ManifestErrorEventArgs(manifests[0], new NotSupportedException("This updater cannot activate an update.")));
        }

        private static string ChildText(XElement element, string name)
        {
            XElement child = element.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return child != null ? child.Value.Trim() : string.Empty;
        }
    }

    public class Manifest
    {
        internal Manifest(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }

    public class ManifestEventArgs : EventArgs
    {
        internal ManifestEventArgs(Manifest manifest)
        {
            Manifest = manifest;
        }

        public Manifest Manifest { get; private set; }
    }

    public class ManifestErrorEventArgs : ManifestEventArgs
    {
        internal ManifestErrorEventArgs(Manifest manifest, Exception exception)
            : base(manifest)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    public class DownloadStartedEventArgs : EventArgs
    {
    }

    public class DownloadProgressEventArgs : EventArgs
    {
        public long BytesTransferred { get; internal set; }

        public long BytesTotal { get; internal set; }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace OBDEREN.PRINOMEX.Mru
{
    /// <summary>
    /// The recently used files, shown as the drop-down items of one menu item and kept in the
    /// registry. Numbers given to the click handler count from 0 for the newest file.
    /// </summary>
    public class MruStripMenu
    {
        public delegate void ClickedHandler(int number, string filename);

        private readonly ToolStripMenuItem _recentFileMenuItem;
        private readonly ClickedHandler _clickedHandler;
        private readonly List<string> _files = new List<string>();
        private readonly int _maxEntries;
        private string _registryKeyName;

        public MruStripMenu(ToolStripMenuItem recentFileMenuItem, ClickedHandler clickedHandler, string registryKeyName, int maxEntries = 16)
        {
            _recentFileMenuItem = recentFileMenuItem;
            _clickedHandler = clickedHandler;
            _registryKeyName = registryKeyName;
            _maxEntries = maxEntries;
            loadFromRegistry();
            rebuildMenu();
        }

        public void AddFile(string filename)
        {
            string path = Path.GetFullPath(filename);
            int index = _files.FindIndex(f => string.Equals(f, path, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
            {
                _files.RemoveAt(index);
            }
            _files.Insert(0, path);
            if (_files.Count > _maxEntries)
            {
                _files.RemoveRange(_maxEntries, _files.Count - _maxEntries);
            }
            rebuildMenu();
        }

        public void SetFirstFile(int number)
        {
            if (number > 0 && number < _files.Count)
            {
                string file = _files[number];
                _files.RemoveAt(number);
                _files.Insert(0, file);
                rebuildMenu();
            }
        }

        public void RemoveFile(int number)
        {
            if (number >= 0 && number < _files.Count)
            {
                _files.RemoveAt(number);
                rebuildMenu();
            }
        }

        public void SaveToRegistry()
        {
            SaveToRegistry(_registryKeyName);
        }

        public void SaveToRegistry(string keyName)
        {
            _registryKeyName = keyName;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
            {
                if (key == null)
                {
                    return;
                }
                for (int i = 0; i < _maxEntries; i++)
                {
                    string name = "File" + (i + 1);
                    if (i < _files.Count)
                    {
                        key.SetValue(name, _files[i]);
                    }
                    else
                    {
                        key.DeleteValue(name, false);
                    }
                }
            }
        }

        /// <summary>
        /// Shortens a path to at most maxLength characters by replacing the middle folders with
        /// "...", keeping the root and the file name.
        /// </summary>
        public static string ShortenPathname(string pathname, int maxLength)
        {
            if (string.IsNullOrEmpty(pathname) || pathname.Length <= maxLength)
            {
                return pathname;
            }
            string root = Path.GetPathRoot(pathname) ?? string.Empty;
            string fileName = Path.GetFileName(pathname);
            string dir = Path.GetDirectoryName(pathname) ?? string.Empty;
            string middle = dir.Substring(Math.Min(root.Length, dir.Length));
            char sep = Path.DirectorySeparatorChar;
            string[] parts = middle.Split(new[] { sep, Path.AltDirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            for (int skip = 1; skip <= parts.Length; skip++)
            {
                string kept = string.Join(sep.ToString(), parts, skip, parts.Length - skip);
                string candidate = root + "..." + sep + (kept.Length > 0 ? kept + sep : string.Empty) + fileName;
                if (candidate.Length <= maxLength)
                {
                    return candidate;
                }
            }
            string shortest = root + "..." + sep + fileName;
            return shortest.Length <= maxLength ? shortest : "..." + fileName.Substring(Math.Max(0, fileName.Length - (maxLength - 3)));
        }

        private void loadFromRegistry()
        {
            if (string.IsNullOrEmpty(_registryKeyName))
            {
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(_registryKeyName))
            {
                if (key == null)
                {
                    return;
                }
                for (int i = 0; i < _maxEntries; i++)
                {
                    string file = key.GetValue("File" + (i + 1)) as string;
                    if (!string.IsNullOrEmpty(file))
                    {
                        _files.Add(file);
                    }
                }
            }
        }

        private void rebuildMenu()
        {
            if (_recentFileMenuItem == null)
            {
                return;
            }
            _recentFileMenuItem.DropDownItems.Clear();
            for (int i = 0; i < _files.Count; i++)
            {
                int number = i;
                string file = _files[i];
                ToolStripMenuItem item = new ToolStripMenuItem(string.Format("&{0} {1}", (i + 1) % 10, ShortenPathname(file, 60)));
                item.Click += delegate
                {
                    if (_clickedHandler != null)
                    {
                        _clickedHandler(number, file);
                    }
                };
                _recentFileMenuItem.DropDownItems.Add(item);
            }
            _recentFileMenuItem.Enabled = _files.Count > 0;
        }
    }
}

using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace freeSQL
{
    /// <summary>
    /// File dialogs, the registry search and the maker's web site, whose address is the WebSite
    /// setting in App.config.
    /// </summary>
    public class freelib
    {
        /// <summary>
        /// Read from FreeSQL.exe.config itself, so the setting holds wherever the program's code runs.
        /// </summary>
        private string WebSite
        {
            get { return ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location).AppSettings.Settings["WebSite"].Value; }
        }

        /// <summary>
        /// The chosen path, "" when cancelled.
        /// </summary>
        public string OpenFileDialogBox(string filter)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = filter;
            return (f.ShowDialog() == DialogResult.OK ? f.FileName : "");
        }

        public string SaveFileDialogBox(string filter, string fileName, string title)
        {
            SaveFileDialog f = new SaveFileDialog();
            f.Filter = filter;
            f.FileName = fileName;
            if (title != "")
                f.Title = title;
            return (f.ShowDialog() == DialogResult.OK ? f.FileName : "");
        }

        /// <summary>
        /// The first value of that name under root\path or, depth first, its subkeys; "" when
        /// there is none.
        /// </summary>
        public object FindRegKey(RegistryKey root, string path, string valueName)
        {
            RegistryKey k = root.OpenSubKey(path);
            if (k == null)
                return "";
            object value = k.GetValue(valueName);
            if (value != null)
                return value;
            foreach (string sub in k.GetSubKeyNames())
            {
                value = FindRegKey(k, sub, valueName);
                if (value.ToString() != "")
                    return value;
            }
            return "";
        }

        public void ShowHelpPage()
        {
            Open(WebSite + "help.html");
        }

        public void OpenWebSite()
        {
            Open(WebSite);
        }

        /// <summary>
        /// Mono on Linux no longer opens addresses through the shell, so xdg-open does there.
        /// </summary>
        private void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + target + "\"");
            else
                Process.Start(target);
        }

        /// <summary>
        /// Compares the version the web site publishes with the running one: negative when the
        /// check failed, 0 when this is the latest, positive when a newer one is published.
        /// </summary>
        public int CheckForUpdates()
        {
            try
            {
                string published = new WebClient().DownloadString(WebSite + "version.txt").Trim();
                return Math.Max(new Version(published).CompareTo(Assembly.GetExecutingAssembly().GetName().Version), 0);
            }
            catch
            {
                return -1;
            }
        }
    }
}

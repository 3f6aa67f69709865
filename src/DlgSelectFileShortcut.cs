using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ShortKeeper
{
    /// <summary>
    /// Lists the .lnk files of the user's and the common Start Menu and of the Desktop by name;
    /// OK returns the chosen one's full path.
    /// </summary>
    class DlgSelectFileShortcut : DlgSelectList
    {
        public string strAppPath { get { return strSelected; } }

        public DlgSelectFileShortcut()
            : base(Properties.Resources.strDlgSelectFileShortcut_Title, Properties.Resources.strDlgSelectFileShortcut_Help, FindFileShortcuts())
        {
        }

        static List<KeyValuePair<string, string>> FindFileShortcuts()
        {
            var Folders = new[] { Environment.SpecialFolder.StartMenu, Environment.SpecialFolder.CommonStartMenu, Environment.SpecialFolder.DesktopDirectory };
            var Options = new EnumerationOptions { RecurseSubdirectories = true };

            return Folders.Select(Folder => Environment.GetFolderPath(Folder))
                .Where(Directory.Exists)
                .SelectMany(Folder => Directory.EnumerateFiles(Folder, "*.lnk", Options))
                .Select(File => new KeyValuePair<string, string>(Path.GetFileNameWithoutExtension(File), File))
                .OrderBy(Item => Item.Key)
                .ToList();
        }
    }
}

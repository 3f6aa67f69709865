using System;
using System.IO;

namespace ShortKeeper
{
    /// <summary>
    /// Where the program keeps its files: the shortcuts and the generated script in a per-user
    /// folder, AutoHotkey.exe beside the program's own exe.
    /// </summary>
    static class FileConst
    {
        public static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ShortKeeper");
        public static readonly string ProcessorScript = Path.Combine(Folder, "ShortKeeper.ahk");
        public static readonly string ShortcutsXml = Path.Combine(Folder, "Shortcuts.xml");
        public static readonly string AhkExe = Path.Combine(AppContext.BaseDirectory, "AutoHotkey.exe");
    }
}

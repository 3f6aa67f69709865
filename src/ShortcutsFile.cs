using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ShortKeeper
{
    /// <summary>
    /// Keeps the shortcuts in the XML file FileConst.ShortcutsXml.
    /// </summary>
    static class ShortcutsFile
    {
        static XmlSerializer Serializer = new XmlSerializer(typeof(ObservableCollection<Shortcut>));

        /// <summary>
        /// A missing file gives an empty list; the display and AutoHotkey hotkeys are rebuilt, as
        /// they are not stored.
        /// </summary>
        public static ObservableCollection<Shortcut> Load()
        {
            var Shortcuts = new ObservableCollection<Shortcut>();

            if (File.Exists(FileConst.ShortcutsXml))
            {
                using (var reader = File.OpenRead(FileConst.ShortcutsXml))
                {
                    Shortcuts = (ObservableCollection<Shortcut>)Serializer.Deserialize(reader);
                }
            }

            foreach (Shortcut s in Shortcuts)
            {
                s.InitLiteral();
            }

            SortByNo(Shortcuts);
            return Shortcuts;
        }

        /// <summary>
        /// On failure TaskIO holds the error and the call returns false.
        /// </summary>
        public static bool Save(ObservableCollection<Shortcut> Shortcuts)
        {
            try
            {
                Directory.CreateDirectory(FileConst.Folder);
                using (var writer = File.Create(FileConst.ShortcutsXml))
                {
                    Serializer.Serialize(writer, Shortcuts);
                }
                return true;
            }
            catch (Exception ex)
            {
                TaskIO.Error = TaskIO.E.XmlFile;
                TaskIO.SysError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Orders the list in place, so the views bound to it keep their items.
        /// </summary>
        public static void SortByNo(ObservableCollection<Shortcut> Shortcuts)
        {
            var Ordered = Shortcuts.OrderBy(s => s.No).ToList();

            for (int i = 0; i < Ordered.Count; i++)
            {
                Shortcuts.Move(Shortcuts.IndexOf(Ordered[i]), i);
            }
        }
    }
}

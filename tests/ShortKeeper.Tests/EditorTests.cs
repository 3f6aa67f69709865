/*
 * xUnit tests of cEditor's number and hotkey checks against a stored collection, of copying a
 * stored hotkey into the editor and back, and of Shortcut.InitLiteral. A stored Hotkey is four 0/1
 * flags in the order Ctrl, Alt, Shift, Win, followed by the key: "0101F5" is Alt+Win+F5.
 */
using System.Collections.ObjectModel;
using ShortKeeper.Properties;
using Xunit;

namespace ShortKeeper.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Builds a shortcut the way ShortcutsFile.Load leaves one, with InitLiteral already
        /// applied.
        /// </summary>
        static Shortcut Saved(int No, string Hotkey)
        {
            var s = new Shortcut { No = No, Hotkey = Hotkey, Desc = "", Param = "", Options = "" };
            s.InitLiteral();
            return s;
        }

        [Fact]
        public void EditorRefusesWhatSaveMustNotStore()
        {
            var Shortcuts = new ObservableCollection<Shortcut> { Saved(1, "1000a"), Saved(2, "0100b") };
            var Editor = new cEditor(Shortcuts);
            Assert.Equal(Resources.strEditError3, Editor.NoError);

            // Loads shortcut 2 (Alt+b). Number 1 belongs to the other shortcut and gives
            // strEditError4, while 2, its own number, gives no error.
            Editor.GetHotkeysFrom(Shortcuts[1]);
            Editor.No = 1;
            Assert.Equal(Resources.strEditError4, Editor.NoError);
            Editor.No = 2;
            Assert.Equal("", Editor.NoError);

            // With no modifier, the key "k" alone is refused; an empty key is not.
            Editor.Alt = false;
            Editor.HotkeyChar = "k";
            Assert.Equal(Resources.strEditError1, Editor.HotkeyCharError);
            Editor.HotkeyChar = "";
            Assert.Equal("", Editor.HotkeyCharError);

            // Ctrl+a is already shortcut 1 ("1000a"), so the error names that number.
            Editor.Ctrl = true;
            Editor.HotkeyChar = "a";
            Assert.Equal(Resources.strEditError2 + " 1.", Editor.HotkeyCharError);
        }

        [Fact]
        public void EditorGivesTheStoredHotkeyBack()
        {
            var Shortcuts = new ObservableCollection<Shortcut> { Saved(4, "0101F5") };
            var Editor = new cEditor(Shortcuts);
            Editor.GetHotkeysFrom(Shortcuts[0]);
            Assert.True(Editor.Alt && Editor.Win && !Editor.Ctrl && !Editor.Shift);
            Assert.Equal("F5", Editor.HotkeyChar);
            Assert.Equal("", Editor.HotkeyCharError);
            Editor.No = 5;
            Editor.Alt = false;
            Editor.Alt = true;
            Assert.Equal("", Editor.HotkeyCharError);
            Editor.No = 4;

            var Copy = new Shortcut();
            // SetHotkeysOf writes the number and the flag string back in the stored format.
            Editor.SetHotkeysOf(Copy);
            Assert.Equal(4, Copy.No);
            Assert.Equal("0101F5", Copy.Hotkey);
        }

        [Fact]
        public void InitLiteralBuildsTheDisplayAndAutoHotkeyHotkeys()
        {
            var s = Saved(1, "1010k");
            Assert.Equal("Ctrl+Shift+k", s.LiteralHotkey);
            Assert.Equal("^+k:: ;Ctrl+Shift+k", s.AhkHotkey);

            // A space key is shown as Space, and Win maps to #.
            s = Saved(1, "0001 ");
            Assert.Equal("Win+Space", s.LiteralHotkey);
            Assert.Equal("#Space:: ;Win+Space", s.AhkHotkey);

            // With no modifier, neither hotkey text is built.
            s = Saved(1, "0000k");
            Assert.Equal("", s.LiteralHotkey);
            Assert.Equal("", s.AhkHotkey);

            // A Hotkey string too short to hold four flags and a key is replaced by "0000 ", which
            // has no modifier and so no AutoHotkey hotkey.
            s = Saved(1, "10");
            Assert.Equal("0000 ", s.Hotkey);
            Assert.Equal("", s.AhkHotkey);
        }
    }
}

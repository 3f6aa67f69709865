/*
 * Integration tests that write into the real per-user folder from FileConst and run AutoHotkey.exe
 * from the test's base directory. They check the XML round trip and its sorting by number, the
 * layout and encoding of the generated script, how engine errors are mapped back to a shortcut and
 * line, starting and stopping the engine, and the TaskIO errors when a file cannot be written.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The tests share the per-user folder, the engine and the commands' function flags.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ShortKeeper.Tests
{
    public class ScriptEngineTests
    {
        static readonly string NL = Environment.NewLine;

        static Shortcut NewShortcut(int No, string Hotkey, int CommandNo, string Param)
        {
            var s = new Shortcut { No = No, Hotkey = Hotkey, Desc = "Shortcut " + No, CommandNo = CommandNo, Param = Param, Options = "" };
            s.InitLiteral();
            return s;
        }

        /// <summary>
        /// The shortcuts are out of number order, and shortcut 2 ("0000 ") has no modifier, so it
        /// gets no hotkey line.
        /// </summary>
        static ObservableCollection<Shortcut> Sample()
        {
            return new ObservableCollection<Shortcut>
            {
                NewShortcut(3, "1100w", 13, "4"),
                NewShortcut(1, "1000q", 13, "3"),
                NewShortcut(2, "0000 ", 11, "hi")
            };
        }

        [Fact]
        public void SavedShortcutsComeBack()
        {
            Assert.True(ShortcutsFile.Save(new ObservableCollection<Shortcut> { NewShortcut(5, "0010x", 2, "a.org"), NewShortcut(2, "1000 ", 0, "") }));

            var Loaded = ShortcutsFile.Load();
            // Saved as 5, 2 and loaded as 2, 5, because Load sorts by No; after that, Loaded[1] is
            // shortcut 5.
            Assert.Equal(new int?[] { 2, 5 }, Loaded.Select(s => s.No));
            Assert.Equal("0010x", Loaded[1].Hotkey);
            Assert.Equal("Shortcut 5", Loaded[1].Desc);
            Assert.Equal(2, Loaded[1].CommandNo);
            Assert.Equal("a.org", Loaded[1].Param);
            Assert.Equal("Shift+x", Loaded[1].LiteralHotkey);
            Assert.Equal("Ctrl+Space", Loaded[0].LiteralHotkey);
        }

        [Fact]
        public void ScriptHoldsEachShortcutAsAFunctionAndItsErrorsMapBack()
        {
            Assert.True(AhkEngine.WriteScript(Sample()));

            string Script = File.ReadAllText(FileConst.ProcessorScript);
            // The script starts with the UTF-8 byte order mark.
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, File.ReadAllBytes(FileConst.ProcessorScript).Take(3));
            // The script is ordered by number: each hotkey line calls ep_fN, where N is the
            // shortcut's number, and ep_f2 exists even though shortcut 2 has no hotkey line.
            Assert.StartsWith("#SingleInstance Force" + NL + "#Persistent" + NL + NL + "^q:: ;Ctrl+q" + NL + "ep_f1()" + NL + "return" + NL + NL
                + "ep_f1()" + NL + "{" + NL + "Global" + NL + "ep_ClipBoard3:= ep_GetFromClipboard()" + NL + "}" + NL + NL
                + "ep_f2()" + NL + "{" + NL + "Critical" + NL, Script);
            Assert.Contains(NL + "^!w:: ;Ctrl+Alt+w" + NL + "ep_f3()" + NL, Script);
            // Two shortcuts use Command_13, but the helper function is defined once.
            Assert.Single(Regex.Matches(Script, "^ep_GetFromClipboard\\(\\)$", RegexOptions.Multiline));

            // Line 2 of shortcut 2 is "SendInput {raw}".
            int Line = Array.IndexOf(File.ReadAllLines(FileConst.ProcessorScript), "SendInput {raw}") + 1;
            AhkEngine.Reset();
            // An error naming the script and a line is fed in, followed by null; ErrorConverter
            // turns the script line into the shortcut number and the line within its function.
            AhkEngine.SetError(FileConst.ProcessorScript + " (" + Line + ") : ==> This line does not contain a recognized action." + NL);
            AhkEngine.SetError(null);
            Assert.True(AhkEngine.bError);
            Assert.Equal("Error with shortcut 2, line 2." + NL + NL + "This line does not contain a recognized action." + NL, AhkEngine.ErrorConverter());

            AhkEngine.Reset();
            // An error that names no script line is returned unchanged.
            AhkEngine.SetError("Out of memory.");
            AhkEngine.SetError(null);
            Assert.Equal("Out of memory.", AhkEngine.ErrorConverter());
        }

        [Fact]
        public void EngineRunsTheScriptUntilStopped()
        {
            // Needs AutoHotkey.exe beside the test binaries, since FileConst.AhkExe is built from
            // AppContext.BaseDirectory.
            Assert.True(AhkEngine.WriteScript(Sample()));
            Assert.True(AhkEngine.Start());
            Assert.True(AhkEngine.IsRunning);

            Assert.True(AhkEngine.Stop());
            Assert.False(AhkEngine.IsRunning);
        }

        [Fact]
        public void FilesThatCannotBeWrittenAreReportedThroughTaskIO()
        {
            // A folder in the file's place makes the write fail.
            Directory.CreateDirectory(FileConst.Folder);
            foreach (string Path in new[] { FileConst.ShortcutsXml, FileConst.ProcessorScript })
            {
                // File.Delete does not throw when the file is missing, so leftovers from earlier
                // tests are removed first.
                File.Delete(Path);
                Directory.CreateDirectory(Path);
            }
            try
            {
                TaskIO.Reset();
                // Each writer reports its own error kind, and SysError holds the exception's
                // message.
                Assert.False(ShortcutsFile.Save(Sample()));
                Assert.Equal(TaskIO.E.XmlFile, TaskIO.Error);
                Assert.NotEqual("", TaskIO.SysError);

                TaskIO.Reset();
                Assert.False(AhkEngine.WriteScript(Sample()));
                Assert.Equal(TaskIO.E.AhkFile, TaskIO.Error);
                Assert.NotEqual("", TaskIO.SysError);
            }
            finally
            {
                // Removes the folders so that later tests can write the files again.
                Directory.Delete(FileConst.ShortcutsXml);
                Directory.Delete(FileConst.ProcessorScript);
            }
        }
    }
}

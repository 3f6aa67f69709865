using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace ShortKeeper.Tests
{
    public class CommandTests
    {
        static readonly string NL = Environment.NewLine;

        /// <summary>
        /// The writer is disposed before ToArray, so its buffer is flushed into the stream; the
        /// default StreamWriter writes UTF-8 without a byte order mark. Printing also clears the
        /// requests, so a second call returns "".
        /// </summary>
        static string PrintedFunctions()
        {
            var Stream = new MemoryStream();
            using (var writer = new StreamWriter(Stream))
            {
                Command.PrintFunctions(writer);
            }
            return Encoding.UTF8.GetString(Stream.ToArray());
        }

        [Fact]
        public void EachCommandTurnsItsParameterIntoCode()
        {
            Assert.Equal("", new Command_0().CreateCode("a note"));
            // The no-break space (U+00A0) becomes a plain space.
            Assert.Equal("MsgBox, a b", new Command_1().CreateCode("MsgBox, a\u00A0b"));
            Assert.Equal("run http://Example.com/a`%20b", new Command_2().CreateCode("Example.com/a%20b"));
            Assert.Equal("Run explorer \"C:\\a`,b`;c\"", new Command_3().CreateCode(@"C:\a,b;c"));

            string Notepad = new Command_4().CreateCode(@"C:\x`y.txt");
            // Inside the quoted string a backtick is doubled.
            Assert.StartsWith("FileName := \"C:\\x``y.txt\"" + NL, Notepad);
            Assert.EndsWith(NL + "Run % \"Notepad.exe \" . FileName", Notepad);

            Assert.Equal("Run notepad C:\\a.txt", new Command_5().CreateCode(@"notepad C:\a.txt"));

            string SaveToFile = new Command_6().CreateCode(@"C:\a,b.txt");
            Assert.StartsWith("SelectedText := ep_GetFromClipboard()" + NL, SaveToFile);
            Assert.Contains("  FileToSave := \"C:\\a`,b.txt\"" + NL, SaveToFile);

            // The Click line from DlgMouseCoord is wrapped so that it runs in screen coordinates,
            // and the earlier CoordMode is restored afterwards.
            Assert.Equal("CoordModeSaved := A_CoordModeMouse" + NL + "CoordMode, Mouse, Screen" + NL + "Click, 640, 480" + NL
                + "CoordMode, Mouse, %CoordModeSaved%", new Command_7().CreateCode("Click, 640, 480"));

            string Excel = new Command_8().CreateCode("Macro1");
            Assert.Contains("MacroName = Macro1" + NL + "IfWinActive, ahk_class XLMAIN" + NL, Excel);
            Assert.Contains("epExcel:= ComObjActive(\"Excel.Application\")", Excel);
            string Word = new Command_9().CreateCode("Macro2");
            Assert.Contains("MacroName = Macro2" + NL + "IfWinActive, ahk_class OpusApp" + NL, Word);
            Assert.Contains("epWord:= ComObjActive(\"Word.Application\")", Word);

            Assert.Equal("Run C:\\x`\"y`%.lnk", new Command_10().CreateCode("C:\\x\"y%.lnk"));
            // The text goes into a raw continuation section; % and ` are still escaped.
            Assert.Equal("Critical" + NL + "SendInput {raw}" + NL + "(" + NL + "50`% ``a``" + NL + ")", new Command_11().CreateCode("50% `a`"));
            Assert.Equal("Run C:\\a`;b.txt", new Command_12().CreateCode(@"C:\a;b.txt"));
            // The parameter picks the variable's number: "2" gives ep_ClipBoard2.
            Assert.Equal("Global" + NL + "ep_ClipBoard2:= ep_GetFromClipboard()", new Command_13().CreateCode("2"));
            Assert.Equal("Global" + NL + "SendInput {Raw}%ep_ClipBoard2%", new Command_14().CreateCode("2"));
            // Empties the function request left by Command_13, so the later tests start clear.
            PrintedFunctions();
        }

        [Fact]
        public void AnEmptyParameterGivesNoCode()
        {
            // No command produces code for an empty parameter, and none requests a function.
            Assert.All(Command.AllCommands, c => Assert.Equal("", c.CreateCode("")));
            Assert.Equal("", PrintedFunctions());
        }

        [Fact]
        public void WebAddressGetsHttpOnlyWhenItHasNone()
        {
            Assert.Equal("run http://X.org", new Command_2().CreateCode("http://X.org"));
            // A scheme is recognised in any letter case, and the rest of the address is kept as it
            // is.
            Assert.Equal("run HTTPS://x.org/Q?a=B", new Command_2().CreateCode("HTTPS://x.org/Q?a=B"));
            Assert.Equal("run http://x.org/?a=1`,2 `;b", new Command_2().CreateCode("x.org/?a=1,2 ;b"));
        }

        [Fact]
        public void EdgeStartsThroughItsAppsFolderEntry()
        {
            Assert.Equal(@"Run explorer.exe shell:Appsfolder\Microsoft.MicrosoftEdge_8wekyb3d8bbwe!MicrosoftEdge", new Command_5().CreateCode("edge"));
        }

        [Fact]
        public void StoreNumberMustBeWholeAndItsFunctionIsPrintedOnce()
        {
            // Clears any request left by an earlier test.
            PrintedFunctions();
            // A number that is not a whole number gives no code and requests no function.
            Assert.Equal("", new Command_13().CreateCode("x"));
            Assert.Equal("", new Command_14().CreateCode("1.5"));
            Assert.Equal("", PrintedFunctions());

            new Command_13().CreateCode("1");
            new Command_13().CreateCode("2");
            string Printed = PrintedFunctions();
            Assert.StartsWith("ep_GetFromClipboard()" + NL + "{" + NL, Printed);
            Assert.Contains("  {" + NL + "      Clipboard := ClipSaved" + NL, Printed);
            // Two uses request the function, but it is printed once.
            Assert.Single(Regex.Matches(Printed, @"ep_GetFromClipboard\(\)"));
            Assert.Equal("", PrintedFunctions());
        }
    }
}

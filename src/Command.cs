namespace ShortKeeper
{
    using System.Windows;
    using System.Windows.Controls;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Dummy Basisklasse für einen Makrobefehl
    /// </summary>
    class Command
    {
        /// <summary>
        /// Size of NeededFunction and the number of GlobalFunction entries PrintFunctions walks;
        /// raising it needs a matching new GlobalFunction string, or PrintFunctions reads past the
        /// array.
        /// </summary>
        private const int FunctCount = 1;

        // public and virtual properties
        public virtual string Title { get { return Properties.Resources.strCommand_B_Title; } }
        /// <summary>
        /// Overrides return their own fixed number; -1 is what this base class reports.
        /// </summary>
        public virtual int PermaID { get { return -1; } }
        public virtual int ListNo { get; set; }
        public virtual string LabelParam { get { return Properties.Resources.strCommand_B_LabelParam; } }
        public virtual Visibility ShowParam { get { return Visibility.Visible; } }
        public virtual string LabelOptions { get { return Properties.Resources.strCommand_B_LabelOption; } }
        public virtual Visibility ShowOptions { get { return Visibility.Collapsed; } }
        public virtual string HelpText { get { return Properties.Resources.strCommand_B_HelpText; } }


        /// <summary>
        /// Bool to decide if Helper button should be shown
        /// </summary>
        public virtual bool HelperParamEnabled { get { return false; } }

        /// <summary>
        /// Bool to decide if Helper button should be shown
        /// </summary>
        public virtual bool HelperOptionsEnabled { get { return false; } }

        /// <summary>
        /// Helper falls notwendig um Textboxen mit Werten zu füllen
        /// </summary>
        /// <returns>true wenn okay gedrückt wurde</returns>
        public virtual bool HelperParam(TextBox Param) { return false; }

        public virtual bool HelperOptions(TextBox Options) { return false; }

        /// <summary>
        /// Editor speziell für diesen Befehl eventuell anpassen
        /// </summary>
        /// <param name="mw">Main Window</param>
        public virtual void SetEditor(MainWindow mw)
        {
            InlineExpression.Set(mw.fdHelpText, HelpText);
        }

        /// <summary>
        /// Editor zurücksetzen
        /// </summary>
        /// <param name="mw">Main Window</param>
        public virtual void UnsetEditor(MainWindow mw) { } // do nothing

        /// <summary>
        /// Wichtigste virtuelle Funktion:
        /// Erzeugt aus der Eingabe den entsprechenden AutoHotKey Code
        /// </summary>
        public virtual string CreateCode(string Param) { return string.Empty; }

        /// <summary>
        /// Shared by all commands: CreateCode sets a slot to true when its generated code calls the
        /// matching global function, and PrintFunctions clears it again.
        /// </summary>
        protected static bool[] NeededFunction = new bool[FunctCount];

        /// <summary>
        /// Index 0 is ep_GetFromClipboard, flagged by Command_6 and Command_13. It saves the whole
        /// clipboard, copies the selection with Ctrl+C, waits up to 2 seconds, trims it, turns CRLF
        /// into LF, then restores the old clipboard. When nothing was copied it restores it at once.
        /// </summary>
        private static string[] GlobalFunction =
        {
            "ep_GetFromClipboard()" + System.Environment.NewLine
            + "{" + System.Environment.NewLine
            + "  ClipSaved := ClipboardAll" + System.Environment.NewLine
            + "  Clipboard =" + System.Environment.NewLine
            + "  SendInput, ^c" + System.Environment.NewLine
            + "  ClipWait, 2" + System.Environment.NewLine
            + "  if ErrorLevel" + System.Environment.NewLine
            + "  {" + System.Environment.NewLine
            + "      Clipboard := ClipSaved" + System.Environment.NewLine
            + "      MsgBox % \""
            + Properties.Resources.strCommand_Function_SetClipboard
            + "\"" + System.Environment.NewLine
            + "      return" + System.Environment.NewLine
            + "  }" + System.Environment.NewLine
            + "  NewClipboard := Trim(Clipboard)" + System.Environment.NewLine
            + "  StringReplace, NewClipboard, NewClipBoard, `r`n, `n, All" + System.Environment.NewLine
            + "  Clipboard := ClipSaved" + System.Environment.NewLine
            + "  ClipSaved =" + System.Environment.NewLine
            + "  return NewClipboard" + System.Environment.NewLine
            + "}" };

        /// <summary>
        /// Soll eine globale Funktion geprinte werden, falls sie benötigt wird
        /// </summary>
        public static void PrintFunctions(StreamWriter writer)
        {
            // Each needed function is written once per run and its flag reset, so the next script
            // only gets it if some command asks again.
            for (int i = 0; i < FunctCount; ++i)
            {
                if (NeededFunction[i])
                {
                    // Reset before writing so the flag does not carry over into later output.
                    NeededFunction[i] = false;
                    writer.WriteLine(GlobalFunction[i]);
                    writer.WriteLine();
                }
            }
        }

        /// <summary>
        /// The fifteen commands in the order the commands list shows them; ListNo is the position.
        /// </summary>
        public static readonly Command[] AllCommands =
        {
            new Command_0 { ListNo = 0 }, new Command_1 { ListNo = 1 }, new Command_2 { ListNo = 2 },
            new Command_3 { ListNo = 3 }, new Command_4 { ListNo = 4 }, new Command_5 { ListNo = 5 },
            new Command_6 { ListNo = 6 }, new Command_7 { ListNo = 7 }, new Command_8 { ListNo = 8 },
            new Command_9 { ListNo = 9 }, new Command_10 { ListNo = 10 }, new Command_11 { ListNo = 11 },
            new Command_12 { ListNo = 12 }, new Command_13 { ListNo = 13 }, new Command_14 { ListNo = 14 }
        };

        /// <summary>
        /// The command a shortcut names by its CommandNo.
        /// </summary>
        public static Command ByPermaID(int PermaID)
        {
            return AllCommands.First(c => c.PermaID == PermaID);
        }

        /// <summary>
        /// Paragraphenumrandung
        /// </summary>
        public static string NewParagraph()
        {
            // Two newlines, i.e. one blank line between blocks.
            return (System.Environment.NewLine + System.Environment.NewLine);
        }

    }

}

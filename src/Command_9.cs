/*
 * Generates a script that runs a named macro through an application's active COM object when that
 * application's window, matched by class, is active. Otherwise it shows a message.
 */
namespace ShortKeeper
{
    using System.Windows.Controls;

    // ==================================================================
    /// <summary>
    /// Word-Makro aufrufen.
    /// </summary>
    class Command_9 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_9_Title; } }
        public override int PermaID { get { return 9; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_9_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_9_HelpText; } }

        public override string CreateCode(string Param)
        {
            if (Param == string.Empty)
            { return string.Empty; }

            // The layout matches Command_8's, with a different window class, COM object and
            // resource text. The parameter lands unquoted after MacroName =; a successful Run
            // returns, while a failed one or an inactive window reaches the message box.
            return ("Critical" + System.Environment.NewLine +
                    "MacroName = " + Param + System.Environment.NewLine +
                    "IfWinActive, ahk_class OpusApp" + System.Environment.NewLine +
                    "{" + System.Environment.NewLine +
                    "  try" + System.Environment.NewLine +
                    "  {" + System.Environment.NewLine +
                    "    epWord:= ComObjActive(\"Word.Application\")" + System.Environment.NewLine +
                    "    epWord.Run(MacroName)" + System.Environment.NewLine +
                    "    return" + System.Environment.NewLine +
                    "  }" + System.Environment.NewLine +
                    "}" + System.Environment.NewLine +
                    "MsgBox 0x40040, ShortKeeper, " + Properties.Resources.strCommand_9_Ahk1
                    );
        }
    }

}

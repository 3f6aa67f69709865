/*
 * Generates a script that runs a named macro through an application's active COM object when that
 * application's window, matched by class, is active. Otherwise it shows a message.
 */
namespace ShortKeeper
{
    using System.Windows.Controls;

    // ==================================================================
    /// <summary>
    /// Excel-Makro aufrufen.
    /// </summary>
    class Command_8 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_8_Title; } }
        public override int PermaID { get { return 8; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_8_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_8_HelpText; } }

        public override string CreateCode(string Param)
        {
            if (Param == string.Empty)
            { return string.Empty; }

            // MacroName = is a legacy assignment, so the parameter is taken as literal text
            // without quotes. After Critical, the try returns once Run succeeds; an inactive
            // window or a COM error falls through to the message box, whose text comes from
            // resources.
            return ("Critical" + System.Environment.NewLine +
                    "MacroName = " + Param + System.Environment.NewLine +
                    "IfWinActive, ahk_class XLMAIN" + System.Environment.NewLine +
                    "{" + System.Environment.NewLine +
                    "  try" + System.Environment.NewLine +
                    "  {" + System.Environment.NewLine +
                    "    epExcel:= ComObjActive(\"Excel.Application\")" + System.Environment.NewLine +
                    "    epExcel.Run(MacroName)" + System.Environment.NewLine +
                    "    return" + System.Environment.NewLine +
                    "  }" + System.Environment.NewLine +
                    "}" + System.Environment.NewLine +
                    "MsgBox 0x40040, ShortKeeper, " + Properties.Resources.strCommand_8_Ahk1
                    );
        }

    }

}

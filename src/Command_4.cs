/*
 * Generates a script that brings an open notepad window for a given text file to the front, or
 * starts notepad on that file when none is found. An open-file dialog filtered to .txt files can
 * fill in the path.
 */
namespace ShortKeeper
{
    using System.Windows.Controls;
    using Microsoft.Win32;
    using System.Text.RegularExpressions;
    using System;

    // ==================================================================
    /// <summary>
    /// Datei mit Notepad editieren.
    /// </summary>
    class Command_4 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_4_Title; } }
        public override int PermaID { get { return 4; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_4_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_4_HelpText; } }

        public override bool HelperParamEnabled
        {
            get
            {
                return true;
            }
        }

        public override bool HelperParam(TextBox Param)
        {
            var dlg = new OpenFileDialog();
            dlg.Title = Properties.Resources.strCommand_4_DialogCodeDesc;
            dlg.Filter = "Text files (*.txt)|*.txt";
            if (dlg.ShowDialog() == true)
            {
                // Only a confirmed dialog writes to the box; the value is InitialDirectory
                // followed by FileName.
                Param.Text = dlg.InitialDirectory + dlg.FileName;
                return true;
            }
            return false;
        }

        public override string CreateCode(string Param)
        {
          if (Param == string.Empty)
          { return string.Empty; }

          // Wir brauchen : preceded escape symbols.
          var rex = new Regex("([`])");
          // Only backticks are doubled; percent signs, commas and semicolons pass into the quoted
          // FileName string unchanged.
          string tmp = rex.Replace(Param, "`$1");

          // Läuft bereits ein Notepad mit diesem Dateipfad in der Kommandozeile, wird es aktiviert,
          // sonst wird die Datei in einem neuen Notepad geöffnet.
          string strMethod = "FileName := \"" + tmp + "\"" + Environment.NewLine
              + "wmi := ComObjGet(\"winmgmts:\")" + Environment.NewLine
              + "queryEnum := wmi.ExecQuery(\"Select * from Win32_Process where Name = 'notepad.exe'\") ._NewEnum()" + Environment.NewLine
              + "while queryEnum[process]" + Environment.NewLine
              + "{" + Environment.NewLine
              + "  LenCL := StrLen(process.CommandLine)" + Environment.NewLine
              + "  LenFL := StrLen(FileName)" + Environment.NewLine
              + "  if (LenCL >= LenFL)" + Environment.NewLine
              + "    if (FileName = SubStr(process.CommandLine, -(LenFL-1)))" + Environment.NewLine
              + "    {" + Environment.NewLine
              + "      WinActivate % \"ahk_pid\" . process.ProcessId" + Environment.NewLine
              + "      return" + Environment.NewLine
              + "    }" + Environment.NewLine
              + "}" + Environment.NewLine
              + "Run % \"Notepad.exe \" . FileName";

          // In the generated loop, a process matches when its command line ends with FileName,
          // compared case-insensitively with =. SubStr with start -(LenFL-1) takes the last LenFL
          // characters, so a 10-character path uses start -9. The LenCL >= LenFL test skips
          // shorter command lines, and return leaves before the Run line once a window has been
          // activated.
          return strMethod;
        }
    }

}

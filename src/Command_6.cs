/*
 * Generates a script that puts the current selection, with a timestamp, at the top of a chosen
 * text file. The generated code calls ep_GetFromClipboard, so CreateCode flags that helper for
 * PrintFunctions. An open-file dialog limited to .txt files can supply the path.
 */
namespace ShortKeeper
{
    using System.Windows.Controls;
    using Microsoft.Win32;
    using System.Text.RegularExpressions;

    // ==================================================================
    /// <summary>
    /// In Datei speichern.
    /// </summary>
    class Command_6 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_6_Title; } }
        public override int PermaID { get { return 6; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_6_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_6_HelpText; } }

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
            // This dialog reuses Command_4's title resource; only a confirmed selection fills the
            // box.
            dlg.Title = Properties.Resources.strCommand_4_DialogCodeDesc;
            dlg.Filter = "Text files (*.txt)|*.txt";
            if (dlg.ShowDialog() == true)
            {
                Param.Text = dlg.InitialDirectory + dlg.FileName;
                return true;
            }
            return false;
        }

        public override string CreateCode(string Param)
        {
            if (Param == string.Empty) return string.Empty;

            // Flagged after the empty check, so an empty parameter neither produces code nor makes
            // PrintFunctions write the helper.
            NeededFunction[0] = true;

            // Wir brauchen : preceded escape symbols.
            var rex = new Regex("([`%,;])");
            // Backtick, percent sign, comma and semicolon get a backtick before the path goes into
            // the FileToSave string, so D:\log,1.txt becomes D:\log`,1.txt.
            string tmp = rex.Replace(Param, "`$1");

            // The block is skipped when the helper returns an empty selection. Otherwise the old
            // content is read whole and written back after the timestamp, the selection and a
            // dashed line, so the newest entry comes first; a message then shows the saved text
            // for two seconds.
            return ("SelectedText := ep_GetFromClipboard()" + System.Environment.NewLine
                + "if SelectedText" + System.Environment.NewLine
                + "{" + System.Environment.NewLine
                + "  FileToSave := \"" + tmp + "\"" + System.Environment.NewLine
                + "  input := FileOpen(FileToSave, 0)" + System.Environment.NewLine
                + "  OldContent := input.Read()" + System.Environment.NewLine
                + "  input.Close()" + System.Environment.NewLine
                + "  output := FileOpen(FileToSave, 5, \"UTF-8\")" + System.Environment.NewLine
                + "  FormatTime DateTime" + System.Environment.NewLine
                + "  output.WriteLine(DateTime \"`n\")" + System.Environment.NewLine
                + "  output.WriteLine(SelectedText)" + System.Environment.NewLine
                + "  output.WriteLine(\"-----------------------------------------\")" + System.Environment.NewLine
                + "  output.Write(OldContent)" + System.Environment.NewLine
                + "  output.Close()" + System.Environment.NewLine
                + "  MsgBox,,,SAVED:`n%SelectedText%,2" + System.Environment.NewLine
                + "}");
        }
    }

}

/*
 * Generates a Run line that opens a file, and lets a standard open-file dialog fill the parameter
 * box.
 */
namespace ShortKeeper
{
    using System.Windows.Controls;
    using Microsoft.Win32;
    using System.Text.RegularExpressions;

    // ==================================================================
    /// <summary>
    /// Datei öffnen.
    /// </summary>
    class Command_12 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_12_Title; } }
        public override int PermaID { get { return 12; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_12_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_12_HelpText; } }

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
            dlg.Title = Properties.Resources.strCommand_12_DialogCodeDesc;
            if (dlg.ShowDialog() == true)
            {
                // The box gets the dialog's InitialDirectory followed by its FileName; a cancelled
                // dialog returns false and changes nothing.
                Param.Text = dlg.InitialDirectory + dlg.FileName;
                return true;
            }
            return false;
        }

        public override string CreateCode(string Param)
        {
            // Empty input returns an empty string, so no Run line is written.
            if (Param == string.Empty) return string.Empty;

            // Wir brauchen : preceded escape symbols.
            var rex = new Regex("([`%,;])");
            // Backtick, percent sign, comma and semicolon are prefixed with a backtick, but double
            // quotes are left alone, unlike in Command_10. C:\a;b.txt becomes Run C:\a`;b.txt.
            string tmp = rex.Replace(Param, "`$1");

            return ("Run " + tmp);
        }
    }

}

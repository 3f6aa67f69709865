/*
 * Generates a Run line that opens a folder in explorer, with a folder-browser dialog to fill the
 * parameter box.
 */
namespace ShortKeeper
{
    using System;
    using System.Text.RegularExpressions;
    using System.Windows.Controls;
    using System.Windows.Forms;

    // ==================================================================
    /// <summary>
    /// Ordner im Explorer öffnen.
    /// </summary>
    class Command_3 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_3_Title; } }
        public override int PermaID { get { return 3; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_3_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_3_HelpText; } }

        public override bool HelperParamEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// TextBox is fully qualified because both System.Windows.Controls and
        /// System.Windows.Forms, imported above, define one.
        /// </summary>
        public override bool HelperParam(System.Windows.Controls.TextBox Param)
        {
            var dlg = new FolderBrowserDialog();
            dlg.Description = Properties.Resources.strCommand_3_DialogCodeDesc;
            // The Forms dialog reports DialogResult.OK instead of a nullable bool; only then is
            // the chosen path copied into the box.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Param.Text = dlg.SelectedPath;
                return true;
            }
            return false;
        }

        public override string CreateCode(string Param)
        {
            if (Param == string.Empty) return string.Empty;

            // Wir brauchen : preceded escape symbols.
            var rex = new Regex("([`%,;])");
            // Backtick, percent sign, comma and semicolon each get a backtick, then the path is
            // quoted, so C:\My,Dir becomes Run explorer "C:\My`,Dir".
            string tmp = rex.Replace(Param, "`$1");

            return ("Run explorer \"" + tmp + "\"");
        }
    }

}

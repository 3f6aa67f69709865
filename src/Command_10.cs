/*
 * Builds a Run line for a path or shortcut, with a dialog that can fill the parameter box from a
 * chosen shortcut's application path.
 */
namespace ShortKeeper
{
    using System.Windows.Controls;
    using System.Text.RegularExpressions;

    // ==================================================================
    /// <summary>
    /// Verknüpfung ausführen.
    /// </summary>
    class Command_10 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_10_Title; } }
        public override int PermaID { get { return 10; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_10_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_10_HelpText; } }

        public override bool HelperParamEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Writes into the text box only when the dialog returns true; a cancel leaves the box
        /// untouched and returns false.
        /// </summary>
        public override bool HelperParam(TextBox Param)
        {
            var dlg = new DlgSelectFileShortcut();
            if (dlg.ShowDialog() == true)
            {
                Param.Text = dlg.strAppPath;
                return true;
            }
            return false;
        }

        public override string CreateCode(string Param)
        {
            // Empty input produces no line at all.
            if (Param == string.Empty) return string.Empty;

            // Wir brauchen : preceded escape symbols.
            var rex = new Regex("([`%,;\"])");
            // Each backtick, percent sign, comma, semicolon and double quote gets a backtick in
            // front, so a,b"c becomes a`,b`"c.
            string tmp = rex.Replace(Param, "`$1");

            return ("Run " + tmp);
        }
    }

}

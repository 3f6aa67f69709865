/*
 * Generates a Run line for a program name, which a program-picker dialog can fill in.
 */
namespace ShortKeeper
{
    using System.Windows.Controls;

    // ==================================================================
    /// <summary>
    /// Programm ausführen.
    /// </summary>
    class Command_5 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_5_Title; } }
        public override int PermaID { get { return 5; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_5_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_5_HelpText; } }

        public override bool HelperParamEnabled
        {
            get
            {
                return true;
            }
        }

        public override bool HelperParam(TextBox Param)
        {
            var dlg = new DlgSelectAppName();
            if (dlg.ShowDialog() == true)
            {
                // The dialog's strAppName is copied only when the dialog returns true; otherwise
                // the box keeps its text.
                Param.Text = dlg.strAppName;
                return true;
            }
            return false;
        }

        public override string CreateCode(string Param)
        {
            if (Param == string.Empty)
            { return string.Empty; }

            // Only the exact lowercase input edge is swapped for a shell apps-folder launch
            // string; any other text, capitalised forms included, passes through.
            if (Param == "edge")
            { Param = @"explorer.exe shell:Appsfolder\Microsoft.MicrosoftEdge_8wekyb3d8bbwe!MicrosoftEdge"; }
            // No characters are escaped here, so calc becomes Run calc and the parameter is used
            // as written.
            return ("Run " + Param);
        }
    }

}

/*
 * Turns multi-line text into script code, unchanged except for no-break spaces. While this command
 * is selected, the shared parameter box becomes a taller, monospaced, multi-line editor.
 */
namespace ShortKeeper
{
    using System.Windows.Media;

    // ==================================================================
    /// <summary>
    /// Mehrzeilige Zeichenkette.
    /// </summary>
    class Command_1 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_1_Title; } }
        public override int PermaID { get { return 1; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_1_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_1_HelpText; } }

        /// <summary>
        /// These editor settings stay on the shared ParamText until UnsetEditor puts back height 0,
        /// the default font and single-line input.
        /// </summary>
        public override void SetEditor(MainWindow mw)
        {
            base.SetEditor(mw);
            mw.ParamText.MinHeight = 50;
            mw.ParamText.FontFamily = new FontFamily("Consolas");
            mw.ParamText.AcceptsReturn = true;
        }

        public override void UnsetEditor(MainWindow mw)
        {
            base.UnsetEditor(mw);
            mw.ParamText.MinHeight = 0;
            mw.ParamText.FontFamily = new FontFamily("Segoe UI");
            mw.ParamText.AcceptsReturn = false;
        }

        public override string CreateCode(string Param)
        {
            // Example: a, no-break space, b becomes "a b"; no other character is escaped, so the
            // text reaches the script exactly as typed.
            return Param.Replace('\u00A0', ' ');  // ersetze alle geschützten Leerzeichen
        }
    }

}

/*
 * Produces a block that types multi-line text literally: Critical first, then SendInput {raw} with
 * the text in a parenthesised continuation section. While this command is selected, the parameter
 * box is taller and accepts line breaks.
 */
namespace ShortKeeper
{
    using System.Windows.Controls;

    // ==================================================================
    /// <summary>
    /// Mehrzeiligen Text unverändert per SendInput eingeben.
    /// </summary>
    class Command_11 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_11_Title; } }
        public override int PermaID { get { return 11; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_11_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_11_HelpText; } }

        public override void SetEditor(MainWindow mw)
        {
            base.SetEditor(mw);
            mw.ParamText.MinHeight = 50;
            mw.ParamText.AcceptsReturn = true;
        }

        /// <summary>
        /// Undoes SetEditor's height and multi-line settings on the shared ParamText.
        /// </summary>
        public override void UnsetEditor(MainWindow mw)
        {
            base.UnsetEditor(mw);
            mw.ParamText.MinHeight = 0;
            mw.ParamText.AcceptsReturn = false;
        }

        public override string CreateCode(string Param)
        {
            if (Param == "") return "";

            // Backticks are doubled before percent signs get their backtick; in the other order,
            // the added backtick would be doubled too. Example: 50% `x becomes 50`% ``x.
            Param = Param.Replace("`", "``");
            Param = Param.Replace("%", "`%");
            return ("Critical" + System.Environment.NewLine +
                     "SendInput {raw}" + System.Environment.NewLine +
                     "(" + System.Environment.NewLine +
                         Param + System.Environment.NewLine +
                     ")");
        }
    }

}

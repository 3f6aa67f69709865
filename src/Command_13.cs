/*
 * Emits code that stores the current selection, fetched through the shared clipboard helper, in a
 * numbered global variable.
 */
namespace ShortKeeper
{
    using System;

    // ==================================================================
    /// <summary>
    /// Kopiertes String
    /// </summary>
    class Command_13 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_13_Title; } }
        public override int PermaID { get { return 13; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_13_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_13_HelpText; } }

        public override string CreateCode(string Param)
        {
            int index;
            if (!Int32.TryParse(Param, out index))
            { return string.Empty; }
            // Set only after the number parses; PrintFunctions reads and clears this shared flag
            // and writes ep_GetFromClipboard once. Example: 3 gives ep_ClipBoard3:=
            // ep_GetFromClipboard().
            NeededFunction[0] = true;

            return "Global" + System.Environment.NewLine
                + "ep_ClipBoard" + index + ":= ep_GetFromClipboard()";
        }
    }

}

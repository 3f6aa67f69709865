/*
 * Emits code that types the text held in a numbered ep_ClipBoard variable, which Command_13's code
 * fills, without interpreting special keys.
 */
namespace ShortKeeper
{
    using System;

    // ==================================================================
    /// <summary>
    /// Gespeicherte Zeichenkette unverändert eingeben.
    /// </summary>
    class Command_14 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_14_Title; } }
        public override int PermaID { get { return 14; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_14_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_14_HelpText; } }

        public override string CreateCode(string Param)
        {
            int index;
            // A parameter that isn't an integer yields no code. An input of 3 yields SendInput
            // {Raw}%ep_ClipBoard3%, after the same Global line that Command_13 uses.
            if (!Int32.TryParse(Param, out index))
            { return string.Empty; }

            return "Global" + System.Environment.NewLine
                + "SendInput {Raw}%ep_ClipBoard" + index + "%";
        }
    }
}

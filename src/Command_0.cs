/*
 * Defines the command with PermaID 0, which hides the parameter field and only supplies its own
 * title and help text. Code generation falls back to the base class, which returns an empty
 * string.
 */
namespace ShortKeeper
{
    using System.Windows;

    // ==================================================================
    /// <summary>
    /// Kommentar.
    /// </summary>
    class Command_0 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_0_Title; } }
        public override int PermaID { get { return 0; } }
        public override int ListNo { get; set; }
        public override Visibility ShowParam { get { return Visibility.Collapsed; } }
        public override string HelpText { get { return Properties.Resources.strCommand_0_HelpText; } }
    }

}

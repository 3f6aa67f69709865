namespace ShortKeeper
{
    // ==================================================================
    /// <summary>
    /// Internetseite, die im Browser geöffnet wird.
    /// </summary>
    class Command_2 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_2_Title; } }
        public override int PermaID { get { return 2; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_2_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_2_HelpText; } }

        public override string CreateCode(string Param)
        {
            // An empty entry produces no code.
            if (Param == string.Empty) return string.Empty;

            // Backticks are doubled first so the backticks added for % , ; are not doubled again.
            Param = Param.Replace("`", "``");
            Param = Param.Replace("%", "`%");
            Param = Param.Replace(",", "`,");
            Param = Param.Replace(";", "`;");
            int count = Param.Length;
            int countHttp = (count > 7 ? 7 : count);
            int countHttps = (count > 8 ? 8 : count);
            // Only the scheme is compared without regard to case; path and query keep theirs.
            if (Param.Substring(0, countHttp).ToLower() != "http://".Substring(0, countHttp)
             && Param.Substring(0, countHttps).ToLower() != "https://".Substring(0, countHttps))
            {
                return "run http://" + Param;
            }
            return "run " + Param;
        }
    }

}

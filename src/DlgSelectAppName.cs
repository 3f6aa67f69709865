using System.Collections.Generic;
using System.Linq;

namespace ShortKeeper
{
    /// <summary>
    /// Lists programs that Run starts by their name; Command_5 turns "edge" into Edge's launch line.
    /// </summary>
    class DlgSelectAppName : DlgSelectList
    {
        static readonly string[] AppNames =
        {
            "calc", "charmap", "cmd", "control", "edge", "explorer", "mspaint", "notepad",
            "powershell", "regedit", "snippingtool", "taskmgr", "write"
        };

        public string strAppName { get { return strSelected; } }

        public DlgSelectAppName()
            : base(Properties.Resources.strDlgSelectAppName_Title, Properties.Resources.strDlgSelectAppName_Help,
                   AppNames.Select(Name => new KeyValuePair<string, string>(Name, Name)))
        {
        }
    }
}

/*
 * Wraps a mouse command, typed in or taken from a coordinate-picker dialog, so that its
 * coordinates count from the whole screen.
 */
namespace ShortKeeper
{
    using System.Windows.Controls;

    // ==================================================================
    /// <summary>
    /// Mausbefehl mit Bildschirmkoordinaten ausführen.
    /// </summary>
    class Command_7 : Command
    {
        public override string Title { get { return Properties.Resources.strCommand_7_Title; } }
        public override int PermaID { get { return 7; } }
        public override int ListNo { get; set; }
        public override string LabelParam { get { return Properties.Resources.strCommand_7_LabelParam; } }
        public override string HelpText { get { return Properties.Resources.strCommand_7_HelpText; } }

        public override bool HelperParamEnabled
        {
            get
            {
                return true;
            }
        }

        public override bool HelperParam(TextBox Param)
        {
            var dlg = new DlgMouseCoord();
            if (dlg.ShowDialog() == true)
            {
                // The dialog's strResult replaces the box text only on a true result.
                Param.Text = dlg.strResult;
                return true;
            }
            return false;
        }

        public override string CreateCode(string Param)
        {
            if (Param == string.Empty)
            { return string.Empty; }
            // The parameter is inserted verbatim as script lines between saving A_CoordModeMouse
            // and restoring it, so later mouse commands keep their earlier mode. Click 100, 200
            // therefore clicks 100 pixels from the screen's left edge.
            return "CoordModeSaved := A_CoordModeMouse"
                   + System.Environment.NewLine
                   + "CoordMode, Mouse, Screen"
                   + System.Environment.NewLine
                   + Param
                   + System.Environment.NewLine
                   + "CoordMode, Mouse, %CoordModeSaved%";
        }
    }

}

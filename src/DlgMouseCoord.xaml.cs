using System;
using System.Windows;
using System.Windows.Threading;

namespace ShortKeeper
{
    /// <summary>
    /// Takes a screen position for Command_7 and returns it as an AutoHotkey Click line.
    /// </summary>
    public partial class DlgMouseCoord : Window
    {
        /// <summary>
        /// The mouse line, for example "Click, 640, 480", set when OK is pressed with valid values.
        /// </summary>
        public string strResult = "";

        /// <summary>
        /// Gives the user time to move the pointer to the place before it is taken.
        /// </summary>
        DispatcherTimer TakeTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(3) };

        public DlgMouseCoord()
        {
            InitializeComponent();
            InlineExpression.Set(this.fdTextHelp, Properties.Resources.strDlgMouseCoord_Help);
            this.TakeTimer.Tick += new EventHandler(TakeTimer_Tick);
        }

        private void btnTake_Click(object sender, RoutedEventArgs e)
        {
            this.btnTake.IsEnabled = false;
            this.TakeTimer.Start();
        }

        private void TakeTimer_Tick(object sender, EventArgs e)
        {
            this.TakeTimer.Stop();
            // Screen coordinates, as CoordMode, Mouse, Screen reads them.
            System.Drawing.Point Position = System.Windows.Forms.Cursor.Position;
            this.txtX.Text = Position.X.ToString();
            this.txtY.Text = Position.Y.ToString();
            this.btnTake.IsEnabled = true;
        }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            int x, y;
            if (!int.TryParse(this.txtX.Text, out x) || !int.TryParse(this.txtY.Text, out y))
            {
                MessageBox.Show(Properties.Resources.strDlgMouseCoord_Error, this.Title);
                return;
            }

            this.strResult = "Click, " + x + ", " + y;
            this.DialogResult = true;
        }
    }
}

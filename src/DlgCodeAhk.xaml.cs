/*
 * Modal dialog that shows a block of generated script text in a fixed-width font, lets the user
 * copy it to the clipboard, and closes with a true result on OK.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ShortKeeper
{
    /// <summary>
    /// Interaction logic for DlgCodeAhk.xaml
    /// </summary>
    public partial class DlgCodeAhk : Window
    {
        public DlgCodeAhk(string CodeAhk)
        {
            InitializeComponent();
            
            Code.FontFamily = new FontFamily("Consolas");
            Code.Text = CodeAhk;
        }

        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            // A clipboard failure is ignored, and focus still moves to OK.
            try
            {
                System.Windows.Clipboard.SetText(Code.Text);
            }
            catch{}
            
            btnOk.Focus();
        }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ShortKeeper
{
    /// <summary>
    /// A list to choose one item from: each item shows its Key and OK returns its Value.
    /// </summary>
    public partial class DlgSelectList : Window
    {
        /// <summary>
        /// The chosen item's Value, set when OK is pressed with an item selected.
        /// </summary>
        protected string strSelected = "";

        protected DlgSelectList(string strTitle, string strHelp, IEnumerable<KeyValuePair<string, string>> Items)
        {
            InitializeComponent();
            this.Title = strTitle;
            InlineExpression.Set(this.fdTextHelp, strHelp);
            this.listOfItems.ItemsSource = Items;
        }

        /// <summary>
        /// Double-clicking an item acts like OK; a double-click beside the items does nothing.
        /// </summary>
        private void listOfItems_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (((FrameworkElement)e.OriginalSource).DataContext is KeyValuePair<string, string>)
            {
                this.btnOk.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            }
        }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            if (this.listOfItems.SelectedItem == null) return;

            this.strSelected = (string)this.listOfItems.SelectedValue;
            this.DialogResult = true;
        }
    }
}

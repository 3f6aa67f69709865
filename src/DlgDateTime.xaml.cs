/*
 * Dialog that offers a fixed list of date and time formats and returns the one the user picks. The
 * constructor fills a list of DateFormat entries and binds it to listOfFormats. A double-click on
 * an entry raises the OK button's Click event, so double-click and OK share one path. That path
 * copies the selected entry's Format into strDateFormat and closes the dialog with DialogResult
 * true. Callers read strDateFormat after ShowDialog returns true.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ShortKeeper
{
    public partial class DlgDateTime : Window
    {
        /// <summary>
        /// Stays "" if OK is pressed with nothing selected, so callers must handle an empty result.
        /// </summary>
        public string strDateFormat = "";

        public DlgDateTime()
        {
            InitializeComponent();
            InlineExpression.Set(this.fdTextHelp, Properties.Resources.strDlgDateTime_Help);
            List<DateFormat> list = new List<DateFormat>();
            #region List
            // Each Format alternates A_ tokens with quoted literal separators; Desc is the sample
            // text the list shows for it, e.g. A_Hour ":" A_Min appears as 13:30.
            list.Add(new DateFormat { Format = "A_Hour \":\" A_Min", Desc = "13:30" });
            list.Add(new DateFormat { Format = "A_Hour \":\" A_Min \":\" A_Sec", Desc = "13:30:55" });
            // Year-first group: slash, dash and space separators, then month names short and long.
            list.Add(new DateFormat { Format = "A_YYYY \"/\" A_MM \"/\" A_DD", Desc = "2012/03/14" });
            list.Add(new DateFormat { Format = "A_YYYY \"/\" A_MM \"/\" A_DD \" \" A_Hour \":\" A_Min", Desc = "2012/03/14 13:30" });
            list.Add(new DateFormat { Format = "A_YYYY \"/\" A_MM \"/\" A_DD \" \" A_Hour \":\" A_Min \":\" A_Sec", Desc = "2012/03/14 13:30:55" });
            list.Add(new DateFormat { Format = "A_YYYY \"-\" A_MM \"-\" A_DD", Desc = "2012-03-14" });
            list.Add(new DateFormat { Format = "A_YYYY \"-\" A_MM \"-\" A_DD \" \" A_Hour \":\" A_Min", Desc = "2012-03-14 13:30" });
            list.Add(new DateFormat { Format = "A_YYYY \"-\" A_MM \"-\" A_DD \" \" A_Hour \":\" A_Min \":\" A_Sec", Desc = "2012-03-14 13:30:55" });
            list.Add(new DateFormat { Format = "A_YYYY \" \" A_MM \" \" A_DD", Desc = "2012 03 14" });
            list.Add(new DateFormat { Format = "A_YYYY \" \" A_MMM \", \" A_DD", Desc = "2012 Mar, 14" });
            list.Add(new DateFormat { Format = "A_YYYY \" \" A_MMMM \", \" A_DD", Desc = "2012 March, 14" });
            list.Add(new DateFormat { Format = "A_YYYY \"-\" A_MMM \"-\" A_DD", Desc = "2012-Mar-14" });
            list.Add(new DateFormat { Format = "A_YYYY \"-\" A_MMMM \"-\" A_DD", Desc = "2012-March-14" });
            list.Add(new DateFormat { Format = "A_YYYY \" \" A_MMM \" \" A_DD", Desc = "2012 Mar 14" });
            list.Add(new DateFormat { Format = "A_YYYY \" \" A_MMMM \" \" A_DD", Desc = "2012 March 14" });

            // Day-first group, in the same order of variants as the year-first group.
            list.Add(new DateFormat { Format = "A_DD \"/\" A_MM \"/\" A_YYYY", Desc = "14/03/2012" });
            list.Add(new DateFormat { Format = "A_DD \"/\" A_MM \"/\" A_YYYY \" \" A_Hour \":\" A_Min", Desc = "14/03/2012 13:30" });
            list.Add(new DateFormat { Format = "A_DD \"/\" A_MM \"/\" A_YYYY \" \" A_Hour \":\" A_Min \":\" A_Sec", Desc = "14/03/2012 13:30:55" });
            list.Add(new DateFormat { Format = "A_DD \"-\" A_MM \"-\" A_YYYY", Desc = "14-03-2012" });
            list.Add(new DateFormat { Format = "A_DD \"-\" A_MM \"-\" A_YYYY \" \" A_Hour \":\" A_Min", Desc = "14-03-2012 13:30" });
            list.Add(new DateFormat { Format = "A_DD \"-\" A_MM \"-\" A_YYYY \" \" A_Hour \":\" A_Min \":\" A_Sec", Desc = "14-03-2012 13:30:55" });
            list.Add(new DateFormat { Format = "A_DD \" \" A_MMM \", \" A_YYYY", Desc = "14 Mar, 2012" });
            list.Add(new DateFormat { Format = "A_DD \" \" A_MMMM \", \" A_YYYY", Desc = "14 March, 2012" });
            list.Add(new DateFormat { Format = "A_DD \"-\" A_MMM \"-\" A_YYYY", Desc = "14-Mar-2012" });
            list.Add(new DateFormat { Format = "A_DD \"-\" A_MMMM \"-\" A_YYYY", Desc = "14-March-2012" });
            list.Add(new DateFormat { Format = "A_DD \" \" A_MMM \" \" A_YYYY", Desc = "14 Mar 2012" });
            list.Add(new DateFormat { Format = "A_DD \" \" A_MMMM \" \" A_YYYY", Desc = "14 March 2012" });

            // Month-first group; the named-month entries put the month before the day.
            list.Add(new DateFormat { Format = "A_MM \"/\" A_DD \"/\" A_YYYY", Desc = "03/14/2012" });
            list.Add(new DateFormat { Format = "A_MM \"/\" A_DD \"/\" A_YYYY \" \" A_Hour \":\" A_Min", Desc = "03/14/2012 13:30" });
            list.Add(new DateFormat { Format = "A_MM \"/\" A_DD \"/\" A_YYYY \" \" A_Hour \":\" A_Min \":\" A_Sec", Desc = "03/14/2012 13:30:55" });
            list.Add(new DateFormat { Format = "A_MM \"-\" A_DD \"-\" A_YYYY", Desc = "03-14-2012" });
            list.Add(new DateFormat { Format = "A_MM \"-\" A_DD \"-\" A_YYYY \" \" A_Hour \":\" A_Min", Desc = "03-14-2012 13:30" });
            list.Add(new DateFormat { Format = "A_MM \"-\" A_DD \"-\" A_YYYY \" \" A_Hour \":\" A_Min \":\" A_Sec", Desc = "03-14-2012 13:30:55" });
            list.Add(new DateFormat { Format = "A_MMM \" \" A_DD \", \" A_YYYY", Desc = "Mar 14, 2012" });
            list.Add(new DateFormat { Format = "A_MMMM \" \" A_DD \", \" A_YYYY", Desc = "March 14, 2012" });
            list.Add(new DateFormat { Format = "A_MMM \"-\" A_DD \"-\" A_YYYY", Desc = "Mar-14-2012" });
            list.Add(new DateFormat { Format = "A_MMMM \"-\" A_DD \"-\" A_YYYY", Desc = "March-14-2012" });
            list.Add(new DateFormat { Format = "A_MMM \" \" A_DD \" \" A_YYYY", Desc = "Mar 14 2012" });
            list.Add(new DateFormat { Format = "A_MMMM \" \" A_DD \" \" A_YYYY", Desc = "March 14 2012" });
            #endregion
            // The list order set above is the order the user sees.
            this.listOfFormats.ItemsSource = list;
        }
        
        /// <summary>
        /// The handler's Source is the list, whose DataContext the window's elements share; an
        /// element inside an item carries the DateFormat as its DataContext instead. So the
        /// contexts differ only when the double-click lands on an entry, and clicks on empty space
        /// or the scrollbar are ignored.
        /// </summary>
        private void listOfFormats_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement originalSource = e.OriginalSource as FrameworkElement;
            FrameworkElement source = e.Source as FrameworkElement;
            
            if (originalSource.DataContext != source.DataContext)
            {
                // Routes through btnDialogOk_Click rather than copying its logic, so both paths
                // set the result the same way.
                this.btnOk.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            }
        }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            // With no selection, strDateFormat keeps its previous value.
            if (this.listOfFormats.SelectedItem != null)
            {
                this.strDateFormat = ((DateFormat)this.listOfFormats.SelectedItem).Format;
            }

            // Setting DialogResult closes the window and makes ShowDialog return true.
            this.DialogResult = true;
        }
    }
}

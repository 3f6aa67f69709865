/*
 * Dialog that collects a block of shortcut numbers, iFirst to iLast, and a new starting number
 * iMoveto, checking each as it is typed. Each text box's TextChanged handler parses its value into
 * the matching field. It then re-runs the check for that field and for the fields that depend on
 * it. A failed check shows that field's border; OK is enabled only while all three borders are
 * hidden. The checks expect Shortcuts to be non-empty and in ascending order of No. Callers read
 * the three public fields after DialogResult is true.
 */
using System.Windows;
using System.Collections.ObjectModel;

namespace ShortKeeper
{
    public partial class DlgMoveShortcuts : Window
    {
        public int iFirst;
        public int iLast;
        public int iMoveto;
        
        ObservableCollection<Shortcut> Shortcuts;

        /// <summary>
        /// iShortcutSelected must have a value; .Value throws InvalidOperationException on null.
        /// </summary>
        public DlgMoveShortcuts(int? iShortcutSelected, ObservableCollection<Shortcut> _Shortcuts)
        {
            InitializeComponent();
            
            // Help text.
            InlineExpression.Set(this.fdTextHelp, Properties.Resources.strDlgMoveShortcuts_Help);

            // Shortcuts.
            this.Shortcuts = _Shortcuts;

            // Settings. 
            this.iFirst = iShortcutSelected.Value;
            // All three start at the selected number, i.e. moving one shortcut onto itself.
            this.iLast = iShortcutSelected.Value;
            this.iMoveto = iShortcutSelected.Value;
            this.txtFirst.Text = iShortcutSelected.ToString();
            this.txtLast.Text = iShortcutSelected.ToString();
            this.txtMoveto.Text = iShortcutSelected.ToString();
            // Focus goes to Last so the user can type the end of the block straight away.
            this.txtLast.SelectAll();
            this.txtLast.Focus();

            // Events.
            this.txtFirst.TextChanged += new System.Windows.Controls.TextChangedEventHandler(txtFirst_TextChanged);
            // Attached only after the initial text is set, so those assignments run no validation.
            this.txtLast.TextChanged += new System.Windows.Controls.TextChangedEventHandler(txtLast_TextChanged);
            this.txtMoveto.TextChanged += new System.Windows.Controls.TextChangedEventHandler(txtMoveto_TextChanged);

        }
        
        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        /// <summary>
        /// OK depends only on the three border states, so every check must run before this.
        /// </summary>
        private void SetOkButton()
        {
            // Buttons.
            if(this.borderFirst.Visibility == System.Windows.Visibility.Hidden && 
               this.borderLast.Visibility == System.Windows.Visibility.Hidden && 
               this.borderMoveto.Visibility == System.Windows.Visibility.Hidden)
                this.btnOk.IsEnabled = true;
            else
                this.btnOk.IsEnabled = false;
        }

        #region ERROR CONTROLS

        /// <summary>
        /// TryParse leaves 0 on unparsable text, which fails the &gt; 0 check. A change to First
        /// also re-checks Last (which must be &gt;= First) and Moveto.
        /// </summary>
        private void txtFirst_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // iFirst.
            int.TryParse(this.txtFirst.Text, out this.iFirst);

            // Controls.
            SetFirstError();
            SetLastError();
            SetMovetoError();

            SetOkButton();
        }
        /// <summary>
        /// A change to Last cannot affect First, so only Last and Moveto are re-checked.
        /// </summary>
        private void txtLast_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // iLast.
            int.TryParse(this.txtLast.Text, out this.iLast);

            // Controls.
            SetLastError();
            SetMovetoError();

            SetOkButton();
        }
        private void txtMoveto_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // iMoveto.
            int.TryParse(this.txtMoveto.Text, out this.iMoveto);

            // Controls.
            SetMovetoError();

            SetOkButton();
        }
        
        #region SETTINGS
        // Errors.
        private void SetFirstError()
        {
            // iFirst.
            if (this.iFirst > 0 && iFirst <= this.Shortcuts[this.Shortcuts.Count - 1].No)
                this.borderFirst.Visibility = System.Windows.Visibility.Hidden;
            else
                this.borderFirst.Visibility = System.Windows.Visibility.Visible;
        }
        /// <summary>
        /// Last must be positive, not below First, and at most 10000.
        /// </summary>
        private void SetLastError()
        {
            // iLast.
            if (this.iLast > 0 && this.iLast >= this.iFirst && this.iLast <= 10000)
                this.borderLast.Visibility = System.Windows.Visibility.Hidden;
            else
                this.borderLast.Visibility = System.Windows.Visibility.Visible;
        }
        
        /// <summary>
        /// Moveto is valid only when First and Last are. The whole moved block must also end below
        /// 10000: with First 5 and Last 8 (span 3), Moveto must be under 9997, so the last target
        /// is at most 9999.
        /// </summary>
        private void SetMovetoError()
        {
            // iMoveto.
            if (this.borderFirst.Visibility == System.Windows.Visibility.Hidden && 
                this.borderLast.Visibility == System.Windows.Visibility.Hidden && 
                this.iMoveto > 0 && this.iMoveto < 10000 - (this.iLast - this.iFirst) && this.CheckMoveto())
                this.borderMoveto.Visibility = System.Windows.Visibility.Hidden;
            else
                this.borderMoveto.Visibility = System.Windows.Visibility.Visible;
        }
        #endregion

        #region LOGIC

        /// <summary>
        /// Returns false when a shortcut outside iFirst..iLast already holds any number in the
        /// target block iMoveto..iMoveto+(iLast-iFirst). Shortcuts inside the range may sit there,
        /// since they are the ones moving.
        /// </summary>
        private bool CheckMoveto()
        {
            // Shortcuts numbers and overlapping.
            int i = 0;
            // Skips shortcuts numbered below the block; stopping at the first No >= iMoveto relies
            // on ascending order.
            while (i < this.Shortcuts.Count && this.Shortcuts[i].No < this.iMoveto)
            {
                i++;
            }
            // No shortcut sits at or above iMoveto, so the block is free.
            if (i == this.Shortcuts.Count)
                return true; // All shortcuts are below.

            // more is the last target number: First 5, Last 8, Moveto 20 gives dif 15 and more 23,
            // so 20..23 are checked.
            int dif = this.iMoveto - this.iFirst;
            int more = this.iLast + dif;
            for (int j = this.iMoveto; j <= more; j++)
            {
                // Since Shortcuts[i].No is already >= iMoveto, No <= j means this shortcut holds a
                // number inside the block.
                if (!(this.Shortcuts[i].No > j))
                {
                    // The place is taken: only a moved shortcut may hold it.
                    if (this.Shortcuts[i].No < this.iFirst || this.Shortcuts[i].No > this.iLast)
                    {
                        return false;
                    }

                    // Sets the next shortcut.
                    if (++i == this.Shortcuts.Count)
                    {
                        // No shortcuts remain, so the rest of the block is free.
                        break;
                    }
                }
            }

            // Every occupied number in the block belongs to a moving shortcut.
            return true;
        }

        #endregion
        
        #endregion
    }
}

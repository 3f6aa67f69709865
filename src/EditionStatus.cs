/*
 * Switches the main window's edit controls among three states: creating a new shortcut, editing
 * one, and browsing saved ones. Init must run first, since every other method uses the stored
 * controls. StatusText.Text doubles as the state flag. Modifying acts only while it is empty, so
 * it neither overwrites the new-shortcut status nor repeats on every edit. Reading clears it.
 */
using System.Windows;
using System.Windows.Controls;

namespace ShortKeeper
{
    static class EditionStatus
    {
        static Button NewButton;
        static Button SaveButton;
        static Button CancelButton;
        static TextBlock StatusText;
        static GroupBox SavedGroup;

        public static void Init(Button _NewButton, Button _SaveButton, Button _CancelButton, TextBlock _StatusText, GroupBox _SavedGroup)
        {
            NewButton = _NewButton;
            SaveButton = _SaveButton;
            CancelButton = _CancelButton;
            StatusText = _StatusText;
            SavedGroup = _SavedGroup;
            // An empty status puts the controls in the state where Modifying will act.
            StatusText.Text = "";
        }

        public static void CreatingNew()
        {
            // Controls.
            SavedGroup.IsEnabled = false;
            StatusText.Text = "NEW SHORTCUT NOT SAVED";
            StatusText.Visibility = Visibility.Visible;
            SaveButton.IsEnabled = true;
            CancelButton.IsEnabled = true;
            NewButton.IsEnabled = false;
        }

        public static void Modifying()
        {
            // Non-empty means a new or edited shortcut is already pending, so nothing changes.
            if (StatusText.Text == "")
            {
                // Controls.
                SavedGroup.IsEnabled = false;
                StatusText.Text = "EDITED SHORTCUT NOT SAVED";
                StatusText.Visibility = Visibility.Visible;
                SaveButton.IsEnabled = true;
                CancelButton.IsEnabled = true;
                NewButton.IsEnabled = false;
            }
        }

        public static void Reading()
        {
            // Controls.
            StatusText.Text = "";
            StatusText.Visibility = Visibility.Hidden;
            SaveButton.IsEnabled = false;
            CancelButton.IsEnabled = false;
            NewButton.IsEnabled = true;
            SavedGroup.IsEnabled = true;
        }
    }
}

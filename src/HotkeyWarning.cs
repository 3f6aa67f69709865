/*
 * Warns before saving a hotkey that is malformed or matches a common key combination; Check
 * returns false only when the user presses Cancel on such a warning, and true otherwise.
 */
using System.Windows;

namespace ShortKeeper
{
    static class HotkeyWarning
    {
        public static bool Check(string Hotkey)
        {
            if(string.IsNullOrEmpty(Hotkey) || (Hotkey.Length < 5))
            {
                return Show(Properties.Resources.strInvalidHotkey);
            }

            // Hotkey codes start with four 0/1 flags for Ctrl, Alt, Shift and Win, followed by the
            // key; here Ctrl and Shift are both set, e.g. "1010A", whatever Alt and Win are.
            if((Hotkey.Substring(0, 1) == "1") && (Hotkey.Substring(2, 1) == "1"))
            {
                return Show(Properties.Resources.strCtrlShift);
            }

            switch(Hotkey)
            {
                case "0001L":
                    return Show(Properties.Resources.strWinL);
                case "1000C":
                    return Show(Properties.Resources.strCtrLC);
                case "1000V":
                    return Show(Properties.Resources.strCtrlV);
                case "1000A":
                    return Show(Properties.Resources.strCtrlA);
                case "1000S":
                    return Show(Properties.Resources.strCtrlS);
                case "1000N":
                    return Show(Properties.Resources.strCtrlN);
            }
            return true;
        }

        static bool Show(string Message)
        {
            // An empty resource text means no warning is shown, so the save goes on.
            if(Message != "")
            {
                if (MessageBox.Show(Message, Properties.Resources.strDialogSave, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }
    }
}

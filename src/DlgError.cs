/*
 * Shared error report for the app's save, delete and AutoHotkey start/stop operations. A caller
 * sets Action to what was being attempted, Error to what failed and, for some errors, SysError to
 * the system message, then calls ShowError. ShowError builds the message box caption from Action
 * and its body from Error. For the stop, start and user-code errors, the body wording also depends
 * on whether Action is StartStopShortcuts. All state is static and shared, so Reset clears it back
 * to None and "" before the next operation reports.
 */
using System.Windows;

namespace ShortKeeper
{
    static class DlgError
    {
        public enum A { None, DisableKeyboardHotkeys, EnableKeyboardHotkeys, Save, Delete, StartStopShortcuts, UpdateScripts, StartUp }
        public enum E { None, XmlMemory, AhkMemory, XmlFile, AhkFile, AhkExe, LongToClose, LongToStart, AhkUserCode }
        
        /// <summary>
        /// Shown only for XmlFile, AhkFile and AhkExe (after the message) and for AhkUserCode
        /// (before it). It is null until Reset runs, and concatenating null yields no text.
        /// </summary>
        public static string SysError;

        public static E Error;
        public static A Action;
        
        public static void Reset()
        {
            SysError = "";
            Error = E.None;
            Action = A.None;
        }

        public static void ShowError()
        {
            // MessageBox.Show takes the body first and the caption second. With both enums at
            // None, the box has empty text and an empty caption.
            MessageBox.Show(GetDialogErrorDetail(), GetDialogErrorTitle());
        }

        private static string GetDialogErrorTitle()
        {
            switch (Action)
            {
                case A.DisableKeyboardHotkeys:
                    return "Disable Keyboard Hotkeys";
                case A.EnableKeyboardHotkeys:
                    return "Enable Keyboard Hotkeys";
                case A.Save:
                    return "Save";
                case A.Delete:
                    return "Delete";
                case A.StartStopShortcuts:
                    return "Start/Stop AutoHotkey";
                case A.UpdateScripts:
                    return "Updating Shortcuts";
                case A.StartUp:
                    return "Starting ShortKeeper";
                // Covers None, which gives an empty caption.
                default:
                    return "";
            }
        }

        private static string GetDialogErrorDetail()
        {
            if (Error == E.XmlMemory)
            {
                return "Failed attempt to save (XML file access too long). You can try to save later.";
            }
            else if (Error == E.AhkMemory)
            {
                return "Failed attempt to save (AHK file access too long). You can try to save later.";
            }
            else if (Error == E.XmlFile)
            {
                // The two newlines leave a blank line between the message and the system text.
                return "Failed attempt to save the XML file"
                            + System.Environment.NewLine
                            + System.Environment.NewLine
                            + SysError;
            }
            else if (Error == E.AhkFile)
            {
                return "Failed attempt to save the Ahk file"
                            + System.Environment.NewLine
                            + System.Environment.NewLine
                            + SysError;
            }
            else if (Error == E.AhkExe)
            {
                return "Failed attempt to start AutoHotkey.exe"
                            + System.Environment.NewLine
                            + System.Environment.NewLine
                            + SysError;
            }
            else if (Error == E.LongToClose)
            {
                // A start/stop action means a plain stop failed; any other action means the stop
                // was the first half of a restart.
                if (Action == A.StartStopShortcuts)
                {
                    return "Failed attempt to stop AutoHotkey!";
                }
                else
                {
                    return "Failed attempt to stop (before restarting) AutoHotkey!";
                }
            }
            else if (Error == E.LongToStart)
            {
                // Same split as the stop case: a plain start versus a restart.
                if (Action == A.StartStopShortcuts)
                {
                    return "Failed attempt to start AutoHotkey!";
                }
                else
                {
                    return "Failed attempt to restart AutoHotkey!";
                }
            }
            else if (Error == E.AhkUserCode)
            {
                // The user's script error leads here, so the detail reads first.
                if (Action == A.StartStopShortcuts)
                {
                    return SysError
                            + System.Environment.NewLine
                            + System.Environment.NewLine
                            + "Failed attempt to start AutoHotkey.";
                }
                else
                {
                    return SysError
                            + System.Environment.NewLine
                            + System.Environment.NewLine
                            + "Failed attempt to restart AutoHotkey.";
                }
            }
            else
            {
                // None, or any value not matched above, gives an empty body.
                return "";
            }
        }
    }
}

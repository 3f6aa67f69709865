/*
 * Holds the error state of the last failing operation in static fields and shows it in a message
 * box. Callers set Action to the operation being tried, and a failing step sets Error and, for
 * some kinds, SysError with the system message. ShowError then takes its title from Action and its
 * text from Error, and Reset clears all three between operations.
 */
using System;
using System.Windows;

namespace ShortKeeper
{
    static class TaskIO
    {
        //Public members:
        
        public enum A
        {
            None,
            DisableKeyboardHotkeys,
            EnableKeyboardHotkeys,
            Save,
            Delete,
            StartStopShortcuts,
            UpdateScripts,
            StartUp
        }
        
        public enum E
        {
            None,
            XmlMemory,
            AhkMemory,
            XmlFile,
            AhkFile,
            AhkExe,
            LongToClose,
            LongToStart,
            AhkUserCode
        }
        
        /// <summary>
        /// Raw exception or AutoHotkey text, shown only for the kinds of Error whose detail appends
        /// it.
        /// </summary>
        public static string SysError;
        public static E Error;
        public static A Action;

        
        //Public methods:
        
        public static void Reset()
        {
            SysError = "";
            Error = E.None;
            Action = A.None;
        }
        
        public static void ShowError()
        {
            MessageBox.Show(GetDialogErrorDetail(), GetDialogErrorTitle());
        }

        
        //Private methods
 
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
            }
            // Action None, or any value not listed above, gives an empty title.
            return "";
        }

        private static string GetDialogErrorDetail()
        {
            // Checked in order; XmlFile, AhkFile and AhkExe append SysError after a blank line,
            // while the two memory kinds give fixed advice.
            if (Error == E.XmlMemory) { return "Failed attempt to save (XML file access too long). You can try to save later."; }
            if (Error == E.AhkMemory) { return "Failed attempt to save (AHK file access too long). You can try to save later."; }
            if (Error == E.XmlFile) { return "Failed attempt to save the XML file" + Environment.NewLine + Environment.NewLine + SysError; }
            if (Error == E.AhkFile) { return "Failed attempt to save the Ahk file" + Environment.NewLine + Environment.NewLine + SysError; }
            if (Error == E.AhkExe) { return "Failed attempt to start AutoHotkey.exe" + Environment.NewLine + Environment.NewLine + SysError; }
            // The wording depends on Action: under StartStopShortcuts the failure reads as a plain
            // start or stop, and under any other action it reads as part of a restart.
            if (Error == E.LongToClose) { return Action == A.StartStopShortcuts ? "Failed attempt to stop AutoHotkey!" : "Failed attempt to stop (before restarting) AutoHotkey!"; }
            if (Error == E.LongToStart) { return Action == A.StartStopShortcuts ? "Failed attempt to start AutoHotkey!" : "Failed attempt to restart AutoHotkey!"; }
            // For errors in the user's script, SysError holds the converted AutoHotkey message, so
            // it comes first and the summary follows.
            if (Error == E.AhkUserCode) { return Action == A.StartStopShortcuts ? SysError + Environment.NewLine + Environment.NewLine + "Failed attempt to start AutoHotkey." : SysError + Environment.NewLine + Environment.NewLine + "Failed attempt to restart AutoHotkey."; }
            // Error None gives an empty detail.
            return "";
        }
    }
}

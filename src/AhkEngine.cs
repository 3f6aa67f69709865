using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ShortKeeper
{
    /// <summary>
    /// Collects error text redirected from the AutoHotkey process and maps script line numbers back
    /// to shortcut numbers.
    /// </summary>
    static class AhkEngine
    {
        //Public members:

        public static bool bError
        { get; private set; }
        
        
        //Local members:
        
        static string sRedirectedError;
        
        //The AutoHotkey process that Start started.
        static Process Engine;
        
        //How long a started script may take to fail, and a stopped one to end.
        const int StartWait = 1000;
        const int StopWait = 3000;
        
        
        //Public methods:

        //Called by any procedure that must update the error status.
        public static void SetError(string Error) 
        {
            // A null call marks the end of output; bError becomes true only if some text arrived
            // before it.
            if (Error == null)
            {
                if (sRedirectedError != null)
                {
                    bError = true;
                }
            }
            else
            {
                // Text is appended, so several error chunks are combined into one message.
                sRedirectedError += Error;
            }
        }

        public static void Reset()
        {
            sRedirectedError = null;
            bError = false;
        }
        
        public static bool IsRunning
        {
            get { return Engine != null && !Engine.HasExited; }
        }

        /// <summary>
        /// Writes every shortcut as a function ep_f&lt;No&gt;(), called by its hotkey when it has one;
        /// ErrorConverter reads this layout back. On failure TaskIO holds the error.
        /// </summary>
        public static bool WriteScript(IEnumerable<Shortcut> Shortcuts)
        {
            try
            {
                Directory.CreateDirectory(FileConst.Folder);
                // AutoHotkey v1 reads non-ASCII text right only with a byte order mark.
                using (var writer = new StreamWriter(FileConst.ProcessorScript, false, new UTF8Encoding(true)))
                {
                    // A started script replaces one that still runs, and keeps running without
                    // hotkeys too, until it is stopped.
                    writer.WriteLine("#SingleInstance Force");
                    writer.Write("#Persistent");
                    foreach (Shortcut s in Shortcuts.OrderBy(s => s.No))
                    {
                        writer.Write(Command.NewParagraph());
                        if (!string.IsNullOrEmpty(s.AhkHotkey))
                        {
                            writer.WriteLine(s.AhkHotkey);
                            writer.WriteLine("ep_f" + s.No + "()");
                            writer.Write("return" + Command.NewParagraph());
                        }
                        writer.WriteLine("ep_f" + s.No + "()");
                        writer.WriteLine("{");
                        writer.WriteLine(Command.ByPermaID(s.CommandNo).CreateCode(s.Param));
                        writer.Write("}");
                    }
                    writer.Write(Command.NewParagraph());
                    Command.PrintFunctions(writer);
                }
                return true;
            }
            catch (Exception ex)
            {
                TaskIO.Error = TaskIO.E.AhkFile;
                TaskIO.SysError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Runs the script with AutoHotkey.exe, ending a run of its own first. A script that ends
        /// within StartWait has failed: TaskIO then holds why, and the call returns false.
        /// </summary>
        public static bool Start()
        {
            if (IsRunning && !Stop()) return false;

            Reset();
            try
            {
                var Info = new ProcessStartInfo(FileConst.AhkExe) { UseShellExecute = false, RedirectStandardError = true };
                Info.ArgumentList.Add("/ErrorStdOut");
                Info.ArgumentList.Add(FileConst.ProcessorScript);
                Engine = new Process { StartInfo = Info };
                Engine.ErrorDataReceived += (sender, e) => SetError(e.Data == null ? null : e.Data + Environment.NewLine);
                Engine.Start();
                Engine.BeginErrorReadLine();
            }
            catch (Exception ex)
            {
                Engine = null;
                TaskIO.Error = TaskIO.E.AhkExe;
                TaskIO.SysError = ex.Message;
                return false;
            }

            if (!Engine.WaitForExit(StartWait)) return true;

            // Waiting again lets the error output reach its end, where SetError gets null.
            Engine.WaitForExit();
            if (bError)
            {
                TaskIO.Error = TaskIO.E.AhkUserCode;
                TaskIO.SysError = ErrorConverter();
            }
            else
            {
                TaskIO.Error = TaskIO.E.LongToStart;
            }
            return false;
        }

        /// <summary>
        /// Ends the process that Start started; one that does not end in time gives LongToClose.
        /// </summary>
        public static bool Stop()
        {
            if (!IsRunning) return true;

            Engine.Kill();
            if (!Engine.WaitForExit(StopWait))
            {
                TaskIO.Error = TaskIO.E.LongToClose;
                return false;
            }
            Engine = null;
            return true;
        }
        
        public static string ErrorConverter()
        {
            string[] arrLines = File.ReadAllLines(FileConst.ProcessorScript);
            
            //Get the line number.
            Match m = Regex.Match(sRedirectedError, @"(?<= \()\d+(?=\) : ==> )");
            
            string str = m.Value;
            int iErrLineNo;
            
            // Without a line number the raw error text is returned unchanged.
            if (!Int32.TryParse(str, out iErrLineNo))
            {
                return sRedirectedError;
            }
            
            int i = iErrLineNo - 1;
            string strEpNo = "";
            bool bFoundEp = false;

            //Looking from the Error Line to the top the Mark and his number including the removed lines.
            while ((--i)>0)
            {
                if (arrLines[i].Length < 7) continue;
                if (arrLines[i].Substring(0, 4) != "ep_f") continue;
                
                strEpNo = Regex.Match(arrLines[i].Substring(4), @"^\d+(?=\(\))").Value;
                
                if (int.TryParse(strEpNo, out _) == false) continue;

                bFoundEp = true;
                break;
            }
                
            if (bFoundEp == false) return sRedirectedError;

            // Skips the number plus ") : ==> ", 8 characters, so only the message text follows.
            int iOffs = m.Index + str.Length + 8;
                
            // Line within the shortcut counts from the marker: a marker at index 10 and error line
            // 15 give line 3.
            return "Error with shortcut " + strEpNo + ", line " + (iErrLineNo - i - 2) + "." + Environment.NewLine + Environment.NewLine + sRedirectedError.Substring(iOffs);
        }
    }
}

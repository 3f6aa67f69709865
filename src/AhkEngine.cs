using System;
using System.IO;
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
        
        public static string ErrorConverter()
        {
            string[] arrLines = File.ReadAllLines(FileConst.ProcessorScript);
            
            //Get the line number.
            Match m = Regex.Match(sRedirectedError, @"(?<= \()\d+(?=\) : ==> )");
            
            string str = m.Value;
            int iErrLineNo;
            
            // Without a line number the raw error text is returned unchanged.
            if (!(Int32.TryParse(str, out iErrLineNo)))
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
                
                strEpNo = Regex.Match((arrLines[i].Substring(4, arrLines[i].Length - 4)), @"^\d+(?=\(\))").Value;
                
                int n;
                
                if (int.TryParse(strEpNo, out n) == false) continue;

                bFoundEp = true;
                break;
            }
                
            if (bFoundEp == false) return sRedirectedError;

            // Skips the number plus ") : ==> ", 8 characters, so only the message text follows.
            int iOffs = m.Index + str.Length + 8;
                
            // Line within the shortcut counts from the marker: a marker at index 10 and error line
            // 15 give line 3.
            return "Error with shortcut " + strEpNo + ", line " + (iErrLineNo - i - 2) + "." + Environment.NewLine + Environment.NewLine + sRedirectedError.Substring(iOffs, sRedirectedError.Length - iOffs);
        }
    }
}

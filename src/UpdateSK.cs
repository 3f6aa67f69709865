/*
 * Checks for and installs a newer release of the program. CheckVersion downloads a version string
 * asynchronously, and TextVerDownloaded reveals one of several About panels, remembering the
 * installer file name when the remote version differs. DoUpdate then downloads that file into the
 * working folder with a progress bar and a cancel button. On completion the file must pass an
 * Authenticode check, a certificate chain check and a subject-name check before it is run and
 * awaited. The static mw must be set before any of these run, since every step updates its
 * controls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace ShortKeeper
{
    static class UpdateSK
    {
        public static MainWindow mw;
        
        //local
        static WebClient WebDownload;
        /// <summary>
        /// Set by TextVerDownloaded and used by the later steps both as the last part of the
        /// download address and as the local path.
        /// </summary>
        static string NewExtractorFileName;

        [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
        static extern int WinVerifyTrust(IntPtr hWnd, [MarshalAs(UnmanagedType.LPStruct)] Guid Action, ref WinTrustData Data);

        /// <summary>
        /// Mirrors the native WINTRUST_FILE_INFO; the sequential layout and field order must match
        /// it for WinVerifyTrust to read the block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct WinTrustFileInfo
        {
            public int cbStruct;
            public string pcwszFilePath;
            public IntPtr hFile;
            public IntPtr pgKnownSubject;
        }

        /// <summary>
        /// Mirrors the native WINTRUST_DATA; fields left at zero mean no revocation check and no
        /// state kept between calls.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct WinTrustData
        {
            public int cbStruct;
            public IntPtr pPolicyCallbackData;
            public IntPtr pSIPClientData;
            public int dwUIChoice;
            public int fdwRevocationChecks;
            public int dwUnionChoice;
            public IntPtr pFile;
            public int dwStateAction;
            public IntPtr hWVTStateData;
            public IntPtr pwszURLReference;
            public int dwProvFlags;
            public int dwUIContext;
            public IntPtr pSignatureSettings;
        }

        /// <summary>
        /// Checks the file's own Authenticode signature, so a file altered after signing fails.
        /// </summary>
        static bool FileSignatureValid(string FileName)
        {
            var FileInfo = new WinTrustFileInfo { cbStruct = Marshal.SizeOf<WinTrustFileInfo>(), pcwszFilePath = FileName };
            // The file info is copied into unmanaged memory because WinTrustData points to it by
            // address.
            IntPtr pFile = Marshal.AllocHGlobal(FileInfo.cbStruct);
            try
            {
                Marshal.StructureToPtr(FileInfo, pFile, false);
                // No user interface (2), a file (1), generic Authenticode policy.
                var Data = new WinTrustData { cbStruct = Marshal.SizeOf<WinTrustData>(), dwUIChoice = 2, dwUnionChoice = 1, pFile = pFile };
                // WinVerifyTrust returns 0 only when the signature checks out; any other code,
                // including one for an unsigned file, gives false.
                return WinVerifyTrust(IntPtr.Zero, new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE"), ref Data) == 0;
            }
            finally
            {
                // DestroyStructure frees the marshalled path string inside the block before the
                // block itself is released.
                Marshal.DestroyStructure<WinTrustFileInfo>(pFile);
                Marshal.FreeHGlobal(pFile);
            }
        }

        public static void CheckVersion()
        {
            string strUri = "https://dralavex.com/shortkeeper/download/VersionSK.txt";
       
            try
            {
                using(WebDownload = new WebClient())
                {
                    WebDownload.DownloadStringCompleted += TextVerDownloaded;
                    // The result arrives in TextVerDownloaded; if the request cannot even be
                    // started, the second About panel is shown instead.
                    WebDownload.DownloadStringAsync(new Uri(strUri));
                }
            }
            catch (Exception)
            {
                mw.AboutSoftware2ScrollViewer.Visibility = Visibility.Visible;
            }

        }

        static void TextVerDownloaded(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                mw.AboutSoftware2ScrollViewer.Visibility = Visibility.Visible;
                return;
            }

            if (e.Error != null)
            {
                mw.AboutSoftware2ScrollViewer.Visibility = Visibility.Visible;
                return;
            }
            
            // The remote text must equal the running assembly version exactly, in four-part form,
            // to show the up-to-date panel.
            if (string.Equals(e.Result, Assembly.GetExecutingAssembly().GetName().Version.ToString(), StringComparison.Ordinal))
            {
                mw.AboutSoftware3ScrollViewer.Visibility = Visibility.Visible;
                return;
            }

            // Any other text must begin with four dot-separated numbers, and the whole text then
            // becomes the version part of the installer file name between the fixed prefix and
            // .exe.
            if (Regex.Match(e.Result, @"^\d+\.\d+\.\d+\.\d+").Success == false)
            {
                mw.AboutSoftware2ScrollViewer.Visibility = Visibility.Visible;
                return;
            }

            NewExtractorFileName = "ShortKeeper-" + e.Result + ".exe";

            mw.UpdateButton.Content = "Update to V" + e.Result;
            mw.UpdateButton.Visibility = Visibility.Visible;
            mw.AboutSoftware4ScrollViewer.Visibility = Visibility.Visible;
        }

        public static void DoUpdate()
        {
            try
            {
                using(WebDownload = new WebClient())
                {
                    WebDownload.DownloadProgressChanged += ProgressChanged;
                    WebDownload.DownloadFileCompleted += DownloadUpdateSKCompleted;
                    // A relative file name is used, so the installer lands in the working folder;
                    // the buttons swap only after the download has started.
                    WebDownload.DownloadFileAsync(new Uri("https://dralavex.com/shortkeeper/download/" + NewExtractorFileName), NewExtractorFileName);
                    mw.UpdateButton.Visibility = Visibility.Hidden;
                    mw.LoadProgress.Visibility = Visibility.Visible;
                    mw.CancelUpdateButton.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                mw.UpdateButton.Visibility = Visibility.Visible;
                mw.LoadProgress.Visibility = Visibility.Hidden;
                mw.CancelUpdateButton.Visibility = Visibility.Hidden;
                MessageBox.Show(Properties.Resources.strDownloadExtractorError1 + Environment.NewLine + Environment.NewLine + ex.Message);
            }
        }

        static void DownloadUpdateSKCompleted(object sender, AsyncCompletedEventArgs e)
        {
            mw.CancelUpdateButton.Visibility = Visibility.Hidden;
            mw.LoadProgress.Visibility = Visibility.Hidden;
            mw.CancelUpdateButton.Refresh();
            // The progress controls are hidden, with a half-second pause on this thread before any
            // message box appears.
            Thread.Sleep(500);
            
            // A cancelled or failed download brings back the update button so the user can try
            // again.
            if (e.Cancelled)
            {
                MessageBox.Show(Properties.Resources.strDownloadExtractorError3);
                mw.UpdateButton.Visibility = Visibility.Visible;
                return;
            }

            if (e.Error != null)
            {
                MessageBox.Show(Properties.Resources.strDownloadExtractorError2);
                mw.UpdateButton.Visibility = Visibility.Visible;
                return;
            }
            
            //Check the downloaded exe was signed with Dralavex Industries code sertificate.
            //WinStore C# Quickstart: Validating signed code with certificates
            //http://code.msdn.microsoft.com/wsw/WinStore-C-Quickstart-0c1a48b8/
            
            try
            {
                // Takes the signer certificate from the file's signature; an unsigned file throws
                // and lands in the catch below.
                X509Certificate2 cert2 = new X509Certificate2(X509Certificate.CreateFromSignedFile(NewExtractorFileName));
                
                X509Chain chain = new X509Chain();
                // Revocation is checked online for every certificate except the root, and
                // 1.3.6.1.5.5.7.3.3 is the code-signing usage the chain must allow.
                chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                chain.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
                chain.ChainPolicy.ApplicationPolicy.Add(new Oid("1.3.6.1.5.5.7.3.3"));
                
                // All checks are required: the file's signature must match its contents, the chain
                // must build and the subject must contain that organisation name.
                if (FileSignatureValid(NewExtractorFileName) == false || chain.Build(cert2) == false || cert2.SubjectName.Name.Contains("Dralavex Industries Inc") == false)
                {
                    MessageBox.Show(Properties.Resources.strDownloadExtractorError4, "ShortKeeper Update");
                    mw.UpdateButton.Visibility = Visibility.Visible;
                    return;
                }
            }
            catch
            {
                // Any exception from the checks gives the same refusal as a failed check.
                MessageBox.Show(Properties.Resources.strDownloadExtractorError4, "ShortKeeper Update");
                mw.UpdateButton.Visibility = Visibility.Visible;
                return;
            }
            
            // Hidden before the installer runs, and shown again only if the installer cannot be
            // started.
            mw.AboutSoftware4ScrollViewer.Visibility = Visibility.Hidden;

            try
            {
                // Waits on this thread for the installer to exit, so the window does not respond
                // in the meantime.
                Process.Start(NewExtractorFileName).WaitForExit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.strDownloadExtractorError5 + Environment.NewLine + Environment.NewLine + ex.Message);
                mw.UpdateButton.Visibility = Visibility.Visible;
                mw.AboutSoftware4ScrollViewer.Visibility = Visibility.Visible;
            }
        }

        static void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // A percentage from 0 to 100, as reported by WebClient.
            mw.LoadProgress.Value = e.ProgressPercentage;
        }

        public static void CancelDownload()
        {
            mw.CancelUpdateButton.Visibility = Visibility.Hidden;
            mw.LoadProgress.Visibility = Visibility.Hidden;
            // CancelAsync makes the completed handler run with Cancelled set, and that handler
            // shows the cancel message.
            WebDownload.CancelAsync();
            mw.UpdateButton.Visibility = Visibility.Visible;
        }
    }
}

/*
 * Keeps one running copy: the first start creates and owns a named system mutex, while any later
 * start finds that name taken, brings the existing window forward, restoring it when minimized,
 * and then shuts itself down.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;

namespace ShortKeeper
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        [DllImport("user32", CharSet=CharSet.Unicode)]
        static extern IntPtr FindWindow(string cls, string win);
        [DllImport("user32")]
        static extern IntPtr SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32")]
        static extern bool IsIconic(IntPtr hWnd);
        [DllImport("user32")]
        static extern bool OpenIcon(IntPtr hWnd);
        
        /// <summary>
        /// Held in a static field so the mutex handle stays open for the whole life of the process.
        /// </summary>
        static Mutex _mutex = null;
        public bool ShutdownFromSecondInstance = false;
        
        protected override void OnStartup(StartupEventArgs e)
        {
            bool createdNew;
            _mutex = new Mutex(true, @"dralavex.com/ShortKeeper", out createdNew);
            
            if(!createdNew)
            {
                ActivateOtherWindow();
                this.ShutdownFromSecondInstance = true;
                Current.Shutdown();
            }
            
            base.OnStartup(e);
        }

        static void ActivateOtherWindow()
        {
            // The window is found by its exact title, with any window class; nothing happens when
            // no such window exists.
            var other = FindWindow(null, "Dralavex ShortKeeper");
            if(other != System.IntPtr.Zero)
            {
                SetForegroundWindow(other);
                if(IsIconic(other))
                {
                    OpenIcon(other);
                }
            }
        }
    }
}

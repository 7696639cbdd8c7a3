/*
 * Runs the drape form as a single instance. A named mutex detects a running copy, and a second
 * launch brings the existing window forward instead of opening another.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace ZenviTix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool instanceNotFound;
            // The mutex is requested as initially owned, and the out flag is true only when this
            // call created it.
            using (Mutex mutex = new Mutex(true, "14dea191-def5-4097-9292-6330491d5141", out instanceNotFound))
            {
                if (instanceNotFound)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new DrapeForm());
                }
                else
                {
                    // The running copy is found by a window title equal to the product name, and
                    // nothing happens if no such window exists.
                    IntPtr windowHandle = DesktopDrapeTools.FindWindow(null, Application.ProductName);
                    if (windowHandle != IntPtr.Zero)
                    {
                        DesktopDrapeTools.ShowWindow(windowHandle, 1);
                        DesktopDrapeTools.SetForegroundWindow(windowHandle);
                    }
                }
                GC.KeepAlive(mutex);
            }
        }
    }
}

/*
 * Starts the Windows Forms app, sets visual styles and text rendering, then runs pro4DownloadForm
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    static class Program
    {
        /** the main entry point for the application*/
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must be called before any window is created, otherwise Windows Forms throws an
            // exception.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new pro4DownloadForm());
        }
    }
}

/*
 * Starts the application and opens one form chosen by a command-line switch.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BIMReview
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string[] cmdArgs = Environment.GetCommandLineArgs();

            // An argument must equal "-colour" or "-enquire" exactly; with neither, Main returns
            // without opening any window.
            if (cmdArgs.Contains("-colour"))
            {
                Application.Run(new BrivoRixColourByAttributeForm());
            }
            else if (cmdArgs.Contains("-enquire"))
            {
                Application.Run(new BrivoRixQuickEnquireForm());
            }
        }
    }
}

/*
 * Turns on visual styles and GDI text rendering by default, then runs FormMain as the main window
 * on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;
using TCLogger.Forms;

namespace TCLogger
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}

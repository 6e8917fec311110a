/*
 * Starts the desktop app by enabling visual styles and then running the main form's message loop
 * until that form closes.
 */
using System;
using System.Windows.Forms;

namespace Relax_DataReceiver_V1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}

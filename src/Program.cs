using System;
using System.Windows.Forms;

namespace SelleTra
{
    static class Program
    {
        /// <summary>
        /// The calling program starts this one with the user's name as its only argument; the
        /// form reads it from the command line itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DatahubMainForm());
        }
    }
}

/*
 * Starts the Windows Forms application with visual styles enabled and runs Form1 as the main
 * window until it closes.
 */
using System;
using System.Windows.Forms;
namespace AR_Tool
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}

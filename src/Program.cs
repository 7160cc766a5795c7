/*
 * Enables visual styles and GDI+ text rendering, then runs the port-connection form until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace LX_NanoRadio
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmManage());
        }
    }
}

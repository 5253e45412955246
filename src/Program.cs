/*
 * Entry point: sets application defaults, calls Database.Initialize, then runs frmMain until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace NexusTradeManager
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            ApplicationConfiguration.Initialize();
            Database.Initialize();
            Application.Run(new frmMain());

        }
    }
}

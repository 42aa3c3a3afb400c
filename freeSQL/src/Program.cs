using System;
using System.Windows.Forms;

namespace freeSQL
{
    static class Program
    {
        /// <summary>
        /// FreeSQL.exe [-plus] or FreeSQL.exe provider "connection string" [-plus]. Without a
        /// provider and connection string, frmSQL opens the connection dialog.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string mode = (args.Length == 1 ? args[0] : (args.Length > 2 ? args[2] : ""));
            Application.EnableVisualStyles();
            Application.Run(new frmSQL(args.Length >= 2 ? args[0] : "", args.Length >= 2 ? args[1] : "", mode));
        }
    }
}

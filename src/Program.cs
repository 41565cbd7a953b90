/*
 * Starts the Windows Forms app by building the shared data-access object from the configured
 * MDIEzample connection string, then runs the main MDI window.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace MDIEzample
{
    static class Program
    {
        public static DBAccess.DataAccess da;

        [STAThread]
        static void Main()
        {
            Program.da = new DBAccess.DataAccess(ConfigurationManager.ConnectionStrings["MDIEzample"].ConnectionString);
            Application.EnableVisualStyles();
            Application.Run(new Vistas.Principal());
        }
    }
}

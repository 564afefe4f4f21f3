using System;
using System.Windows.Forms;

namespace GARVEZA.NavView
{
    /// <summary>
    /// Entry point of the NavView application.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: runs the main window until it closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form_navView());
        }
    }
}

using System;
using System.Windows.Forms;

namespace Device
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(CreateMainForm());

        }//End

        /// <summary>
        /// Builds the main window as the program runs it, joined to the terminal it talks to.
        /// </summary>
        internal static MainForm CreateMainForm()
        {
            return new MainForm(new Terminal());

        }//End
    }//End Program
}//End Namespace Device

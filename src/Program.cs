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
        /// Builds the main window as the program runs it.
        /// </summary>
        internal static MainForm CreateMainForm()
        {
            return new MainForm();

        }//End
    }//End Program
}//End Namespace Device

using System;
using System.Windows.Forms;

namespace CharGen
{
    static class Program
    {
        /// <summary>
        /// The data files are read from the working directory before the main window exists,
        /// because MainForm_Load fills its race and class lists from them.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Manager.GetInstance().LoadDataFiles();
            MainForm view = new MainForm();
            // Every Manager method works through the view it is handed here.
            Manager.GetInstance().SetView(view);
            Application.Run(view);
        }
    }
}

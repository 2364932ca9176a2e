using System;
using System.Windows.Forms;

namespace CalviLio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (keyvar.lic == "ZGVtbw")
            {
                Application.Run(new Activation.FrmActivation());
            }
            Application.Run(new FrmMain());
        }
    }
}

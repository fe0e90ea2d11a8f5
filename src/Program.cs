using System;
using System.Windows.Forms;

namespace Microsoft.Samples.SerialTest
{
    static class Program
    {
        // O primeiro argumento é o nome da porta serial do PCPU-8; sem argumento, COM1.
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm(args.Length > 0 ? args[0] : "COM1"));
        }
    }
}

/*
 * Runs the message loop with the Form2 login window as main form.
 */
using System;
using System.Windows.Forms;

namespace GST_TOOL
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form2());
        }
    }
}

using System;
using System.Net;
using System.Windows.Forms;

namespace GST_TOOL
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The forms read each reply to its end but don't close it. Mono keeps such a
            // connection busy, so the default limit of two per server would stop the third request.
            ServicePointManager.DefaultConnectionLimit = int.MaxValue;
            Application.Run(new Form2());
        }
    }
}

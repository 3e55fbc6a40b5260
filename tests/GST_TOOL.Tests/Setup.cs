using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

[assembly: NonParallelizable]

namespace GST_TOOL.Tests
{
    [SetUpFixture]
    public class Setup
    {
        public static StandIn Server;
        public static string Folder;

        [OneTimeSetUp]
        public void Start()
        {
            // The test command gives the tests a temp folder of their own (TMPDIR) for the settings
            // file and the log; the grid export goes to the current folder.
            Folder = Path.GetTempPath();
            Environment.CurrentDirectory = Folder;
            Server = new StandIn();
        }

        [OneTimeTearDown]
        public void Stop()
        {
            Server.Dispose();
        }

        public static void UiThread()
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        // The login as a user does it: Web URL, Get Firm Name, the firm, user and password, Login.
        public static Form2 LoginWindow(string url, string email = "")
        {
            UiThread();
            Form2 form = new Form2();
            form.Show();
            Ui.Field<TextBox>(form, "txt_serverurl").Text = url;
            Ui.Field<TextBox>(form, "txt_email").Text = email;
            Ui.Click(form, "btn_getfirmList_Click");
            ComboBox firms = Ui.Field<ComboBox>(form, "cmb_firmlist");
            Ui.Pump(() => firms.Items.Count > 0);
            return form;
        }

        public static Form4 LogIn(Form2 form, string firm, string user, string password)
        {
            Ui.Field<ComboBox>(form, "cmb_firmlist").Text = firm;
            Ui.Field<TextBox>(form, "txt_username").Text = user;
            Ui.Field<TextBox>(form, "txt_Password").Text = password;
            Form4 before = Ui.Open<Form4>();
            Ui.Click(form, "btn_loginme_Click");
            Ui.Pump(() => Ui.Open<Form4>() != before);
            Form4 audit = Ui.Open<Form4>();
            Ui.Pump(() => Ui.Field<ComboBox>(audit, "txtItemName").Items.Count > 0 && Ui.Field<ComboBox>(audit, "txt_Group1").Items.Count > 0);
            return audit;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using NUnit.Framework;

namespace GST_TOOL.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// The same temp folder that Setup points the tests at, so the window under test reads and
        /// writes this file.
        /// </summary>
        static string settings_file { get { return Path.GetTempPath() + "/zenvatia_gst.json"; } }

        [SetUp]
        public void Clear()
        {
            // Installs the WinForms synchronization context, so background work completes on this
            // thread when Ui.Pump runs the message loop.
            Setup.UiThread();
            // Deleting the file first keeps one test's saved settings out of the next.
            File.Delete(settings_file);
            Ui.Seen.Clear();
        }

        [Test]
        public void Start_fills_the_fields_from_the_saved_settings()
        {
            string firms = "{\"d\":[{\"a\":1,\"b\":\"Shree Traders\",\"c\":\"db_shree\",\"d\":\"ST01\"}]}";
            // Only saved settings are given and no server call is made, so every field checked
            // below must come from the file read in the constructor.
            File.WriteAllText(settings_file, new JavaScriptSerializer().Serialize(new Dictionary<string, string> {
                { "FIRM_INFO", firms }, { "WEBLINK", "127.0.0.1:9" }, { "FIRMNAME", "Shree Traders (ST01)" },
                { "USERNAME", "admin" }, { "EMAIL", "a@b.test" } }));

            Form2 form = new Form2();

            Assert.That(Ui.Field<TextBox>(form, "txt_serverurl").Text, Is.EqualTo("127.0.0.1:9"));
            Assert.That(Ui.Field<ComboBox>(form, "cmb_firmlist").Text, Is.EqualTo("Shree Traders (ST01)"));
            Assert.That(Ui.Field<TextBox>(form, "txt_username").Text, Is.EqualTo("admin"));
            Assert.That(Ui.Field<TextBox>(form, "txt_email").Text, Is.EqualTo("a@b.test"));
        }

        [Test]
        public void Get_firm_name_fills_the_firm_list_from_the_server()
        {
            Form2 form = Setup.LoginWindow(Setup.Server.Url);

            ComboBox firms = Ui.Field<ComboBox>(form, "cmb_firmlist");
            // GetItemText gives each item's displayed text, so the check covers the display form
            // "name (code)" in server order.
            Assert.That(firms.Items.Cast<object>().Select(firms.GetItemText), Is.EqualTo(new[] { "Shree Traders (ST01)", "Ganesh Stores (GS02)" }));
        }

        [Test]
        public void Get_firm_name_without_web_url_asks_for_it()
        {
            Form2 form = new Form2();
            // With no answers queued, this only starts the timer, so the warning box gets OK.
            Ui.Answer();
            Ui.Click(form, "btn_getfirmList_Click");

            Assert.That(Ui.Seen, Is.EqualTo(new[] { "Please enter server web link." }));
        }

        [Test]
        public void Login_checks_firm_user_and_password_before_asking_the_server()
        {
            // Counting the audit windows already open lets the test prove that none of these
            // failed logins opened another.
            int audits = Application.OpenForms.OfType<Form4>().Count();
            Form2 form = Setup.LoginWindow(Setup.Server.Url);
            Ui.Answer();
            ComboBox firm = Ui.Field<ComboBox>(form, "cmb_firmlist");
            TextBox user = Ui.Field<TextBox>(form, "txt_username");
            TextBox password = Ui.Field<TextBox>(form, "txt_Password");

            firm.Text = "";
            // These clicks are not pumped, so the test relies on each check's box being shown and
            // answered before the click returns; each click fills one more field, giving one
            // message per step.
            Ui.Click(form, "btn_loginme_Click");
            firm.Text = "Shree Traders (ST01)";
            Ui.Click(form, "btn_loginme_Click");
            user.Text = "admin";
            Ui.Click(form, "btn_loginme_Click");
            password.Text = "admin123";
            // With a user and password now present, only the firm fails, since this name is not in
            // the list fetched from the server.
            firm.Text = "Unknown Firm (XX)";
            Ui.Click(form, "btn_loginme_Click");

            Assert.That(Ui.Seen, Is.EqualTo(new[] { "Please select firm name.", "Please enter user name.", "Please enter password.", "please refresh firm list." }));
            Assert.That(Application.OpenForms.OfType<Form4>().Count(), Is.EqualTo(audits));
        }

        [Test]
        public void Login_shows_the_server_error_codes()
        {
            // A firm that the saved firm list still holds but the server no longer knows.
            string firms = "{\"d\":[{\"a\":99,\"b\":\"Closed Firm\",\"c\":\"db_closed\",\"d\":\"CF09\"}]}";
            File.WriteAllText(settings_file, new JavaScriptSerializer().Serialize(new Dictionary<string, string> {
                { "FIRM_INFO", firms }, { "WEBLINK", Setup.Server.Url }, { "FIRMNAME", "Closed Firm (CF09)" } }));
            int audits = Application.OpenForms.OfType<Form4>().Count();
            // Built before LoginWindow so that it loads the saved list holding the closed firm,
            // which the server list would not contain.
            Form2 closed = new Form2();
            Form2 form = Setup.LoginWindow(Setup.Server.Url);
            Ui.Answer();

            log_in(closed, "Closed Firm (CF09)", "admin", "admin123");
            // Then an unknown user, a wrong password and a user the server refuses as super admin;
            // the last two share one message.
            log_in(form, "Shree Traders (ST01)", "nobody", "admin123");
            log_in(form, "Shree Traders (ST01)", "admin", "wrong");
            log_in(form, "Shree Traders (ST01)", "clerk", "clerk123");
            // No server at the web link.
            Ui.Field<TextBox>(form, "txt_serverurl").Text = "127.0.0.1:9";
            // Run last because it changes the web link on the shared window.
            log_in(form, "Shree Traders (ST01)", "admin", "admin123");

            Assert.That(Ui.Seen, Is.EqualTo(new[] { "Invalid firm name.", "Invalid user name.",
                "Invalid password or user is not a super admin.", "Invalid password or user is not a super admin.",
                "Request to the server failed, please check the web link." }));
            Assert.That(Application.OpenForms.OfType<Form4>().Count(), Is.EqualTo(audits));
        }

        static void log_in(Form2 form, string firm, string user, string password)
        {
            // The server's reply arrives through the message loop, so the helper waits until at
            // least one new message has been recorded.
            int seen = Ui.Seen.Count;
            Ui.Field<ComboBox>(form, "cmb_firmlist").Text = firm;
            Ui.Field<TextBox>(form, "txt_username").Text = user;
            Ui.Field<TextBox>(form, "txt_Password").Text = password;
            Ui.Click(form, "btn_loginme_Click");
            Ui.Pump(() => Ui.Seen.Count > seen);
        }

        [Test]
        public void Login_opens_the_audit_window_and_saves_the_settings_without_the_password()
        {
            Form2 form = Setup.LoginWindow(Setup.Server.Url, "a@b.test");

            // Setup.LogIn returns only once the new audit window has loaded its item and group
            // lists.
            Form4 audit = Setup.LogIn(form, "Shree Traders (ST01)", "admin", "admin123");

            Assert.That(audit.Visible && !form.Visible);
            Assert.That(code_class.server_url, Is.EqualTo("http://" + Setup.Server.Url));
            string saved = File.ReadAllText(settings_file);
            Assert.That(saved, Does.Not.Contain("admin123"));
            // A new window reads the file that the login just wrote, so these checks prove the
            // firm, user, link and email were saved.
            Form2 again = new Form2();
            Assert.That(Ui.Field<TextBox>(again, "txt_serverurl").Text, Is.EqualTo(Setup.Server.Url));
            Assert.That(Ui.Field<ComboBox>(again, "cmb_firmlist").Text, Is.EqualTo("Shree Traders (ST01)"));
            Assert.That(Ui.Field<TextBox>(again, "txt_username").Text, Is.EqualTo("admin"));
            Assert.That(Ui.Field<TextBox>(again, "txt_email").Text, Is.EqualTo("a@b.test"));
        }

        [Test]
        public void A_user_whose_name_and_password_hold_an_apostrophe_logs_in_and_saves_scans()
        {
            Form2 form = Setup.LoginWindow(Setup.Server.Url);
            Form4 audit = Setup.LogIn(form, "Shree Traders (ST01)", "d'souza", "d'souza123");
            Assert.That(audit.login_or_not());

            DataGridView grid = Ui.Field<DataGridView>(audit, "dataGridView1");
            Ui.Click(audit, "btnGetItemList_Click");
            // The item list is fetched in the background, so the test waits for the grid's first
            // row before clicking a cell in it.
            Ui.Pump(() => grid.Rows.Count > 0);
            Ui.Call(audit, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["dgv_Scan_Sum"].Index, 0));
            // Two Yes answers are queued for the confirmation boxes that the save is expected to
            // open.
            Ui.Answer("Yes", "Yes");
            Ui.Click(audit, "btnSaveTemp_Click");
            Ui.Pump(() => Ui.Seen.Contains("Please click get item list button."));
            Ui.Click(audit, "btnClearTemp_Click");
            Ui.Pump(() => Ui.Seen.Contains("Please refresh item list."));
        }

        [Test]
        public void Common_deployment_signs_in_by_email_and_lists_only_its_firms()
        {
            string data = Path.Combine(Setup.Folder, "common.json");
            File.WriteAllText(data, File.ReadAllText(Path.Combine(StandIn.Folder, "data.json")).Replace("\"common_deployment\": false", "\"common_deployment\": true"));
            using (StandIn common = new StandIn(data))
            {
                Form2 form = Setup.LoginWindow(common.Url, "owner@ganesh.test");
                ComboBox firms = Ui.Field<ComboBox>(form, "cmb_firmlist");
                // The email narrows the firm list: only the firm for this owner is returned.
                Assert.That(firms.Items.Cast<object>().Select(firms.GetItemText), Is.EqualTo(new[] { "Ganesh Stores (GS02)" }));

                Form4 audit = Setup.LogIn(form, "Ganesh Stores (GS02)", "owner", "owner123");

                Assert.That(Form4.common_deployement_url, Does.StartWith("http://" + common.Url + "/"));
                // The count of seven items comes from the copied data file.
                Assert.That(Ui.Field<ComboBox>(audit, "txtItemName").Items.Count, Is.EqualTo(7));
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Process = System.Diagnostics.Process;

namespace GST_TOOL
{
    // Hands the excess list (type 1) on to the web application's purchase entry, or the short
    // list (type 2) on to its damage entry. The entry page opens in the default browser with the
    // address of the local server, from where it pulls the list.
    public partial class Form9 : Form
    {
        private string entry_url = "";

        public Form9(int type, List<Dictionary<string, string>> items)
        {
            InitializeComponent();
            try
            {
                this.Text = type == 1 ? "Excess -> Purchase" : "Short -> Damage";

                dataGridView1.DataSource = Form5.item_table(items);

                string page = type == 1 ? "/ViewForm/Transaction/PurchaseEntry.aspx" : "/ViewForm/Transaction/DamageEntry.aspx";
                string list = type == 1 ? "/excess_stock" : "/short_stock";
                entry_url = Form4.weblink + page + "?stock_audit=" + Uri.EscapeDataString(Form4.http_Server + list);
                lnk_entry.Text = entry_url;
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        private void Form9_Shown(object sender, EventArgs e)
        {
            open_entry_page();
        }

        private void lnk_entry_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            open_entry_page();
        }

        private void open_entry_page()
        {
            try
            {
                Form1.Log_info("OPEN " + entry_url);
                Process.Start(entry_url);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
    }
}

/*
 * Shows the stock movements of one item, fetched from the web application on a background thread,
 * with a running balance. Call set_cookies first, because the worker reads the cookie and base
 * link from fields. The combos are then filled from id/name lists. A load starts from
 * get_items_details (group, item, barcode, row limit) or from the Show button. Both go through
 * load_movement, which keeps one BackgroundWorker: its DoWork posts the request and its completion
 * handler turns the reply into grid rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using MiniJSON;

namespace GST_TOOL
{
    // The item movement window: the stock movements of one item (and barcode) from the web
    // application, with the running balance.
    public partial class Form6 : Form
    {
        private string cookies = "";
        private string weblink = "";
        /// <summary>
        /// Created on the first load and reused after that; its IsBusy flag allows only one request
        /// at a time.
        /// </summary>
        private BackgroundWorker obj_load_movement = null;

        public Form6()
        {
            InitializeComponent();
        }

        public void set_cookies(string cookies, string weblink)
        {
            this.cookies = cookies;
            this.weblink = weblink;
        }

        public void fill_group_item(List<object> groups)
        {
            fill_combo(cmb_group, groups);
        }

        public void fill_item(List<object> items)
        {
            fill_combo(cmb_item, items);
        }

        /// <summary>
        /// Each entry must have "id" and "name". A missing key throws, is logged, and leaves the
        /// combo on its previous source. Ids are stored as strings, so string item ids can be
        /// matched through SelectedValue.
        /// </summary>
        private void fill_combo(ComboBox combo, List<object> list)
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("id");
                dt.Columns.Add("name");
                foreach (object obj in list)
                {
                    Dictionary<string, object> dict = obj as Dictionary<string, object>;
                    dt.Rows.Add(Convert.ToString(dict["id"]), Convert.ToString(dict["name"]));
                }
                combo.DataSource = dt;
                combo.DisplayMember = "name";
                combo.ValueMember = "id";
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        public void get_items_details(string group_name, string item_id, string barcode, int top)
        {
            try
            {
                if (!string.IsNullOrEmpty(group_name))
                    cmb_group.SelectedIndex = cmb_group.FindStringExact(group_name);
                cmb_item.SelectedValue = item_id;

                load_movement(item_id, barcode, top);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        private void btn_show_Click(object sender, EventArgs e)
        {
            try
            {
                // The Show button asks for all movements of the picked item, with no barcode.
                load_movement(Convert.ToString(cmb_item.SelectedValue), "", 0);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        private void load_movement(string item_id, string barcode, int top)
        {
            if (obj_load_movement == null)
            {
                obj_load_movement = new BackgroundWorker();
                obj_load_movement.DoWork += load_movement_DoWork;
                obj_load_movement.RunWorkerCompleted += load_movement_RunWorkerCompleted;
            }

            // A second request while one is running is refused with a message, not queued.
            if (obj_load_movement.IsBusy)
            {
                MessageBox.Show("Please wait !!");
                return;
            }

            this.Text = "Item Movement" + (string.IsNullOrEmpty(barcode) ? "" : " - " + barcode);
            lbl_msg.Text = "Fetching item movement.";
            // 0 asks for all movements, any other number for that many of the latest.
            string post_body = "{'ItemId':'" + item_id + "','Barcode':'" + barcode + "','Top':'" + top + "'}";
            obj_load_movement.RunWorkerAsync(post_body);
        }

        /// <summary>
        /// Runs on the worker thread. On any failure e.Result stays null and the error is only
        /// logged.
        /// </summary>
        private void load_movement_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    if (!string.IsNullOrEmpty(cookies))
                        webClient.Headers["Cookie"] = cookies;
                    webClient.Headers["Content-Type"] = "application/json; charset=utf-8";
                    webClient.Encoding = Encoding.UTF8;

                    string url = weblink + "/ViewForm/InventoryBook/ItemMovement.aspx/GetItemMovement";
                    e.Result = webClient.UploadString(url, "POST", e.Argument as string);
                }
            }
            catch (WebException ex)
            {
                string stringRes = "";

                // For an HTTP error the server's reply body is read and logged together with the
                // message.
                if (ex.Response != null)
                    using (var response = ex.Response)
                    using (var dataStream = response.GetResponseStream())
                    using (var reader = new StreamReader(dataStream))
                    {
                        stringRes += reader.ReadToEnd();
                    }

                Form1.Log_info(stringRes);
                Form1.Log_info(ex.Message);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The empty table is bound before parsing, so a reply that can't be
        /// read as an object with a "d" list leaves an empty grid and the exception message in
        /// lbl_msg.
        /// </summary>
        private void load_movement_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Date");
                dt.Columns.Add("Voucher Type");
                dt.Columns.Add("Voucher No");
                dt.Columns.Add("Qty In");
                dt.Columns.Add("Qty Out");
                dt.Columns.Add("Balance");
                dataGridView1.DataSource = dt;

                var dict_1 = MiniJSON.Json.Deserialize(Convert.ToString(e.Result)) as Dictionary<string, object>;
                List<object> rows = dict_1["d"] as List<object>;

                // The balance adds up in the order the server sends the rows. For example, in 10
                // gives 10.00, then out 3 gives 7.00.
                double balance = 0;
                foreach (object obj in rows)
                {
                    Dictionary<string, object> dict = obj as Dictionary<string, object>;
                    double qty_in = 0;
                    double qty_out = 0;
                    // A value that doesn't parse counts as 0, because TryParse sets 0 on failure.
                    // A missing key still throws.
                    double.TryParse(Convert.ToString(dict["qty_in"]), out qty_in);
                    double.TryParse(Convert.ToString(dict["qty_out"]), out qty_out);
                    balance += qty_in - qty_out;

                    dt.Rows.Add(dict["date"], dict["vtype"], dict["vno"], qty_in.ToString("0.00"), qty_out.ToString("0.00"), balance.ToString("0.00"));
                }
                lbl_msg.Text = rows.Count == 0 ? "No records found." : "";
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                lbl_msg.Text = ex.Message;
            }
        }
    }
}

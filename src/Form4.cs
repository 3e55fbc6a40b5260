/*
 * Runs a stock-count screen backed by a web service: the constructor logs in, starts background
 * fetches of product groups and products for the filter combos, and opens a local HTTP server on
 * the first free port from 225. Get Item List posts the filters and binds the reply to the grid as
 * a DataTable. Barcode scans, +/- buttons and typed edits change Scan Qty, and each runs
 * calculate__sum, which rewrites per-row Diff, Excess and Short, the footer totals and three lists
 * shared with Form5 and Form9. Counts can be saved to or cleared from a server table, and the grid
 * exported as CSV or xlsx.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MiniJSON;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Net.NetworkInformation;
using Process = System.Diagnostics.Process;
using Color = System.Drawing.Color;

namespace GST_TOOL
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Base address for every web-service URL built in this class. The constructor and login_me
        /// both set it from code_class.server_url, so a value stored here from elsewhere is
        /// replaced at the next login.
        /// </summary>
        public static string weblink = "";
        /// <summary>
        /// Read only by login_me, where it becomes the Id field of the ChangeDataBaseName body.
        /// Nothing in this class assigns it, and the constructor logs in at once, so it has to hold
        /// its value before the form is created.
        /// </summary>
        public static string CompId = "";
        /// <summary>
        /// CompCode, UserName and Password make up the GetFirmId body in login_me. UserName is also
        /// sent with every save of scan rows as Curr_username.
        /// </summary>
        public static string CompCode = "";
        public static string UserName = "";
        public static string Password = "";
        /// <summary>
        /// Passed to the item movement window at construction and sent as the Cookie header on file
        /// uploads. login_me and login_or_not both blank it when their request fails with a
        /// WebException.
        /// </summary>
        public static string cookies = "";
        /// <summary>
        /// Set from the s58 entry of the GetFirmId reply when that key is present; otherwise it
        /// keeps whatever value it already had.
        /// </summary>
        public static string database_name = "";

        //--------------------------------------------------------------------------
        Form6 obj_item_movment = new Form6();
        /// <summary>
        /// The group picker is created once and kept for the form's lifetime.
        /// obj_product_group_FormClosing turns its close into a hide, so the same instance, and its
        /// selection, is reused on every click of the group combo.
        /// </summary>
        Form10 obj_product_group = new Form10();
        //--------------------------------------------------------------------------
        public static string common_deployement_url = "";

        /// <summary>
        /// Set by the upload worker to "file." plus the uploaded file's extension.
        /// btnGetItemList_Click reads it once, sends it as hasBarcodeExcel and clears it, so only
        /// the fetch right after an upload carries it.
        /// </summary>
        public string upload_file_name = "";
        /// <summary>
        /// True only while a fetch started after an upload is pending; its completion then shows
        /// the Form5 dialog. The completion handler resets it on success and on failure.
        /// </summary>
        bool file_upload = false;

        /// <summary>
        /// Replaced by a new Form5 after every completed item-list fetch. While it is still null,
        /// btnShowBarcodeFiles_Click reports that no barcode file has been scanned.
        /// </summary>
        Form5 obj_form = null;


        /// <summary>
        /// Order matters: controls must exist before any status text is set, login runs before both
        /// data loads, and the local server starts last. An exception stops the remaining steps,
        /// and its message is shown in tts_msg.
        /// </summary>
        public Form4()
        {
            try
            {
                InitializeComponent();

                weblink = code_class.server_url;
                // login_me runs on this thread and finishes before the loads; load_group and
                // load_items each ask login_or_not again and log in a second time only if the
                // server reports the session as ended.
                login_me();
                // Both loads start background workers and return at once, so group and product
                // data reach their completion handlers in whichever order the server answers.
                load_group();
                load_items();
                
                // Hands the current cookie text and base address to the reused item movement
                // window.
                obj_item_movment.set_cookies(cookies, weblink);
                //---------------------------------
                obj_item_movment.btn_close.Click += new EventHandler(btn_close_Click);
                // Closing the item movement window is turned into a hide by
                // obj_item_movment_FormClosing, so the same instance serves every double-click in
                // the grid.
                obj_item_movment.FormClosing += new FormClosingEventHandler(obj_item_movment_FormClosing);
                //----------------------------------
                start_local_server();
                // start_local_server leaves obj_http_Server null when it fails, and linking is
                // skipped in that case.
                if (obj_http_Server != null)
                    obj_http_Server.Link_form(this);
                //--------------------------------------
            }
            catch (Exception ex)
            {
                // Each step's failure is written to the log twice, message and stack trace, the
                // pattern every catch in this class follows.
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }
        //-----------------------------------------------------

        #region Function for fill item movment window
        private void obj_item_movment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hiding and cancelling the close keeps the window and its filled group and item lists
            // alive for later use.
            obj_item_movment.Hide();
            e.Cancel = true;
        }
        /// <summary>
        /// The window's own close button hides it in the same way as its title-bar close.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            obj_item_movment.Hide();

        }
        #endregion
        //-------------------------------------------------

        #region login
        public void login_me()
        {
            // Re-read on every login so the requests always go to code_class.server_url.
            weblink = code_class.server_url;

                // Two posts run in order: ChangeDataBaseName with the company id, then GetFirmId
                // with the credentials.
                string post_data = "";
                string post_status = "";

                string url = "";

                try
                {
                    // This body is built by string concatenation with single-quoted keys, unlike
                    // the serialized credential body below.
                    post_data = "{'Id':'" + CompId + "'}";
                    url = weblink + "/loginpage/frmOpenCompany.aspx/ChangeDataBaseName";

                    // The reply to this first call is not inspected; it is overwritten by the
                    // GetFirmId reply.
                    post_status = Form2.get_data_from_webservice(url, post_data);

                    // The credentials are serialized, so a quote in any of them stays inside its field.
                    post_data = new JavaScriptSerializer().Serialize(new Dictionary<string, string> { { "ComCode", CompCode }, { "UserId", UserName }, { "Passerd", Password } });
                    url = weblink + "/LoginPage/frmOpenCompany.aspx/GetFirmId";

                    post_status = Form2.get_data_from_webservice(url, post_data);

                    // The success text is set before the reply is parsed, so it is shown even when
                    // the parse below fails.
                    tts_msg.Text = "You have successfully login.";

                    // The reply is read as {"d": {...}}; if d is not an object, the cast gives
                    // null and the Keys access throws into the general catch.
                    var dict_1 = MiniJSON.Json.Deserialize(post_status) as Dictionary<string, object>;

                    if ((dict_1["d"] as Dictionary<string, object>).Keys.Contains("s58"))
                    {
                        database_name = Convert.ToString((dict_1["d"] as Dictionary<string, object>)["s58"]);
                    }

                }
                catch (WebException ex)
                {
                    // Holds the server's error body when one was returned; with no response an
                    // empty string is logged.
                    string stringRes = "";

                    // The error body is both shown in the status label and logged, so a server
                    // message reaches the user.
                    if (ex.Response != null)
                        using (var response = ex.Response)
                        using (var dataStream = response.GetResponseStream())
                        using (var reader = new StreamReader(dataStream))
                        {
                            stringRes += reader.ReadToEnd();
                            tts_msg.Text = stringRes;
                        }

                    Form1.Log_info(stringRes);
                    //--------------------------------
                    cookies = "";
                    //--------------------------------
                }
                catch (Exception ex)
                {
                    // Non-network failures, such as a reply that does not parse, keep the previous
                    // cookie value.
                    Form1.Log_info(ex.Message);
                    Form1.Log_info(ex.StackTrace);
                    tts_msg.Text = ex.Message;
                }
        }
        #endregion
        //------------------------------------

        #region Load group
        public void load_group()
        {
            // Any failure while checking the session or starting the worker is shown in tts_msg
            // and logged.
            try
            {

                // The session is checked first, and login_me runs only when the server says it is
                // not logged in.
                if (!login_or_not())
                    login_me();

                // A new worker is made on each call and no reference is kept; the completion
                // handler is the only way the result comes back.
                BackgroundWorker obj_load_group = new BackgroundWorker();
                obj_load_group.WorkerReportsProgress = true;
                obj_load_group.WorkerSupportsCancellation = true;

                obj_load_group.DoWork += load_group_obj_DoWork;
                obj_load_group.RunWorkerCompleted += load_group_obj_RunWorkerCompleted;
                obj_load_group.ProgressChanged += load_group_obj_ProgressChanged;

                obj_load_group.RunWorkerAsync();


                // These lines run after RunWorkerAsync, but progress reports are posted to this UI
                // thread and cannot run until this method returns, so these settings are not
                // overwritten before then.
                tts_msg.Text = "Load product group";
                tts_prograss.Visible = true;
                loading_panel.Visible = true;
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }
        /// <summary>
        /// Runs on a pool thread and touches only the network and e.Result. After any exception
        /// e.Result stays null, and the completion handler's parse then fails into its catch, which
        /// hides the loading panel.
        /// </summary>
        private void load_group_obj_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                (sender as BackgroundWorker).ReportProgress(2);

                // The same FillUnderGroup method is called by load_items with MasterType 4; the
                // reply of this worker is treated as the group list.
                string post_data = "{'MasterType':'3'}";
                string url = weblink + "/InceptionService.asmx/FillUnderGroup";

                // The raw reply text is passed on unparsed; parsing happens on the UI thread in
                // the completion handler.
                string post_return_val = Form2.get_data_from_webservice(url, post_data);
                e.Result = post_return_val;


                (sender as BackgroundWorker).ReportProgress(80);
            }
            catch (WebException ex)
            {
                string stringRes = "";

                if (ex.Response != null)
                    using (var response = ex.Response)
                    using (var dataStream = response.GetResponseStream())
                    using (var reader = new StreamReader(dataStream))
                    {
                        stringRes += reader.ReadToEnd();
                    }

                Form1.Log_info(stringRes);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Runs on the UI thread. The reports sent by the worker are 2 and 80, both inside the
        /// status-strip bar's 0 to 100 range.
        /// </summary>
        private void load_group_obj_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (!tts_prograss.Visible)
                    tts_prograss.Visible = true;

                loading_panel.Visible = true;
                tts_msg.Text = "Fetching product group.";
                // The value comes straight from ReportProgress; a number outside the bar's range
                // would throw and only be logged.
                tts_prograss.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        //---------------- group list
        List<object> item_groups;
        //-----------------
        private void load_group_obj_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // All parsing and control binding below happens on the UI thread.
            try
            {
                // Convert.ToString turns a null result from a failed fetch into an empty string,
                // so the failure shows up at the parse below instead of here.
                string post_return_val = Convert.ToString(e.Result);


                // The group picker gets the raw reply before it is parsed here, so it receives the
                // text even if building the combo below fails.
                obj_product_group.set_source_json(post_return_val);



                // The group reply is read as {"d": [ {...}, ... ]}, a list of dictionaries, one
                // per group.
                var dict_1 = MiniJSON.Json.Deserialize(post_return_val) as Dictionary<string, object>;
                // item_groups keeps this list for btnGetItemList_Click, which maps typed group
                // names back to ids through it.
                var post_status = dict_1["d"] as List<object>;
                //-------------
                item_groups = post_status;


                // Columns are taken from the first element's keys; later elements fill only
                // columns that already exist, so a key missing from the first element is dropped
                // for every row.
                DataTable dt_item = new DataTable();

                // Collects one Status per group for the checkbox combo.
                StatusList list_status = new StatusList();

                //---------------------------
                for (int i = 0; i < post_status.Count; i++)
                {
                    var dict = post_status[i] as Dictionary<string, object>;
                    // Only the first element defines the columns.
                    if (i == 0)
                    {
                        for (int j = 0; j < dict.Keys.Count; j++)
                        {
                            dt_item.Columns.Add(dict.Keys.ElementAt(j));
                        }
                    }
                    var r_dr = dt_item.Rows.Add();

                    for (int j = 0; j < dict.Keys.Count; j++)
                    {
                        if (dt_item.Columns.Contains(dict.Keys.ElementAt(j)))
                            r_dr[dict.Keys.ElementAt(j)] = dict[dict.Keys.ElementAt(j)];
                    }

                    // Only entries with both id and name reach the combo, and a non-numeric id
                    // becomes 0 through TryParse. Example: {id:"12", name:"Soap"} adds Status(12,
                    // "Soap").
                    if (dict.Keys.Contains("id") && dict.Keys.Contains("name"))
                    {
                        int t = 0;
                        int.TryParse(Convert.ToString(dict["id"]), out t);
                        list_status.Add(new Status(t, Convert.ToString(dict["name"])));
                    }
                }

                // The bindings below use the wrapper's Name, NameConcatenated and Selected
                // members.
                ListSelectionWrapper<Status> ltemp = new ListSelectionWrapper<Status>(list_status, "Name");

                // Binding happens after the whole list is built, so the combo is filled in one
                // step.
                txt_Group1.DataSource = ltemp;
                txt_Group1.DisplayMemberSingleItem = "Name";

                txt_Group1.DisplayMember = "NameConcatenated";
                txt_Group1.ValueMember = "Selected";

                //---------------------------

                loading_panel.Visible = false;
                // Resetting the bar and message marks the end of the group load.
                tts_prograss.Value = 0;
                tts_msg.Text = "";

                // The item movement window receives the same parsed group list.
                obj_item_movment.fill_group_item(item_groups);
            }
            catch (Exception ex)
            {
                // Any parse or binding failure hides the loading panel so the screen stays usable.
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                loading_panel.Visible = false;
            }
        }
        #endregion
        //----------------------------

        #region Load Items
        public void load_items()
        {
            // Follows the same steps as load_group, with its own handlers.
            try
            {

                // Same session check as in load_group, made again because the two loads can run
                // independently.
                if (!login_or_not())
                    login_me();

                // The local name matches load_group's, but this worker fetches products.
                BackgroundWorker obj_load_group = new BackgroundWorker();
                obj_load_group.WorkerReportsProgress = true;
                obj_load_group.WorkerSupportsCancellation = true;

                obj_load_group.DoWork += load_items_obj_DoWork;
                obj_load_group.RunWorkerCompleted += load_items_obj_RunWorkerCompleted;
                obj_load_group.ProgressChanged += load_items_obj_ProgressChanged;

                obj_load_group.RunWorkerAsync();


                // Set after the worker starts; progress reports cannot overwrite it before this
                // method returns.
                tts_msg.Text = "Load product.";
                tts_prograss.Visible = true;
                loading_panel.Visible = true;
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Runs on a pool thread; any failure leaves e.Result null for the completion handler.
        /// </summary>
        private void load_items_obj_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                (sender as BackgroundWorker).ReportProgress(2);

                // MasterType 4 on FillUnderGroup; the reply is treated as the product list.
                string post_data = "{'MasterType':'4'}";
                string url = weblink + "/InceptionService.asmx/FillUnderGroup";

                string post_return_val = Form2.get_data_from_webservice(url, post_data);
                e.Result = post_return_val;


                (sender as BackgroundWorker).ReportProgress(50);
            }
            catch (WebException ex)
            {
                string stringRes = "";

                if (ex.Response != null)
                    using (var response = ex.Response)
                    using (var dataStream = response.GetResponseStream())
                    using (var reader = new StreamReader(dataStream))
                    {
                        stringRes += reader.ReadToEnd();
                    }

                Form1.Log_info(stringRes);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Runs on the UI thread for the reports 2 and 50 sent by the worker.
        /// </summary>
        private void load_items_obj_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (!tts_prograss.Visible)
                    tts_prograss.Visible = true;

                loading_panel.Visible = true;
                tts_msg.Text = "Fetching product.";
                tts_prograss.Value = e.ProgressPercentage;

            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        /// <summary>
        /// Raw product list from the last load, passed on to the item movement window.
        /// </summary>
        List<object> items;
        /// <summary>
        /// Builds the product combo's data table and its autocomplete list from the reply.
        /// </summary>
        private void load_items_obj_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                //---------------
                tts_prograss.Value = 60;

                //-----------------
                string post_return_val = Convert.ToString(e.Result);

                // The product reply has the same {"d": [ ... ]} shape as the group reply.
                var dict_1 = MiniJSON.Json.Deserialize(post_return_val) as Dictionary<string, object>;
                var post_status = dict_1["d"] as List<object>;
                //--------------------
                items = post_status;
                //--------------------
                DataTable dt_item = new DataTable();
                AutoCompleteStringCollection dt_item_source = new AutoCompleteStringCollection();
                //---------------------------
                for (int i = 0; i < post_status.Count; i++)
                {
                    // Reset for each element, then assigned below.
                    DataRow r_dr = null;
                    var dict = post_status[i] as Dictionary<string, object>;
                    // The first element also adds a blank row with every column set to "", so the
                    // combo starts with an empty choice whose SelectedValue is not a number;
                    // btnGetItemList_Click reads that as all products.
                    if (i == 0)
                    {
                        for (int j = 0; j < dict.Keys.Count; j++)
                        {
                            dt_item.Columns.Add(dict.Keys.ElementAt(j));
                }

                        // The blank row is added after the columns exist but before any data row,
                        // so it is row 0.
                        r_dr = dt_item.Rows.Add();
                        for (int j = 0; j < dict.Keys.Count; j++)
                        {
                            r_dr[dict.Keys.ElementAt(j)] = "";
                        }

                        //----------------------------------

                        //---------------------------------
                    }

                    // Each element, the first included, gets its own data row after the blank one.
                    r_dr = dt_item.Rows.Add();

                    for (int j = 0; j < dict.Keys.Count; j++)
                    {
                        // Keys not present in the first element are skipped.
                        if (dt_item.Columns.Contains(dict.Keys.ElementAt(j)))
                            r_dr[dict.Keys.ElementAt(j)] = dict[dict.Keys.ElementAt(j)];
                    }
                    // Every product must carry a name key; a missing key throws, and the load ends
                    // in the catch with the combo unbound.
                    dt_item_source.Add(dict["name"].ToString());
                    //-------------------------
                }

                // id is what SelectedValue returns later, and name is what the combo shows.
                txtItemName.DataSource = dt_item;
                txtItemName.DisplayMember = "name";
                txtItemName.ValueMember = "id";

                // The loading panel and bar are reset before the movement window is filled.
                loading_panel.Visible = false;
                tts_prograss.Value = 0;
                tts_msg.Text = "";

                // The movement window receives the same parsed product list.
                obj_item_movment.fill_item(items);

                //=============
                txtItemName.AutoCompleteCustomSource = dt_item_source;
                //================
            }
            catch (Exception ex)
            {
                // A failure hides the loading panel so the screen stays usable.
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                loading_panel.Visible = false;
            }
        }
        #endregion
        //------------------------------


        #region Get Data from webservice

        private void btnGetItemList_Click(object sender, EventArgs e)
        {
            // Builds the request body from the filter controls and starts the item-detail fetch.
            try
            {
                // The checkbox combo's text is a comma-separated list of group names.
                string select_group_name = txt_Group1.Text;

                //----------------------
                string[] items_array_seg = select_group_name.Split(',');
                //------------
                List<string> list_group_ids = new List<string>();

                // Each part is matched, trimmed and case-insensitively, against item_groups, and
                // the first equal name supplies the id; unmatched parts are skipped. Example: text
                // "Soap, Oil" with groups {1, soap} and {2, OIL} gives ParentGrp "1,2".
                for (int i = 0; i < items_array_seg.Length; i++)
                {
                    string old_group_id = items_array_seg[i];

                    // item_groups is null until the group load completes, so a click before then
                    // throws into the catch and nothing is fetched.
                    for (int j = 0; j < item_groups.Count; j++)
                    {
                        var item_group_dict = item_groups[j] as Dictionary<string, object>;

                        string item_name = "";
                        string item_id = "";

                        if (item_group_dict.Keys.Contains("id"))
                            item_id = Convert.ToString(item_group_dict["id"]);

                        if (item_group_dict.Keys.Contains("name"))
                            item_name = Convert.ToString(item_group_dict["name"]);


                        // Names are compared whole, not as substrings, so "Oil" does not match a
                        // group named "Hair Oil".
                        if (old_group_id.Trim().ToLower() == item_name.Trim().ToLower())
                        {
                            list_group_ids.Add(item_id);
                            break;
                        }
                    }
                }

                //-------------------

                //======================
                if (!login_or_not())
                    login_me();
                //=====================

                Dictionary<string, string> data_dic = new Dictionary<string, string>();

                // Defaults are % for product and group, method 0 and SetVal 0; each is replaced
                // below only when the user supplied something.
                data_dic.Add("ProductId", "%");
                data_dic.Add("ParentGrp", "%");
                data_dic.Add("hasBarcodeExcel", "");
                data_dic.Add("method", "0");
                data_dic.Add("SetVal", "0");
                data_dic.Add("chkCondition1", "false");

                // With no matched group the request asks for every group.
                if (list_group_ids.Count > 0)
                    data_dic["ParentGrp"] = string.Join(",", list_group_ids.ToArray());
                else
                    data_dic["ParentGrp"] = "%";

                // Stays 0 when SelectedValue does not parse.
                int item_id1 = 0;

                // The blank first row and free text give no parsable id, so ProductId stays %.
                if (int.TryParse(Convert.ToString(txtItemName.SelectedValue), out item_id1))
                    data_dic["ProductId"] = item_id1.ToString();

                // The combo text is mapped to a method code; text other than the four listed
                // entries is passed through lowercased.
                string search_type = txtSearchType.Text.ToLower().Trim();
                if (search_type == "none")
                    search_type = "0";
                else if (search_type == "minimum stock")
                    search_type = "1";
                else if (search_type == "equal to")
                    search_type = "2";
                else if (search_type == "maximum stock")
                    search_type = "3";

                // The uploaded name is used once: it goes into the request, is cleared, and
                // file_upload tells the completion to show the Form5 dialog.
                if (!string.IsNullOrEmpty(upload_file_name))
                {
                    data_dic["hasBarcodeExcel"] = upload_file_name;
                    // Clearing here means a second click fetches without the file.
                    upload_file_name = "";
                    file_upload = true;
                }

                // Set after the upload check but before SetVal, which depends on it.
                data_dic["method"] = search_type;

                // SetVal is sent only for a search type other than None; its text is not checked
                // here.
                if (search_type != "0")
                    data_dic["SetVal"] = txtSetValue.Text.Trim();

                // Passed as text, "true" or the default "false".
                if (chk_rem_0_brcd.Checked)
                    data_dic["chkCondition1"] = "true";

                //-----------------

                if (string.IsNullOrEmpty(data_dic["hasBarcodeExcel"]))
                {
                    // For a plain fetch every grid row after the first is removed before the
                    // request; a fetch after an upload keeps the rows until the new table is
                    // bound.
                    for (int i = dataGridView1.Rows.Count - 1; i >= 1; i--)
                    {
                        dataGridView1.Rows.RemoveAt(1);
                    }
                }

                // Serializing the dictionary quotes every typed value as JSON, unlike the
                // single-quoted literal bodies elsewhere.
                JavaScriptSerializer json = new JavaScriptSerializer();

                string post_bodt = json.Serialize(data_dic);

                // Each click starts its own worker, and each completion rebinds the grid with its
                // own table.
                BackgroundWorker obj_load_list = new BackgroundWorker();
                obj_load_list.WorkerReportsProgress = true;
                obj_load_list.WorkerSupportsCancellation = true;

                obj_load_list.DoWork += load_itemsdetails_obj_DoWork;
                obj_load_list.RunWorkerCompleted += load_itemsdetails_obj_RunWorkerCompleted;
                obj_load_list.ProgressChanged += load_itemsdetails_obj_ProgressChanged;

                // The JSON body is handed to the worker as its argument.
                obj_load_list.RunWorkerAsync(post_bodt);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Runs on a pool thread; any failure leaves e.Result null.
        /// </summary>
        private void load_itemsdetails_obj_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                (sender as BackgroundWorker).ReportProgress(2);

                // The serialized filter body built on the UI thread.
                string post_body = e.Argument as string;

                // This page's methods also serve the temp save and clear calls below.
                string url = weblink + "/ViewForm/InventoryBook/ItemStockScanWithBarcode.aspx/ViewMenu_ItemScanWithBarcode";

                string post_return_val = Form2.get_data_from_webservice(url, post_body);
                e.Result = post_return_val;


                (sender as BackgroundWorker).ReportProgress(50);
            }
            catch (WebException ex)
            {
                string stringRes = "";

                if (ex.Response != null)
                    using (var response = ex.Response)
                    using (var dataStream = response.GetResponseStream())
                    using (var reader = new StreamReader(dataStream))
                    {
                        stringRes += reader.ReadToEnd();
                    }

                Form1.Log_info(stringRes);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Runs on the UI thread for the reports 2 and 50.
        /// </summary>
        private void load_itemsdetails_obj_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (!tts_prograss.Visible)
                    tts_prograss.Visible = true;

                loading_panel.Visible = true;
                tts_msg.Text = "Fetching product detail with stocks.";
                tts_prograss.Value = e.ProgressPercentage;

            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Builds the grid table from the reply, binds it, runs calculate__sum, then builds a Form5
        /// from the lists calculate__sum just refilled.
        /// </summary>
        private void load_itemsdetails_obj_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                //-------------------------
                tts_prograss.Value = 60;
                // Both bars move together so the panel and the status strip show the same
                // progress.
                progressBar1.Value = 60;
                //-------------------------
                string post_return_val = Convert.ToString(e.Result);

                // A null or empty result fails in the inner try below and is reported as No
                // records found.
                var dict_1 = MiniJSON.Json.Deserialize(post_return_val) as Dictionary<string, object>;
                List<object> post_status = null;

                // Taken from the first row's s10 value.
                var tab_head = "";
                try
                {
                    // d is either a list whose first element is the row list, or the row list
                    // itself: when the first element is a dictionary, the cast gives null and d is
                    // used directly. An empty or missing d throws and is reported as No records
                    // found.
                    post_status = (dict_1["d"] as List<object>)[0] as List<object>;

                    if (post_status == null)
                        post_status = dict_1["d"] as List<object>;
                }
                catch (Exception ex)
                {
                    Form1.Log_info(ex.Message);
                    Form1.Log_info(ex.StackTrace);
                    throw new Exception("No records found.");
                }
                //-------------
                DataTable dt_groups = new DataTable();
                // Column names must equal the designer columns' DataPropertyName values, since the
                // grid binds by those names; every column here has a matching designer column.
                dt_groups.Columns.Add("id");
                dt_groups.Columns.Add("s1");
                dt_groups.Columns.Add("s2");
                dt_groups.Columns.Add("s3");
                dt_groups.Columns.Add("s5");
                dt_groups.Columns.Add("s6");
                dt_groups.Columns.Add("s7");
                dt_groups.Columns.Add("s8");
                dt_groups.Columns.Add("s9");
                dt_groups.Columns.Add("s10");
                dt_groups.Columns.Add("s11");
                dt_groups.Columns.Add("s12");
                dt_groups.Columns.Add("s13");
                dt_groups.Columns.Add("s14");
                //--------------
                List<string> list_item_not_in_excel = new List<string>();
                // Holds the previous row's product name: in a run of rows with the same name, only
                // the first shows name, group, unit and stock in hand. Example: rows named A, A, B
                // show A, blank, B.
                string temp_itm_names = "";
                for (int i = 0; i < post_status.Count; i++)
                {
                    var dict = post_status[i] as Dictionary<string, object>;
                    var dr = dt_groups.Rows.Add();

                    #region compare_item_name
                    string item_name = "";
                    string stock_in_hand = "";
                    string group_name = "";
                    string unit = "";
                    if (dict.Keys.Contains("s1"))
                        item_name = Convert.ToString(dict["s1"]);

                    if (dict.Keys.Contains("s9"))
                        stock_in_hand = Convert.ToString(dict["s9"]);

                    if (dict.Keys.Contains("s7"))
                        group_name = Convert.ToString(dict["s7"]);


                    if (dict.Keys.Contains("s5"))
                        unit = Convert.ToString(dict["s5"]);

                    // Only consecutive rows are compared, so the same product split by another
                    // product shows its name again.
                    if (temp_itm_names == item_name)
                    {
                        item_name = "";
                        stock_in_hand = "";
                        group_name = "";
                        unit = "";
                    }
                    else
                        temp_itm_names = item_name;
                    #endregion

                    // id is kept on every row, so rows with a blanked name still map to their
                    // product.
                    if (dict.Keys.Contains("id"))
                        dr["id"] = dict["id"];

                    if (dict.Keys.Contains("s1"))
                        dr["s1"] = item_name;

                    if (dict.Keys.Contains("s2"))
                        dr["s2"] = dict["s2"];

                    if (dict.Keys.Contains("s3"))
                        dr["s3"] = dict["s3"];

                    if (dict.Keys.Contains("s5"))
                        dr["s5"] = unit;

                    if (dict.Keys.Contains("s6"))
                        dr["s6"] = dict["s6"];

                    if (dict.Keys.Contains("s7"))
                        dr["s7"] = group_name;

                    // A blank barcode is shown as NA; scanning, recalculation and double-click map
                    // NA back to empty, and saving maps empty to NA.
                    if (dict.Keys.Contains("s8"))
                        dr["s8"] = string.IsNullOrEmpty(Convert.ToString(dict["s8"]).Trim()) ? "NA" : dict["s8"];

                    if (dict.Keys.Contains("s9"))
                        dr["s9"] = stock_in_hand;

                    // Price is kept as trimmed text.
                    if (dict.Keys.Contains("s14"))
                        dr["s14"] = Convert.ToString(dict["s14"]).Trim();


                    // Diff and Scan Qty start at 0; calculate__sum overwrites Diff, and Scan Qty
                    // is replaced just below.
                    dr["s10"] = "0";

                    dr["s11"] = "0";

                    // Scan Qty takes the reply's s11 as a number, 0 when not numeric; the s11, s6
                    // and s3 keys must all be present or the indexer throws.
                    double stock = 0;
                    double.TryParse(Convert.ToString(dict["s11"]), out stock);
                    dr["s11"] = stock;

                    // stock becomes Scan Qty plus Ttl Scan Qty; a row counts as not scanned when
                    // that sum is 0 while the item/barcode stock is above 0. Example: s11 0, s6 0,
                    // s3 5 with barcode B1 adds B1 to the list.
                    double s6 = 0;
                    double.TryParse(Convert.ToString(dict["s6"]), out s6);
                    stock += s6;

                    double s3 = 0;
                    double.TryParse(dict["s3"].ToString(), out s3);

                    // Barcodes that are empty or "0" are left out of that list.
                    if (stock == 0 && s3 > 0)
                    {
                        //---------------------
                        if (!string.IsNullOrEmpty(Convert.ToString(dict["s8"])) && Convert.ToString(dict["s8"]) != "0")
                            list_item_not_in_excel.Add(Convert.ToString(dict["s8"]));
                    }

                    // Only the first row's s10 is read, as the heading passed to Form5; every
                    // row's own s10 column is set to 0 above.
                    if (i == 0)
                        tab_head = Convert.ToString(dict["s10"]);


                    // Excess and Short start at 0 and are set by calculate__sum.
                    dr["s12"] = "0";
                    dr["s13"] = "0";
                }

                // Marks that the table is built and binding comes next.
                tts_prograss.Value = 70;
                progressBar1.Value = 70;

                // Binding replaces the rows left from before; every table column has a designer
                // column with the same DataPropertyName.
                dataGridView1.DataSource = dt_groups;

                // The two button columns sit between Scan Qty and Diff Qty, next to the count they
                // change; the hidden id column is not placed.
                dataGridView1.Columns["dgv_ProductName"].DisplayIndex = 0;
                dataGridView1.Columns["dgv_GroupName"].DisplayIndex = 1;
                dataGridView1.Columns["dgv_Unit"].DisplayIndex = 2;
                dataGridView1.Columns["dgv_price"].DisplayIndex = 3;
                dataGridView1.Columns["dgv_criticalLevel"].DisplayIndex = 4;
                dataGridView1.Columns["dgv_StockInHand"].DisplayIndex = 5;
                dataGridView1.Columns["dgv_Barcode"].DisplayIndex = 6;
                dataGridView1.Columns["dgv_Stock"].DisplayIndex = 7;
                dataGridView1.Columns["dgv_TtlScanQty"].DisplayIndex = 8;
                dataGridView1.Columns["dgv_ScanQty"].DisplayIndex = 9;
                dataGridView1.Columns["dgv_Scan_Sum"].DisplayIndex = 10;
                dataGridView1.Columns["dgv_Scan_Sub"].DisplayIndex = 11;
                dataGridView1.Columns["dgv_DiffQty"].DisplayIndex = 12;
                dataGridView1.Columns["dgv_excess"].DisplayIndex = 13;
                dataGridView1.Columns["dgv_short"].DisplayIndex = 14;

                // Only Scan Qty is left editable; typing there runs through
                // dataGridView1_EditingControlShowing.
                dataGridView1.Columns["dgv_ProductName"].ReadOnly = true;
                dataGridView1.Columns["dgv_GroupName"].ReadOnly = true;
                dataGridView1.Columns["dgv_Unit"].ReadOnly = true;
                dataGridView1.Columns["dgv_price"].ReadOnly = true;
                dataGridView1.Columns["dgv_criticalLevel"].ReadOnly = true;
                dataGridView1.Columns["dgv_StockInHand"].ReadOnly = true;
                dataGridView1.Columns["dgv_Barcode"].ReadOnly = true;
                dataGridView1.Columns["dgv_Stock"].ReadOnly = true;
                dataGridView1.Columns["dgv_Scan_Sum"].ReadOnly = true;
                dataGridView1.Columns["dgv_Scan_Sub"].ReadOnly = true;
                dataGridView1.Columns["dgv_DiffQty"].ReadOnly = true;
                dataGridView1.Columns["dgv_TtlScanQty"].ReadOnly = true;
                dataGridView1.Columns["dgv_excess"].ReadOnly = true;
                dataGridView1.Columns["dgv_short"].ReadOnly = true;

                // Numeric columns are right-aligned; the text columns keep the designer's left
                // alignment.
                dataGridView1.Columns["dgv_price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["dgv_criticalLevel"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["dgv_StockInHand"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["dgv_Stock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["dgv_TtlScanQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["dgv_ScanQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["dgv_DiffQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["dgv_excess"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns["dgv_short"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dataGridView1.Refresh();
                //================================
                tts_prograss.Value = 80;
                progressBar1.Value = 80;
                // calculate__sum fills Diff, Excess and Short for every row and refills the three
                // shared lists that the Form5 constructor below receives.
                calculate__sum();

                //=======================                
                loading_panel.Visible = false;
                tts_prograss.Value = 0;
                progressBar1.Value = 0;
                // Cleared before the dialog so the status line is empty while it is open.
                tts_msg.Text = "";
                //-----------------

                obj_form = new Form5(tab_head, list_item_not_in_excel, list_diff, list_shortStock, list_excessStock);
                // A Form5 is built after every fetch but shown automatically only after an upload;
                // btnShowBarcodeFiles_Click can show it later.
                if (file_upload)
                {
                    obj_form.BringToFront();
                    // Shown modally, so the rest of this handler waits until it closes.
                    obj_form.ShowDialog();
                }
                // Reset so the next plain fetch does not open the dialog.
                file_upload = false;
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);

                // The message is shown, including the No records found text raised above.
                tts_msg.Text = ex.Message;

                loading_panel.Visible = false;
                tts_prograss.Value = 0;
                progressBar1.Value = 0;
                // Reset on failure too, so a failed upload fetch does not open the dialog on the
                // next fetch.
                file_upload = false;
            }
        }
        /// <summary>
        /// Draws a 1-based row number in the row header, 10 and 4 pixels inside the row's top-left
        /// corner; row index 0 shows 1.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(((DataGridView)sender).RowHeadersDefaultCellStyle.ForeColor))
            {
                // Uses the row's font, or the grid's font when the row has none.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font ?? ((DataGridView)sender).Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 4);
            }
        }
        /// <summary>
        /// Handles the + and - button columns.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only a click on a button column in a data row changes anything; header clicks
                // have RowIndex -1 and are ignored.
                var dgv = (DataGridView)sender;

                if (dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    double cell_tab_val = 0;
                    // A blank or non-numeric Scan Qty counts as 0, so + on an empty cell gives
                    // 1.00 and - gives -1.00; the count can go below zero.
                    double.TryParse(Convert.ToString(dgv.Rows[e.RowIndex].Cells["dgv_ScanQty"].Value), out cell_tab_val);

                    if (dgv.Columns[e.ColumnIndex].Name == "dgv_Scan_Sum")
                    {
                        cell_tab_val += 1;
                    }
                    else if (dgv.Columns[e.ColumnIndex].Name == "dgv_Scan_Sub")
                    {
                        cell_tab_val -= 1;
                    }

                    // Stored as text with two decimals, the same format the barcode scan writes.
                    dgv.Rows[e.RowIndex].Cells["dgv_ScanQty"].Value = cell_tab_val.ToString("0.00");

                    //---------------------
                    double total_qty = 0;
                    double.TryParse(Convert.ToString(dgv.Rows[e.RowIndex].Cells["dgv_TtlScanQty"].Value), out total_qty);

                    // Both scan counts together are compared with the item/barcode stock.
                    double total_qty_1 = cell_tab_val + total_qty;


                    double item_stk = 0;
                    double.TryParse(Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["dgv_Stock"].Value), out item_stk);

                    // The value written to Diff Qty here is replaced when calculate__sum below
                    // recomputes stock minus both scan counts for every row.
                    if (item_stk > 0)
                        item_stk -= total_qty_1;
                    else
                        item_stk += total_qty_1;

                    //---------------------

                    dataGridView1.Rows[e.RowIndex].Cells["dgv_DiffQty"].Value = item_stk.ToString("0.00");

                    // The teal tint marks a touched row; calculate__sum tints any row with a
                    // non-zero count in the same way.
                    dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(113, 207, 208);
                    calculate__sum();
                }
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Attaching a handler to DataError keeps the grid from showing its own error dialog, for
        /// example when a typed value cannot be committed to the bound table.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// Replaces the designer's title once the form loads.
        /// </summary>
        private void Form4_Load(object sender, EventArgs e)
        {
            try
            {
                // The firm name comes from code_class.
                this.Text = " TORLAVO Stock Audit ( V:10012022 )  -: " + code_class.firm_name + " :-";
            }
            catch (Exception ex)
            {
                tts_msg.Text = ex.Message;
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        long flage_abort_old_Serch = 0;
        /// <summary>
        /// Runs for every key typed into the box, not only Enter; the loading panel is shown on
        /// each key and hidden again unless the key is Enter with a non-empty code.
        /// </summary>
        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                tts_msg.Text = "Finding barcode";
                //-------------

                tts_prograss.Visible = true;
                loading_panel.Visible = true;
                tts_prograss.Value = 5;
                progressBar1.Value = 5;

                //------------

                long ticks_now = new DateTime().Ticks;

                // NA is the grid's mark for a missing barcode, so typing it is treated as no
                // barcode and never matches.
                string scanned_barcode = txtBarcode.Text.Trim();

                if (scanned_barcode.Trim().ToUpper() == "NA")
                    scanned_barcode = "";

                //-----------------
                if (e.KeyChar == '\r' && !string.IsNullOrEmpty(scanned_barcode))
                {
                    //---------------
                    bool process_finish = false;
                    // A linear scan from the top: the first row whose barcode equals the typed
                    // code, ignoring case, gets one more count, so a later row with the same
                    // barcode is not counted here.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        string row_barcode = Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Barcode"].Value);

                        if (row_barcode == "NA")
                            row_barcode = "";

                        if (row_barcode.Equals(scanned_barcode, StringComparison.OrdinalIgnoreCase))
                        {
                            //----------
                            process_finish = true;
                            double scanned_qty = 0;
                            double.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_ScanQty"].Value), out scanned_qty);
                            // Example: Scan Qty 2.00 and Stock 10 give Scan Qty 3.00 and a first
                            // Diff of 7.00, which calculate__sum then recomputes with Ttl Scan Qty
                            // included.
                            scanned_qty += 1;

                            dataGridView1.Rows[i].Cells["dgv_ScanQty"].Value = scanned_qty.ToString("0.00");

                            dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(113, 207, 208);
                            //--------------------------------------
                            double total_stk = 0;
                            double.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Stock"].Value), out total_stk);
                            total_stk -= scanned_qty;

                            dataGridView1.Rows[i].Cells["dgv_DiffQty"].Value = total_stk.ToString("0.00");

                            // Moving the current cell and scrolling brings the counted row into
                            // view; the text box keeps the code, so another Enter counts it again.
                            dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["dgv_ScanQty"];
                            dataGridView1.FirstDisplayedScrollingRowIndex = i;
                            break;
                        }
                        //---------------------------
                        if (ticks_now != flage_abort_old_Serch)
                        {
                            break;
                        }
                        //------------------
                    }
                    //-----------------
                    tts_prograss.Value = 100;
                    progressBar1.Value = 100;

                    // Runs whether or not a row matched.
                    calculate__sum();

                    if (!process_finish)
                    {
                        // A box is shown for each miss, in addition to the status text.
                        MessageBox.Show(this, "Barcode not found.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tts_msg.Text = "Barcode not found.";
                    }
                    else
                    {
                        tts_msg.Text = "Barcode exist.";
                    }
                    //------------
                    loading_panel.Visible = false;
                    tts_prograss.Value = 0;
                    progressBar1.Value = 0;
                    //----------------
                }
                else
                {
                    // Any other key resets the panel and bars shown at the top.
                    loading_panel.Visible = false;
                    tts_prograss.Value = 0;
                    progressBar1.Value = 0;
                }

            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        /// <summary>
        /// Only the Scan Qty column gets live recalculation while typing; the cast expects the
        /// text-box editor that column's cells use.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //-------------------
            try
            {
                // The current cell is the one entering edit mode.
                int curr_cell_index = dataGridView1.CurrentCell.ColumnIndex;

                if (dataGridView1.Columns[curr_cell_index].Name == "dgv_ScanQty")
                {
                    //===================
                    TextBox cntObject = e.Control as TextBox;
                    cntObject.TextChanged += new EventHandler(cntObject_TextChanged);
                    //====================

                }
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }

        /// <summary>
        /// Recomputes from the editor's text on each keystroke; text that does not parse counts as
        /// 0. Example: typing 4 with Ttl Scan Qty 3 and Stock 10 gives Diff 3.00.
        /// </summary>
        private void cntObject_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The row is taken from CurrentCell, which is the cell being edited.
                int curr_row_index = dataGridView1.CurrentCell.RowIndex;

                double tab_val = 0;
                double.TryParse((sender as TextBox).Text, out tab_val);

                //----------------------
                double ttl_val = 0;
                double.TryParse(Convert.ToString(dataGridView1.Rows[curr_row_index].Cells["dgv_TtlScanQty"].Value), out ttl_val);
                tab_val += ttl_val;

                double item_stk = 0;
                double.TryParse(Convert.ToString(dataGridView1.Rows[curr_row_index].Cells["dgv_Stock"].Value), out item_stk);

                item_stk -= tab_val;

                // Written straight away so the row shows the new Diff before the full
                // recalculation.
                dataGridView1.Rows[curr_row_index].Cells["dgv_DiffQty"].Value = item_stk.ToString("0.00");
 
                //---------------------
                dataGridView1.Rows[curr_row_index].DefaultCellStyle.BackColor = Color.FromArgb(113, 207, 208);

                // calculate__sum reads the cells, so the typed quantity goes into its cell first.
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                calculate__sum();
                //=====================
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }

        //----------------------------
        public List<Dictionary<string, string>> list_shortStock = new List<Dictionary<string, string>>();
        /// <summary>
        /// These three lists are replaced with new instances on every calculate__sum run, and an
        /// old instance is not changed after that, so Form5 and Form9 see the rows of the run
        /// before they were created.
        /// </summary>
        public List<Dictionary<string, string>> list_excessStock = new List<Dictionary<string, string>>();

        /// <summary>
        /// Rows whose Diff is not zero; list_shortStock holds those above zero and list_excessStock
        /// those below.
        /// </summary>
        public List<Dictionary<string, string>> list_diff = new List<Dictionary<string, string>>();

        long flag_calculate__sum = 0;
        /// <summary>
        /// Walks every grid row, sets Diff = Item/Bar Stk − (Ttl Scan Qty + Scan Qty), splits it
        /// into Short when above zero or Excess when below, and sums columns into the footer boxes.
        /// </summary>
        public void calculate__sum()
        {
            try
            {
                int item_id = 0;
                long ticks_now = new DateTime().Ticks;

                double ttl_sum = 0;
                double tab_sum = 0;
                double ttl_pur_qty = 0;
                double ttl_sell_qty = 0;
                double ttl_ttl_sell_qty = 0;
                double ttl_diff_qty = 0;
                double ttl_rc_qty = 0;
                double ttl_stock_in_hand = 0;
                double ttl_excess = 0;
                double ttl_short = 0;
                double ttl_scan_qty = 0;
                double ttl_all_stock_in_hand = 0;

                double total_qty_1 = 0;

                string barcodeNo = "";

                // Rebuilt from scratch each call, so they reflect the grid as of the last
                // recalculation.
                list_shortStock = new List<Dictionary<string, string>>();
                list_excessStock = new List<Dictionary<string, string>>();

                list_diff = new List<Dictionary<string, string>>();

                // Remembers the first non-empty name per item id, because later rows of the same
                // product show a blank name; those rows take the remembered name into the lists.
                Dictionary<string, string> dict_item_name_id = new Dictionary<string, string>();

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Per-row values are reset at the start of each row, since TryParse leaves 0
                    // on failure anyway but the running totals must not carry over.
                    ttl_sum = 0;
                    tab_sum = 0;
                    ttl_ttl_sell_qty = 0;
                    item_id = 0;
                    ttl_stock_in_hand = 0;
                    total_qty_1 = 0;
                    //------------------
                    string item_name = Convert.ToString(dataGridView1.Rows[i].Cells["dgv_ProductName"].Value);

                    // Cells are read as text and parsed, so a blank or text cell counts as 0.
                    double.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_StockInHand"].Value), out ttl_stock_in_hand);
                    double.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Stock"].Value), out ttl_sum);

                    double.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_TtlScanQty"].Value), out ttl_ttl_sell_qty);
                    double.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_ScanQty"].Value), out tab_sum);

                    int.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Id"].Value), out item_id);
                    barcodeNo = Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Barcode"].Value);

                    //-------------------

                    double.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Barcode"].Value), out ttl_rc_qty);

                    // Only the first non-empty name for an id is stored.
                    if (!dict_item_name_id.Keys.Contains(item_id.ToString()))
                    {
                        if (!string.IsNullOrEmpty(item_name))
                            dict_item_name_id.Add(item_id.ToString(), item_name);
                    }

                    // Example: rows (id 7, "Rice") then (id 7, blank) both report "Rice" in the
                    // lists.
                    if (string.IsNullOrEmpty(item_name) && dict_item_name_id.Keys.Contains(item_id + ""))
                    {
                        item_name = dict_item_name_id[item_id + ""];
                    }

                    // The NA mark is reported as an empty barcode in the lists.
                    if (barcodeNo.ToUpper().Trim() == "NA")
                        barcodeNo = "";

                    //=========================
                    if (Math.Abs(tab_sum) > 0 || Math.Abs(ttl_ttl_sell_qty) > 0)
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(113, 207, 208);
                    //--------------------------

                    total_qty_1 = ttl_sum - (ttl_ttl_sell_qty + tab_sum);

                    //---------------------
                    ttl_pur_qty += ttl_sum;
                    // Totals of Item/Bar Stk, Ttl Scan Qty, Scan Qty and Stock In Hand.
                    ttl_sell_qty += ttl_ttl_sell_qty;
                    ttl_scan_qty += tab_sum;
                    ttl_all_stock_in_hand += ttl_stock_in_hand;

                    // Example: Stock 10, Ttl Scan 3 and Scan 4 give Diff 3.00 and Short 3.00;
                    // Stock 10 with scans 8 and 5 give Diff -3.00 and Excess 3.00.
                    dataGridView1.Rows[i].Cells["dgv_DiffQty"].Value = total_qty_1.ToString("0.00");

                    // The Diff total keeps signs, so shorts and excesses cancel out in it.
                    ttl_diff_qty += total_qty_1;

                    //-----------Deficinacy in stock like excess/short
                    Dictionary<string, string> dict_1 = new Dictionary<string, string>();

                    // The same dictionary goes into list_diff and into either the short or the
                    // excess list, so both lists share it.
                    dict_1.Add("item_id", item_id.ToString());
                    dict_1.Add("itm_nm", item_name);
                    dict_1.Add("barcode", barcodeNo);
                    dict_1.Add("qty", total_qty_1.ToString("0.00"));

                    // Rows with zero difference go into none of the lists.
                    if (total_qty_1 < 0 || total_qty_1 > 0)
                        list_diff.Add(dict_1);

                    if (total_qty_1 > 0)
                    {
                        // Short and Excess are always written, so a row that was short and is now
                        // even shows 0.00 in both.
                        dataGridView1.Rows[i].Cells["dgv_short"].Value = Math.Abs(total_qty_1).ToString("0.00");
                        ttl_short += Math.Abs(total_qty_1);

                        //-------------
                        list_shortStock.Add(dict_1);
                        //------------
                    }
                    else
                        dataGridView1.Rows[i].Cells["dgv_short"].Value = "0.00";

                    if (total_qty_1 < 0)
                    {
                        dataGridView1.Rows[i].Cells["dgv_excess"].Value = Math.Abs(total_qty_1).ToString("0.00");
                        ttl_excess += Math.Abs(total_qty_1);
                        //-------------
                        list_excessStock.Add(dict_1);
                        //------------
                    }
                    else
                        dataGridView1.Rows[i].Cells["dgv_excess"].Value = "0.00";
                    //------------------

                    //----------------------

                    if (flag_calculate__sum != ticks_now)
                        return;
                }

                // Footer totals are written only after the loop ends; txt_total_scan_qty shows the
                // summed Ttl Scan Qty and txtScanQty the summed Scan Qty.
                txtTotleQty.Text = ttl_pur_qty.ToString("0.00");
                txt_total_scan_qty.Text = ttl_sell_qty.ToString("0.00");
                txtScanQty.Text = ttl_scan_qty.ToString("0.00");
                // Signed total, unlike the Excess and Short totals below.
                txtDiffQty.Text = ttl_diff_qty.ToString("0.00");
                txtStockInHand.Text = ttl_all_stock_in_hand.ToString("0.00");
                // Excess and Short are totals of absolute values.
                txtExcess.Text = ttl_excess.ToString("0.00");
                txtShort.Text = ttl_short.ToString("0.00");
            }
            catch (Exception ex)
            {
                // A failure leaves the footer boxes with their previous values.
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }

        #region Scan qty grid to temp tab
        /// <summary>
        /// Sends every row with a non-zero Scan Qty to the server's temp table.
        /// </summary>
        private void btnSaveTemp_Click(object sender, EventArgs e)
        {
            try
            {
                // The user can cancel before anything is sent.
                DialogResult res = MessageBox.Show(this, "Do you want to save scan items.", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (res == DialogResult.No)
                    return;
                //--------------
                //======================
                if (!login_or_not())
                    login_me();
                //=====================
                tts_msg.Text = "Saving data to temp table";


                // Rows are encoded as id,stock,scan,barcode, each followed by an underscore.
                // Example: id 12, stock 10, scan 3 and no barcode give "12,10,3,NA_".
                string post_data = "";
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // The id is read on every row, including repeat rows of a product.
                    string org_item_id = Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Id"].Value);
                    string barcodeNo = Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Barcode"].Value);
                    //----------------
                    string item_ses_qty = Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Stock"].Value);
                    //-------------------
                    double item_tck_qty = 0;

                    // Negative counts count as non-zero and are sent.
                    double.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_ScanQty"].Value), out item_tck_qty);

                    // A blank barcode is sent as NA.
                    if (string.IsNullOrEmpty(barcodeNo.Trim()))
                        barcodeNo = "NA";

                    if (item_tck_qty != 0)
                    {
                        // The scan count is written through double's default formatting, so 3.00
                        // in the cell becomes 3.
                        post_data += org_item_id + "," + item_ses_qty + "," + item_tck_qty + "," + barcodeNo + "_";
                    }
                }



                // The worker is made once and reused; its handlers are attached only at creation,
                // so each runs once per save.
                if (save_scan_to_temp == null)
                {
                    save_scan_to_temp = new BackgroundWorker();

                    save_scan_to_temp.WorkerSupportsCancellation = true;
                    save_scan_to_temp.WorkerReportsProgress = true;

                    save_scan_to_temp.DoWork += save_scan_to_temp_DoWork;
                    save_scan_to_temp.ProgressChanged += save_scan_to_temp_ProgressChanged;
                    save_scan_to_temp.RunWorkerCompleted += save_scan_to_temp_RunWorkerCompleted;
                }

                // A click while a save is running, or with no rows to send, sends nothing.
                if (!save_scan_to_temp.IsBusy && !string.IsNullOrEmpty(post_data))
                {
                    save_scan_to_temp.RunWorkerAsync(post_data);
                }

            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }
        /// <summary>
        /// Created on the first save and kept for later ones.
        /// </summary>
        BackgroundWorker save_scan_to_temp = null;
        /// <summary>
        /// Runs on a pool thread; failure leaves e.Result null.
        /// </summary>
        private void save_scan_to_temp_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string argu = e.Argument as string;

                // The encoded rows and the user name are serialized, so a quote in them stays
                // inside its field.
                string post_body = new JavaScriptSerializer().Serialize(new Dictionary<string, string> { { "strData", argu }, { "Curr_username", UserName } });


                // Same page as the item-detail fetch.
                string url = weblink + "/ViewForm/InventoryBook/ItemStockScanWithBarcode.aspx/SaveScanStock";

                string post_return_val = Form2.get_data_from_webservice(url, post_body);

                e.Result = post_return_val;
            }
            catch (WebException ex)
            {
                string stringRes = "";

                if (ex.Response != null)
                    using (var response = ex.Response)
                    using (var dataStream = response.GetResponseStream())
                    using (var reader = new StreamReader(dataStream))
                    {
                        stringRes += reader.ReadToEnd();
                    }

                Form1.Log_info(stringRes);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                // This catch runs on the worker thread, so the label is changed through
                // BeginInvoke on the UI thread.
                tts_msg.BeginInvoke((Action)(() => tts_msg.Text = ex.Message));
            }
        }
        private void save_scan_to_temp_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (!tts_prograss.Visible)
                    tts_prograss.Visible = true;

                loading_panel.Visible = true;
                tts_msg.Text = "Save product scan qty in temporary table.";
                tts_prograss.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }
        /// <summary>
        /// Reports the save result on the UI thread.
        /// </summary>
        private void save_scan_to_temp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                string post_return_val = e.Result as string;

                var dict_1 = MiniJSON.Json.Deserialize(post_return_val) as Dictionary<string, object>;
                // The server signals success with d equal to OK; any other d is reported as a
                // failure.
                if (dict_1["d"] as string == "OK")
                {
                    MessageBox.Show(this, "Successfully saved.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The grid is not changed by the save, so the user is asked to fetch the list
                    // again.
                    MessageBox.Show(this, "Please click get item list button.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(this, "Some things went wrong.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The loading panel and status are reset after either message.
                loading_panel.Visible = false;
                tts_prograss.Value = 0;
                tts_msg.Text = "";
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                // A null result from a failed request ends here with its message shown.
                tts_msg.Text = ex.Message;
            }
        }
        #endregion


        #region Delete Temp Records

        /// <summary>
        /// Created on the first clear and kept for later ones.
        /// </summary>
        BackgroundWorker obj_clear_temp_data = null;

        /// <summary>
        /// Asks the server to delete the temp scan records.
        /// </summary>
        private void btnClearTemp_Click(object sender, EventArgs e)
        {
            try
            {
                //--------------------
                DialogResult res = MessageBox.Show(this, "Do you want to clear temporarily saved items.", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Nothing is sent unless the user confirms.
                if (res == DialogResult.No)
                    return;
                //--------------
                //======================
                if (!login_or_not())
                    login_me();
                //=====================

                tts_msg.Text = "Clear temp table.";


                // Handlers are attached only when the worker is made, so each runs once per clear.
                if (obj_clear_temp_data == null)
                {
                    obj_clear_temp_data = new BackgroundWorker();
                    obj_clear_temp_data.WorkerSupportsCancellation = true;
                    obj_clear_temp_data.WorkerReportsProgress = true;

                    obj_clear_temp_data.DoWork += obj_clear_temp_data_DoWork;
                    obj_clear_temp_data.ProgressChanged += obj_clear_temp_data_ProgressChanged;
                    obj_clear_temp_data.RunWorkerCompleted += obj_clear_temp_data_RunWorkerCompleted;
                }

                // A click while a clear is running starts nothing.
                if (!obj_clear_temp_data.IsBusy)
                    obj_clear_temp_data.RunWorkerAsync();


            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }
        /// <summary>
        /// Runs on a pool thread; failure leaves e.Result null.
        /// </summary>
        private void obj_clear_temp_data_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {


                // The record type is fixed text; the body has no other fields.
                string post_body = "{'rcordType':'ItemScan'}";
                string url = weblink + "/ViewForm/InventoryBook/ItemStockScanWithBarcode.aspx/DeleteTempRecord";

                string post_return_val = Form2.get_data_from_webservice(url, post_body);
                e.Result = post_return_val;
            }
            catch (WebException ex)
            {
                string stringRes = "";

                if (ex.Response != null)
                    using (var response = ex.Response)
                    using (var dataStream = response.GetResponseStream())
                    using (var reader = new StreamReader(dataStream))
                    {
                        stringRes += reader.ReadToEnd();
                        Form1.Log_info(stringRes);
                    }

                Form1.Log_info(stringRes);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                // UI changes from this thread go through BeginInvoke.
                tts_msg.BeginInvoke((Action)(() => tts_msg.Text = ex.Message));
            }
        }
        /// <summary>
        /// Updates the status line on the UI thread when the worker reports.
        /// </summary>
        private void obj_clear_temp_data_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (!tts_prograss.Visible)
                    tts_prograss.Visible = true;

                loading_panel.Visible = true;
                tts_msg.Text = "Clear temporary table.";
                tts_prograss.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }
        /// <summary>
        /// Reports the clear result on the UI thread.
        /// </summary>
        private void obj_clear_temp_data_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                string post_return_val = e.Result as string;

                var dict_1 = MiniJSON.Json.Deserialize(post_return_val) as Dictionary<string, object>;
                // Success is d equal to OK, as for the save.
                if (dict_1["d"] as string == "OK")
                {
                    MessageBox.Show(this, "Successfully temp table clear.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    MessageBox.Show(this, "Please refresh item list.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(this, "Some things went wrong.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The loading panel and status are reset after either message.
                loading_panel.Visible = false;
                tts_prograss.Value = 0;
                tts_msg.Text = "";
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }
        #endregion
        //-----------------
        #region Upload dan file for scan items scan

        private void btnScanFile_Click(object sender, EventArgs e)
        {
            // Warns first when the last recalculation found any short or excess rows, since the
            // fetch after an upload rebinds the grid with a new table.
            try
            {
                //---------
                if (list_shortStock.Count > 0 || list_excessStock.Count > 0)
                    MessageBox.Show("Please save scan qty otherwise it will clear.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                //------
                if (chk_rem_0_brcd.Checked)
                    MessageBox.Show("You are filtering barcodes with zero qty," +
                       System.Environment.NewLine
                       + " by doing this some barcodes in your scan file will not be scanned. " + System.Environment.NewLine +
                       System.Environment.NewLine +
                       "( आप zero qty वाले बारकोड को filter कर रहे हैं ," + System.Environment.NewLine + " ऐसा करने  से आप के स्कैन फाइल के कुछ बारकोड स्कैन नहीं होंगे  )"
                       , "", MessageBoxButtons.OK, MessageBoxIcon.Information);


                // The upload only starts after this confirmation and a chosen file.
                DialogResult res = MessageBox.Show("Do you want to scan barcode file ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No)
                    return;

                //--------------------
                OpenFileDialog obj_open = new OpenFileDialog();
                // The dialog result is not read; cancelling leaves FileName empty, which the check
                // below treats as no selection.
                obj_open.ShowDialog();
                //------------
                if (!string.IsNullOrEmpty(obj_open.FileName))
                {
                    //-------------
                    BackgroundWorker obj_upload_file = new BackgroundWorker();
                    // A new worker per upload; its completion starts the item-list fetch.
                    obj_upload_file.WorkerReportsProgress = true;
                    obj_upload_file.WorkerSupportsCancellation = true;

                    obj_upload_file.DoWork += obj_upload_file_DoWork;
                    obj_upload_file.ProgressChanged += obj_upload_file_ProgressChanged;
                    obj_upload_file.RunWorkerCompleted += obj_upload_file_RunWorkerCompleted;

                    // The chosen path is the worker's argument.
                    obj_upload_file.RunWorkerAsync(obj_open.FileName);

                }
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }
        /// <summary>
        /// Uploads the chosen file as a multipart form post on a pool thread.
        /// </summary>
        private void obj_upload_file_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The full path from the open dialog.
                string file_path = e.Argument as string;

                //================
                string[] ff = file_path.Split('.');
                // The extension is the text after the last dot of the whole path. Example:
                // C:\scan\day.xlsx gives xlsx.
                string file_ext = ff[ff.Length - 1];

                // Disposed after the upload, so its headers are not reused.
                using (WebClient webClient = new WebClient())
                {
                    //=============
                    if (!string.IsNullOrEmpty(cookies))
                        webClient.Headers["Cookie"] = cookies;
                    //===========================
                    webClient.Headers["User-Agent"] = "TORLAVO GST & Stock Audit tool";
                    //================

                    string url = weblink + "/ImageHandler.ashx?ImgFolder=~/Images/";
                    //==============
                    string contentType = "multipart/mixed";
                    // The part is sent under the fixed name Barcodescan with the original
                    // extension.
                    string partname = "Barcodescan." + file_ext;
                    // The boundary uses the current tick count in hex, so it differs between
                    // uploads and is unlikely to occur in the file bytes.
                    string boundary = "------------------------" + DateTime.Now.Ticks.ToString("x");

                    // The header names the same boundary that separates the parts in the body.
                    webClient.Headers.Add("Content-Type", "multipart/form-data; boundary=" + boundary);
                    //------------------
                    byte[] data = File.ReadAllBytes(file_path);
                    //------------------
                    string body = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"Barcodescan\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n", boundary, partname, contentType);
                    //------
                    Byte[] bArr = webClient.Encoding.GetBytes(body).Concat(data).Concat(webClient.Encoding.GetBytes("\r\n--" + boundary + "--\r\n")).ToArray();
                    //------
                    byte[] responseArray = webClient.UploadData(url, "POST", bArr);
                    // The response body is not read; reaching this line counts as success.
                    e.Result = true;

                    // Written on the worker thread and read by btnGetItemList_Click, which the
                    // completion handler calls only after this method returns.
                    upload_file_name = "file." + file_ext;
                }
                //------------------

            }
            catch (WebException ex)
            {
                string stringRes = "";

                if (ex.Response != null)
                    using (var response = ex.Response)
                    using (var dataStream = response.GetResponseStream())
                    using (var reader = new StreamReader(dataStream))
                    {
                        stringRes += reader.ReadToEnd();
                    }

                Form1.Log_info(stringRes);

                // Both catch paths set false, so the completion handler always finds a bool.
                e.Result = false;
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.BeginInvoke((Action)(() => tts_msg.Text = ex.Message));
                // The worker's failure shows in the status label through BeginInvoke.
                e.Result = false;
            }
        }
        /// <summary>
        /// Updates the status line on the UI thread when the worker reports.
        /// </summary>
        private void obj_upload_file_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                //--------------------
                if (!tts_prograss.Visible)
                    tts_prograss.Visible = true;
                //-------------------
                loading_panel.Visible = true;
                tts_msg.Text = "Uploading file.";
                tts_prograss.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                tts_msg.Text = ex.Message;
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Runs on the UI thread after the upload.
        /// </summary>
        private void obj_upload_file_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // On success the item list is fetched with upload_file_name set, which sends it as
                // hasBarcodeExcel.
                bool return_val = (bool)e.Result;
                //-----------------
                if (return_val)
                    btnGetItemList_Click(new object(), new EventArgs());
                //-------------
                loading_panel.Visible = false;
                // The fetch started above runs in its own worker, so this reset can happen before
                // it finishes.
                tts_prograss.Value = 0;
                tts_msg.Text = "";
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
        }
        #endregion

        #region check for login
        /// <summary>
        /// Asks the server whether the session is valid; returns true only when d is a non-empty
        /// list whose first entry is the text true in any letter case, and false on every failure.
        /// </summary>
        public bool login_or_not()
        {
            bool return_val = false;
            try
            {
                // The body is a fixed literal.
                string post_data = "{'arg':''}";
                string url = weblink + "/InceptionService.asmx/Check_Propure_Login";
                post_data = Form2.get_data_from_webservice(url, post_data);

                var dict_1 = MiniJSON.Json.Deserialize(post_data) as Dictionary<string, object>;

                // A reply without d gives false.
                if (dict_1.Keys.Contains("d"))
                {
                    List<object> list_vals = dict_1["d"] as List<object>;
                    if (list_vals.Count > 0)
                    {
                        // A non-string first entry makes the cast null, which throws into the
                        // general catch and gives false.
                        if ((list_vals[0] as string).ToLower() == "true")
                            return_val = true;
                    }
                }
            }
            catch (WebException ex)
            {
                // Holds the error body, if any, for the status label and the log.
                string stringRes = "";

                if (ex.Response != null)
                    using (var response = ex.Response)
                    using (var dataStream = response.GetResponseStream())
                    using (var reader = new StreamReader(dataStream))
                    {
                        stringRes += reader.ReadToEnd();
                        tts_msg.Text = stringRes;
                    }

                // The cookie is blanked after this logging.
                Form1.Log_info(stringRes);
                //--------------------------------
                cookies = "";
                //--------------------------------


            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                tts_msg.Text = ex.Message;
            }
            //---------------------
            return return_val;
        }
        #endregion
        //-------------

        #region closing event
        private void Form4_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Confirms before the form closes.
            try
            {

                //-------------------
                DialogResult res = MessageBox.Show( "Do you want to close ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Declining cancels the close; accepting stops the local HTTP server before
                // FormClosed ends the process.
                if (res == DialogResult.No)
                    e.Cancel = true;
                else
                    quit_local_server();
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        #endregion

        #region Barcodes File which are scanned
        /// <summary>
        /// Reopens the Form5 made by the last item-list fetch.
        /// </summary>
        private void btnShowBarcodeFiles_Click(object sender, EventArgs e)
        {
            try
            {
                // obj_form is null until the first fetch completes.
                if (obj_form == null)
                    MessageBox.Show("There is no any barcode file scanned.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    obj_form.ShowDialog();
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        #endregion

        #region Not availabkle barcodes and item groups

        /// <summary>
        /// Opens help in a new window on each click.
        /// </summary>
        private void linkLabel_help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A new instance each time, so several help windows can be open at once.
                Form7 obj_help = new Form7();

                obj_help.Show();
                obj_help.BringToFront();
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        #endregion




        private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Opens the item movement window for the double-clicked row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header double-clicks give an index of -1, which throws into the catch;
                // double-clicks on the scan columns return early so counting does not open the
                // window.
                int index_1 = e.RowIndex;
                int index_2 = e.ColumnIndex;
                //------
                if (dataGridView1.Columns[index_2].Name == "dgv_Scan_Sub" || dataGridView1.Columns[index_2].Name == "dgv_Scan_Sum" || dataGridView1.Columns[index_2].Name == "dgv_ScanQty")
                    return;
                //===============
                int item_id = 0;
                string group_name = "";
                string barcode = "";
                //----------------
                int.TryParse(Convert.ToString(dataGridView1.Rows[index_1].Cells["dgv_Id"].Value), out item_id);
                group_name = Convert.ToString(dataGridView1.Rows[index_1].Cells["dgv_GroupName"].Value);
                barcode = Convert.ToString(dataGridView1.Rows[index_1].Cells["dgv_Barcode"].Value).Trim();
                //--------------
                if (barcode.ToLower() == "na")
                    barcode = "";
                //--------------------
                if (item_id > 0)
                {
                    // Passes the row's group, id and barcode; rows whose id does not parse to a
                    // positive number open nothing.
                    obj_item_movment.get_items_details(group_name, item_id.ToString(), barcode, 0);
                    obj_item_movment.BringToFront();
                    obj_item_movment.Show();
                }
                //=========================
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        /// <summary>
        /// Ends the whole process with exit code 0 once this window has closed, including the
        /// hidden reused windows.
        /// </summary>
        private void Form4_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.ExitThread();
            Environment.Exit(0);
        }

        #region Create CSV file
        /// <summary>
        /// Opens Form9 with the rows counted as excess.
        /// </summary>
        private void btn_open_purchase_Click(object sender, EventArgs e)
        {
            try
            {

                //--------------------
                DialogResult res = MessageBox.Show("Please make sure TORLAVO is opened (login) in your default browser." + '\n' + " Do you want to continue ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // The user is asked to confirm before Form9 opens.
                if (res == DialogResult.No)
                    return;

                // The excess list comes from the last calculate__sum run; with no rows, nothing
                // opens.
                if (list_excessStock.Count == 0)
                {
                    MessageBox.Show("There is no any records.", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                //-------------
                Form9 obj_open_win = new Form9(1, list_excessStock);
                // Form9 gets 1 with the excess list here and 2 with the short list in
                // btn_open_dmage_Click.
                obj_open_win.Show();
                obj_open_win.BringToFront();
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Opens Form9 with the rows counted as short.
        /// </summary>
        private void btn_open_dmage_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show("Please make sure TORLAVO is opened (login) in your default browser." + '\n' + " Do you want to continue ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (res == DialogResult.No)
                    return;

                // The short list comes from the last calculate__sum run; with no rows, nothing
                // opens.
                if (list_shortStock.Count == 0)
                {
                    MessageBox.Show("There is no any records.", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }

                Form9 obj_open_win = new Form9(2, list_shortStock);
                obj_open_win.Show();
                obj_open_win.BringToFront();
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                return;
            }
        }
        #endregion
        //--------------------------
        Form8 obj_search_in_grid = null;
        /// <summary>
        /// Row where the next search starts; after a hit it points one past the hit, so pressing
        /// Enter again finds the next match.
        /// </summary>
        int obj_search_in_grid_idx = 0;

        /// <summary>
        /// Shows the search window, creating it on first use.
        /// </summary>
        private void btnSearchInGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // The search window is made once, and its button and Enter key both run
                // btn_Search_Click; the start row resets only when it is made.
                if (obj_search_in_grid == null)
                {
                    obj_search_in_grid = new Form8();
                    obj_search_in_grid.btn_Search.Click += btn_Search_Click;
                    obj_search_in_grid.txt_search.KeyPress += txt_search_KeyPress;
                    //------------
                    obj_search_in_grid_idx = 0;
                }
                obj_search_in_grid.Show();
                obj_search_in_grid.txt_search.Focus();
                obj_search_in_grid.BringToFront();
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        /// <summary>
        /// Lets Enter in the search box run the search.
        /// </summary>
        private void txt_search_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                    btn_Search_Click(new object(), new EventArgs());
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        /// <summary>
        /// Searches from obj_search_in_grid_idx to the end of the grid.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            try
            {
                var match_text = obj_search_in_grid.txt_search.Text.Trim();
                // The match ignores case and surrounding spaces.
                match_text = match_text.Trim().ToLower();

                bool has_item_found = false;


                // Barcode is checked before product name on each row; repeat rows of a product,
                // whose name is blank, match only by barcode. An empty search text matches the row
                // at the start index.
                for (int i = obj_search_in_grid_idx; i < dataGridView1.Rows.Count; i++)
                {
                    var barcode = Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Barcode"].Value);
                    var it_nm = Convert.ToString(dataGridView1.Rows[i].Cells["dgv_ProductName"].Value);

                    if (barcode.Trim().ToLower().Contains(match_text))
                    {
                        dataGridView1.Rows[i].Selected = true;
                        dataGridView1.FirstDisplayedScrollingRowIndex = i;
                        // Remembers the hit so the next search can move past it.
                        obj_search_in_grid_idx = i;
                        has_item_found = true;
                        break;
                    }
                    else if (it_nm.Trim().ToLower().Contains(match_text))
                    {
                        dataGridView1.Rows[i].Selected = true;
                        dataGridView1.FirstDisplayedScrollingRowIndex = i;
                        obj_search_in_grid_idx = i;
                        has_item_found = true;
                        break;
                    }
                }
                // After a hit on the last row, the index is reset to -1 and then advanced to 0, so
                // the next search starts from row 0.
                if (!(obj_search_in_grid_idx < dataGridView1.Rows.Count - 1))
                    obj_search_in_grid_idx = -1;

                // A miss resets the start to row 0, so the next search begins at the top.
                if (!has_item_found)
                {
                    tts_msg.Text = "No records found.";
                    obj_search_in_grid_idx = 0;
                }
                else
                    obj_search_in_grid_idx += 1;
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Ctrl+F reaches the form even when the grid or a
        /// text box has focus.
        /// </summary>
        private void Form4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F && e.Control)
            {
                btnSearchInGrid_Click(new object(), new EventArgs());
            }
            //-----------
        }
        //-------------------------------------------
        #region Free port detection
        public static bool PortInUse(int port)
        {
            // True when any active TCP listener uses the port.
            bool inUse = false;

            IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
            // Only listening TCP endpoints are checked, on any local address.
            System.Net.IPEndPoint[] ipEndPoints = ipProperties.GetActiveTcpListeners();

            foreach (System.Net.IPEndPoint endPoint in ipEndPoints)
            {
                if (endPoint.Port == port)
                {
                    inUse = true;
                    break;
                }
            }


            return inUse;
        }
        #endregion

        /// <summary>
        /// Address of the local server, also shown in lbl_server.
        /// </summary>
        public static string http_Server = "";
        /// <summary>
        /// Null until start_local_server succeeds.
        /// </summary>
        private SimpleHTTPServer obj_http_Server = null;

        /// <summary>
        /// Finds a free port and starts the local HTTP server on it.
        /// </summary>
        public void start_local_server()
        {
            try
            {
                //--------------

                string startPath = System.IO.Directory.GetCurrentDirectory();
                // The search starts at 225 and moves up by one until no listener holds the port.
                // Example: if 225 and 226 are listening, 227 is used.
                int PORT_NUMBER = 225;

                while (PortInUse(PORT_NUMBER))
                {
                    PORT_NUMBER += 1;
                }

                // The server's root is the current working directory.
                obj_http_Server = new SimpleHTTPServer(startPath, PORT_NUMBER);
                http_Server = "http://127.0.0.1:" + PORT_NUMBER;

                // The label shows the same address as http_Server.
                lbl_server.Text = "Server :  http://127.0.0.1:" + PORT_NUMBER;

                //--------------
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        /// <summary>
        /// Stops the local server when the form closes.
        /// </summary>
        public void quit_local_server()
        {
            try
            {
                // If the server was never made, this call throws and is only logged.
                obj_http_Server.Stop();
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        #region Parent Header combo
        /// <summary>
        /// Opens the group picker instead of the combo's own list.
        /// </summary>
        private void txt_Group1_Click(object sender, EventArgs e)
        {
            // The handler is taken off before it is attached, so a close runs it once.
            obj_product_group.FormClosing -= obj_product_group_FormClosing;
            obj_product_group.FormClosing += obj_product_group_FormClosing;

            // The picker is refilled on each open.
            obj_product_group.fill_data();

            // The picker receives the combo's current comma-separated text so those groups show as
            // chosen.
            obj_product_group.set_value_selected(txt_Group1.Text);
            obj_product_group.Show();
            obj_product_group.BringToFront();

        }
        /// <summary>
        /// Closing the picker becomes a hide, and its choice is copied into the combo text, which
        /// btnGetItemList_Click later splits on commas.
        /// </summary>
        private void obj_product_group_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            (sender as Form).Hide();

            txt_Group1.Text = obj_product_group.get_value_selected();
        }
        #endregion

        /// <summary>
        /// Writes rows with a positive Scan Qty to a CSV file.
        /// </summary>
        private void btnExportCSV_Click(object sender, EventArgs e)
        {
            try
            {
                //---------------------------
                //===============
                var res = MessageBox.Show("Do you want to export to excel file ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (res == DialogResult.No)
                    return;
                //==============================

                DataTable dt = new DataTable();
                // Columns follow the grid's visible columns plus a serial number; all are text, so
                // values are written as the grid holds them.
                dt.Columns.Add("SN");
                dt.Columns.Add("Product Name");
                dt.Columns.Add("Group Name");
                dt.Columns.Add("Unit");
                dt.Columns.Add("Price");
                dt.Columns.Add("Critical Level");
                dt.Columns.Add("Stock in Hand");
                dt.Columns.Add("Barcode");
                dt.Columns.Add("Item/Barcode Stock"); // Available Stock
                dt.Columns.Add("Total Scan Qty");
                dt.Columns.Add("Scan Qty");
                dt.Columns.Add("Diff Qty");
                dt.Columns.Add("Excess Qty");
                dt.Columns.Add("Short Qty");


                dt.Columns["SN"].DataType = typeof(string);
                dt.Columns["Product Name"].DataType = typeof(string);
                dt.Columns["Group Name"].DataType = typeof(string);
                dt.Columns["Unit"].DataType = typeof(string);
                dt.Columns["Price"].DataType = typeof(string);
                dt.Columns["Critical Level"].DataType = typeof(string);
                dt.Columns["Stock in Hand"].DataType = typeof(string);
                dt.Columns["Barcode"].DataType = typeof(string);
                dt.Columns["Item/Barcode Stock"].DataType = typeof(string);
                dt.Columns["Total Scan Qty"].DataType = typeof(string);
                dt.Columns["Scan Qty"].DataType = typeof(string);
                dt.Columns["Diff Qty"].DataType = typeof(string);
                dt.Columns["Excess Qty"].DataType = typeof(string);
                dt.Columns["Short Qty"].DataType = typeof(string);


                // Name, group and unit carry over from the last row that had them, because repeat
                // rows of a product show them blank in the grid. Example: a row A with unit kg
                // followed by a blank-name row exports both as A, kg.
                string product_name = "";
                string group_name = "";
                string unit = "";




                double tmp_val = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {

                    if (!string.IsNullOrEmpty(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_ProductName"].Value)))
                        product_name = Convert.ToString(dataGridView1.Rows[i].Cells["dgv_ProductName"].Value);

                    if (!string.IsNullOrEmpty(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_GroupName"].Value)))
                        group_name = Convert.ToString(dataGridView1.Rows[i].Cells["dgv_GroupName"].Value);

                    if (!string.IsNullOrEmpty(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Unit"].Value)))
                        unit = Convert.ToString(dataGridView1.Rows[i].Cells["dgv_Unit"].Value);


                    // Only rows with a positive Scan Qty are exported; SN keeps the grid row
                    // number, so gaps show skipped rows.
                    double.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells["dgv_ScanQty"].Value), out tmp_val);

                    if (tmp_val <= 0)
                        continue;

                    DataRow dr = dt.Rows.Add();

                    dr["SN"] = i + 1;
                    dr["Product Name"] = product_name;
                    dr["Group Name"] = group_name;
                    dr["Unit"] = unit;

                    dr["Price"] = dataGridView1.Rows[i].Cells["dgv_price"].Value;
                    dr["Critical Level"] = dataGridView1.Rows[i].Cells["dgv_criticalLevel"].Value;
                    dr["Stock in Hand"] = dataGridView1.Rows[i].Cells["dgv_StockInHand"].Value;

                    dr["Barcode"] = dataGridView1.Rows[i].Cells["dgv_Barcode"].Value;
                    dr["Item/Barcode Stock"] = dataGridView1.Rows[i].Cells["dgv_Stock"].Value;

                    dr["Total Scan Qty"] = dataGridView1.Rows[i].Cells["dgv_TtlScanQty"].Value;
                    dr["Scan Qty"] = dataGridView1.Rows[i].Cells["dgv_ScanQty"].Value;
                    dr["Diff Qty"] = dataGridView1.Rows[i].Cells["dgv_DiffQty"].Value;

                    dr["Excess Qty"] = dataGridView1.Rows[i].Cells["dgv_excess"].Value;
                    dr["Short Qty"] = dataGridView1.Rows[i].Cells["dgv_short"].Value;

                }

                // With no row to write, no file dialog opens.
                if (!(dt.Rows.Count > 0))
                {
                    MessageBox.Show("No items exist.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Cancelling the save dialog leaves FileName empty and nothing is written.
                SaveFileDialog sff = new SaveFileDialog();
                sff.ShowDialog();
                var file_path = sff.FileName;

                //--------------
                //--------------
                if (!String.IsNullOrEmpty(file_path))
                {
                    //======================
                    if (!file_path.ToLower().Contains(".csv"))
                        file_path += ".csv";
                    //======================
                    if (File.Exists(file_path))
                    {
                        // Any existing file at the path is replaced.
                        File.Delete(file_path);
                    }
                    //========================

                    using (StreamWriter sw = File.CreateText(file_path))
                    {
                        // Rows are written in grid order.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            //--------------------
                            string[] csv_row = new string[dt.Columns.Count];

                            // The header line is written just before the first data row; the table
                            // has rows at this point, so there is one header line.
                            if (i == 0)
                            {
                                for (int m = 0; m < dt.Columns.Count; m++)
                                {
                                    csv_row[m] = '"' + dt.Columns[m].ColumnName + '"';
                                }
                                sw.WriteLine(string.Join(",", csv_row));
                                csv_row = new string[dt.Columns.Count];
                            }


                            for (int m = 0; m < dt.Columns.Count; m++)
                            {
                                // Every field is wrapped in double quotes, and a quote inside a
                                // value is doubled.
                                csv_row[m] = '"' + Convert.ToString(dt.Rows[i][m]).Replace("\"", "\"\"") + '"';
                            }
                            //--------------
                            sw.WriteLine(string.Join(",", csv_row));

                        }

                    }

                    // Shown only when a path was chosen and writing finished.
                    MessageBox.Show("File created successfully.");
                    //---------------
                }
                //--------------
            }
            catch (Exception ex)
            {
                // A write failure, such as a file open elsewhere, is only logged.
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        /// <summary>
        /// Copies the grid into a table of visible, titled columns and writes it to an xlsx file in
        /// a background worker.
        /// </summary>
        private void btnGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // Columns with an empty header, such as the two +/- button columns, are left out.
                DataTable dtSimple = new DataTable();
                Dictionary<string, string> columns_name = new Dictionary<string, string>();
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Columns[i].HeaderCell.Visible && 
                        !string.IsNullOrEmpty(dataGridView1.Columns[i].HeaderCell.Value.ToString()))
                    columns_name.Add(dataGridView1.Columns[i].DisplayIndex.ToString(), dataGridView1.Columns[i].HeaderCell.Value.ToString());
                }
                
                // Keys are display indexes as text; testing 0 up to count+10 still reaches indexes
                // past gaps left by skipped columns. Example: 14 kept headers make it test 0 to
                // 23, covering every display index in this grid.
                for(int i = 0; i < columns_name.Count + 10; i++)
                {
                    if(columns_name.Keys.Contains(i+""))
                        dtSimple.Columns.Add(columns_name[i + ""]);
                }
                

                // Cells are copied by header text, so each value lands under its column whatever
                // the display order.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    DataRow dr = dtSimple.NewRow();
                    for (int j = 0; (j < dataGridView1.ColumnCount); j++)
                    {
                        if(dataGridView1.Columns[j].HeaderCell.Visible && 
                            !string.IsNullOrEmpty(dataGridView1.Columns[j].HeaderCell.Value.ToString()))
                        dr[dataGridView1.Columns[j].HeaderCell.Value.ToString()] = Convert.ToString(dataGridView1.Rows[i].Cells[j].Value);
                    }
                    dtSimple.Rows.Add(dr);
                }

                //-----------------
                BackgroundWorker obj_xl_1 = new BackgroundWorker();
                obj_xl_1.WorkerReportsProgress = true;
                obj_xl_1.WorkerSupportsCancellation = true;



                obj_xl_1.DoWork += obj_create_excel_file_DoWork;
                obj_xl_1.ProgressChanged += obj_create_excel_file_ProgressChanged;
                obj_xl_1.RunWorkerCompleted += obj_create_excel_file_RunWorkerCompleted;

                obj_xl_1.RunWorkerAsync(dtSimple);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Writes the table with the Open XML SDK on a pool thread.
        /// </summary>
        private void obj_create_excel_file_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                (sender as BackgroundWorker).ReportProgress(5, "creating excel file.");
                //-------------------
                DataTable table = e.Argument as DataTable;

                // The file goes to the current directory with a timestamp in its name, so exports
                // in different seconds get different files.
                string newFile = System.IO.Path.Combine(Environment.CurrentDirectory, "YES_BM_PRODUCT_LIST" + DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss") + ".xlsx");

                // Parts are added in order: workbook, worksheet, then the sheet entry that links
                // them.
                SpreadsheetDocument xlPackage = SpreadsheetDocument.Create(newFile, SpreadsheetDocumentType.Workbook);
                //------
                // Add a WorkbookPart to the document.
                WorkbookPart workbookpart = xlPackage.AddWorkbookPart();
                workbookpart.Workbook = new Workbook();
                //---------------
                // Add a WorksheetPart to the WorkbookPart.
                WorksheetPart worksheetPart = workbookpart.AddNewPart<WorksheetPart>();
                SheetData sheetData = new SheetData();
                worksheetPart.Worksheet = new Worksheet(sheetData);
                //---------------

                Sheets sheets = xlPackage.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());

                // The sheet name is fixed text, including a leading space.
                Sheet sheet = new Sheet()
                {
                    Id = xlPackage.WorkbookPart.GetIdOfPart(worksheetPart),
                    SheetId = 1,
                    Name = " Products List - " + ""
                };


                //-----------------------------
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    if (r == 0)
                    {
                        // The header takes row 1 and data row r takes row r+2, so the first data
                        // row is row 2.
                        Row header_row = new Row { RowIndex = 1 + UInt32Value.FromUInt32((uint)r) };

                        for (int c = 0; c < table.Columns.Count; c++)
                        {
                            // Column letters are 'A' plus the column index, one letter per column.
                            // Example: c 2, r 0 gives C1.
                            Cell cl = new Cell()
                            {
                                CellReference = (char)(65 + c) + (r + 1).ToString(),
                                CellValue = new CellValue(table.Columns[c].ColumnName),
                                DataType = CellValues.String
                            };

                            header_row.Append(cl);

                        }

                        sheetData.Append(header_row);
                    }

                    Row rr = new Row { RowIndex = 2 + UInt32Value.FromUInt32((uint)r) };


                    for (int c = 0; c < table.Columns.Count; c++)
                    {

                        // All cells, numbers included, are stored as string cells.
                        Cell cl = new Cell()
                        {
                            CellReference = (char)(65 + c) + (r + 2).ToString(),
                            CellValue = new CellValue(Convert.ToString(table.Rows[r][c])),
                            DataType = CellValues.String
                        };

                        rr.Append(cl);

                    }

                    sheetData.Append(rr);
                }
                //-----------------------------
                sheets.Append(sheet);

                // Saving and closing write the package to disk.
                workbookpart.Workbook.Save();
                xlPackage.Close();

                (sender as BackgroundWorker).ReportProgress(100, "Done.");
                // The path goes to the completion handler, which opens the file.
                e.Result = newFile;
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
                (sender as BackgroundWorker).ReportProgress(100, ex.Message);
            }
        }
        /// <summary>
        /// UserState carries the status text sent with each report.
        /// </summary>
        private void obj_create_excel_file_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                tts_prograss.Value = e.ProgressPercentage;
                tts_msg.Text = e.UserState.ToString();
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// On success e.Result is the file path and the file opens with its associated program;
        /// after a failed build the result is null and the FileInfo constructor throws into the
        /// catch.
        /// </summary>
        private void obj_create_excel_file_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                MessageBox.Show(this, "Done", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tts_prograss.Value = 0;

                FileInfo fileInfo = new FileInfo(e.Result as string);
                if (fileInfo.Exists)
                {
                    // Process.Start on a file path opens it with the program registered for .xlsx.
                    Process.Start(e.Result as string);
                }

            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        //--------------------------
    }
}

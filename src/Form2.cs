/*
 * Runs the login window: it restores saved entries from a JSON settings file in the temp folder,
 * fetches the firm list from the entered web address, and logs the chosen user into the chosen
 * firm. Each network step runs on a BackgroundWorker: the click handler checks input and packs a
 * string dictionary, DoWork makes the HTTP posts and returns the raw JSON text in e.Result, and
 * RunWorkerCompleted updates the form. Both workers first run the same common-deployment check,
 * which resets the shared static cookie map that every later request replays. A successful login
 * saves the settings, fills static fields on code_class and Form4, hides this form and shows
 * Form4.
 */
using System;
using System.IO;
using System.Web;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using MiniJSON;
using System.Web.Script.Serialization;

namespace GST_TOOL
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Created on the first "Get Firm Name" click and reused after that, so its handlers are
        /// attached only once; FormClosing checks it for null because it may never have been
        /// created.
        /// </summary>
        private BackgroundWorker obj_get_firm_list = null;
        /// <summary>
        /// Login worker, created lazily on the first Login click in the same way as the firm-list
        /// worker.
        /// </summary>
        private BackgroundWorker obj_loginme = null;

        /// <summary>
        /// In-memory copy of the saved settings, with keys FIRM_INFO (raw firm-list JSON), WEBLINK,
        /// FIRMNAME, USERNAME and EMAIL. It starts empty so the ContainsKey checks work when no
        /// file exists; it is written to disk only after a successful login.
        /// </summary>
        Dictionary<String, object> dic_settings = null;
        /// <summary>
        /// Cookie name to value map shared by every request method here, including the static
        /// get_data_from_webservice. check_commom_deployement clears and refills it,
        /// get_data_from_webservice merges into it, and each other request copies all of it into
        /// its own CookieContainer.
        /// </summary>
        public static Dictionary<String, String> obj_my_cookie = new Dictionary<String, String>();
        /// <summary>
        /// Used only by get_data_from_webservice: 600000 ms is 10 minutes, while the other requests
        /// here use 300000 ms (5 minutes).
        /// </summary>
        private static int timout_value = 600000; // <---  10 mina

        /// <summary>
        /// Builds the controls, then restores earlier entries if the settings file exists and is
        /// not empty; with no file the fields stay blank and dic_settings stays empty.
        /// </summary>
        public Form2()
        {
            InitializeComponent();
            dic_settings = new Dictionary<String, object>();
            
            // The same path is rebuilt in loginme_RunWorkerCompleted when the settings are saved,
            // so the two strings must stay identical.
            String fliepath = Path.GetTempPath() + "/zenvatia_gst.json";
            if (System.IO.File.Exists(fliepath))
            {
                string read_json = System.IO.File.ReadAllText(fliepath, new UTF8Encoding());
                if (!String.IsNullOrEmpty(read_json))
                {
                    // The firm list is bound to the combo before FIRMNAME is applied, because
                    // binding a data source selects an item and changes the combo's Text; in this
                    // order the saved name wins. A value that is not a string gives null through
                    // "as", which leaves that field empty.
                    dic_settings = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(read_json);

                    //---------- FIRM LIST
                    if (dic_settings.ContainsKey("FIRM_INFO"))
                        fill_firm_name_conbobox();

                    //---------- WEB LINK
                    if (dic_settings.ContainsKey("WEBLINK"))
                        txt_serverurl.Text = dic_settings["WEBLINK"] as String;

                    //---------- FIRM NAME
                    if (dic_settings.ContainsKey("FIRMNAME"))
                        cmb_firmlist.Text = dic_settings["FIRMNAME"] as String;

                    //---------- USER NAME
                    if (dic_settings.ContainsKey("USERNAME"))
                        txt_username.Text = dic_settings["USERNAME"] as String;

                    //---------- EMAIL-ID
                    if (dic_settings.ContainsKey("EMAIL"))
                        txt_email.Text = dic_settings["EMAIL"] as String;

                    // Set Focus
                    txt_Password.Focus();
                }
            }
        }


        /// <summary>
        /// Escape ends the whole application, not only this window, wherever focus is on the form;
        /// every key, Escape included, still goes on to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Application.Exit();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Starts the firm-list worker with the email and web link; the result is handled in
        /// get_firm_list_RunWorkerCompleted.
        /// </summary>
        private void btn_getfirmList_Click(object sender, EventArgs e)
        {
            try
            {
                Form1.Log_info("GET FIRM NAME");
                // The worker and its handlers are created once, so repeated clicks do not attach
                // the handlers again.
                if (obj_get_firm_list == null)
                {
                    //------------------------
                    obj_get_firm_list = new BackgroundWorker();
                    //------------------------
                    obj_get_firm_list.WorkerSupportsCancellation = true;
                    obj_get_firm_list.DoWork += new DoWorkEventHandler(get_firm_list_DoWork);
                    obj_get_firm_list.RunWorkerCompleted += new RunWorkerCompletedEventHandler(get_firm_list_RunWorkerCompleted);
                    obj_get_firm_list.ProgressChanged += new ProgressChangedEventHandler(get_firm_list_ProgressChanged);
                }

                // Check background worker
                if (obj_get_firm_list.IsBusy == true)
                {
                    // RunWorkerAsync throws InvalidOperationException on a busy worker, so a
                    // second click during a request only shows this message.
                    MessageBox.Show("Please wait !!");
                    return;
                }
                Dictionary<string, string> dic_arg = new Dictionary<string, string>();
                // Only the web link is required. The email is passed even when empty and is sent
                // only if the common-deployment check asks for a sign-in.
                if (!string.IsNullOrEmpty(txt_serverurl.Text))
                {
                    dic_arg.Add("email", txt_email.Text);
                    dic_arg.Add("serverurl", txt_serverurl.Text);
                    obj_get_firm_list.RunWorkerAsync(dic_arg);
                }
                else
                {
                    MessageBox.Show("Please enter server web link.");
                    txt_serverurl.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Runs off the UI thread and must not touch controls, so it reads its input from the
        /// argument dictionary. Any failure is logged and leaves e.Result null, which the completed
        /// handler reports as a failed request.
        /// </summary>
        private void get_firm_list_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, string> dic_res = e.Argument as Dictionary<string, string>;
            string email_id = dic_res["email"];
            string weblink = dic_res["serverurl"];
            if (!weblink.ToLower().Contains("http"))
                weblink = "http://" + weblink;
            try
            {
                //********** COMMON DEPLOYMENT URL **********************************
                JavaScriptSerializer objser_1 = new JavaScriptSerializer();
                // Returns "{}" on any failure, so the "d" check below is then false and the firm
                // list is requested directly. This call also clears and refills obj_my_cookie.
                string check_common_deploy_url = check_commom_deployement(weblink);
                Dictionary<string, object> dic_web_res_1 = objser_1.Deserialize<Dictionary<string, object>>(check_common_deploy_url);
                if (dic_web_res_1.Keys.Contains("d"))
                {
                    // Only the exact text "2" in "d" leads to the sign-in step; any other value
                    // skips it.
                    if (Convert.ToString(dic_web_res_1["d"]) == "2")
                    {
                        //********** COMMON DEPLOYMENT ID SIGNIN PART **********************************
                        string check_common_deploy_signin = commom_deployement_signin(weblink, email_id);
                        // The sign-in reply carries a second JSON document as a string inside "d",
                        // so it is parsed twice. If the sign-in failed, "{}" has no "d", the
                        // indexer throws KeyNotFoundException and the catch below leaves e.Result
                        // null.
                        dic_web_res_1 = objser_1.Deserialize<Dictionary<string, object>>(check_common_deploy_signin);
                        dic_web_res_1 = objser_1.Deserialize<Dictionary<string, object>>(dic_web_res_1["d"] as string);
                        // The "a2" value is posted to with an empty JSON object.
                        // get_data_from_webservice merges any cookies from that reply into
                        // obj_my_cookie, so the firm-list request below sends them.
                        get_data_from_webservice(Convert.ToString(dic_web_res_1["a2"]), "{}"); // Do not delete
                    }
                }

                //********** GET FIRM LIST PART ***************************************
                weblink = weblink.Trim('/');
                HttpWebRequest oRequest = (HttpWebRequest)WebRequest.Create(weblink + "/ViewForm/GSTReport/GST_R1_ONLINE.aspx/get_firm_list");
                Form1.Log_info(oRequest.RequestUri.AbsolutePath);
                oRequest.Timeout = 300000;
                oRequest.ReadWriteTimeout = 300000;
                // The container exists only to send the stored cookies; cookies in this response
                // are not copied back into obj_my_cookie.
                oRequest.CookieContainer = new CookieContainer();
                oRequest.Method = "POST";
                oRequest.ContentType = "application/json; charset=utf-8";
                // The POST has an empty body, so the length is set to zero and no request stream
                // is opened.
                oRequest.ContentLength = 0;
                if (obj_my_cookie.Keys.Count > 0)
                {
                    foreach (var cookie_key in obj_my_cookie.Keys)
                    {
                        // Each stored cookie is scoped to the request host, so the cookies are
                        // sent even when they came from a different host, such as the "a2"
                        // address.
                        oRequest.CookieContainer.Add(new Cookie(cookie_key, obj_my_cookie[cookie_key]) { Domain = oRequest.RequestUri.Host });
                    }
                }
                WebResponse webResponse = oRequest.GetResponse();
                Stream webStream = webResponse.GetResponseStream();
                Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                StreamReader responseReader = new StreamReader(webStream, encode);
                String Json_Result = responseReader.ReadToEnd();
                webResponse.Close();
                // e.Result is set only after the whole body has been read, so any earlier
                // exception leaves it null.
                e.Result = Json_Result;
                Form1.Log_info(Json_Result);
            }
            catch (WebException wexc)
            {
                // A WebException for an HTTP error status carries the server's response. Its
                // status goes to the console and its body to the log, and the response is disposed
                // by the using block.
                if (wexc.Response != null) using (WebResponse errorResponse = wexc.Response)
                {
                    HttpWebResponse response = ((HttpWebResponse)errorResponse);
                    Console.WriteLine("Error code: {0}", response.StatusCode);
                    using (Stream data = errorResponse.GetResponseStream())
                    {
                        string text = new StreamReader(data).ReadToEnd();
                        Form1.Log_info(text);
                    }
                }
                Form1.Log_info(wexc.Message);
                Form1.Log_info(wexc.StackTrace);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        /// <summary>
        /// POSTs an empty body to the common-deployment check and returns the reply text, or "{}"
        /// on any failure. It also starts a new cookie session in obj_my_cookie, so it must run
        /// before the requests that replay those cookies.
        /// </summary>
        public string check_commom_deployement(String weblink)
        {
            String Json_Result = "{}";
            try
            {
                weblink = weblink.Trim('/');
                HttpWebRequest objwebRequest = (HttpWebRequest)WebRequest.Create(weblink + "/loginpage/frmOpenCompany.aspx/checkCommonFirmDatabaseExist");
                objwebRequest.Timeout = 300000;
                objwebRequest.ReadWriteTimeout = 300000;
                Form1.Log_info(objwebRequest.RequestUri.AbsolutePath);
                // HttpWebRequest fills response.Cookies only when a CookieContainer is set, so an
                // empty container is assigned even though no cookies are sent.
                objwebRequest.CookieContainer = new CookieContainer();
                objwebRequest.Method = "POST";
                objwebRequest.ContentType = "application/json; charset=utf-8";
                objwebRequest.ContentLength = 0;
                HttpWebResponse response = (HttpWebResponse)objwebRequest.GetResponse();
                Stream webStream = response.GetResponseStream();
                Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                StreamReader responseReader = new StreamReader(webStream, encode);

                //----------------- COOKEIS ADD START ------------------------
                obj_my_cookie.Clear();
                // The map is cleared before this loop, so each run starts only from this
                // response's cookies. A repeated name makes Add throw, which lands in the general
                // catch and makes the method return "{}".
                foreach (Cookie found_cookie in response.Cookies)
                {
                    obj_my_cookie.Add(found_cookie.Name, found_cookie.Value);
                }
                //----------------- COOKEIS ADD END ------------------------
                Json_Result = responseReader.ReadToEnd();
                // The reply body was read just above, while the response was still open; closing
                // it releases the connection.
                response.Close();
            }
            catch (WebException wexc)
            {
                if (wexc.Response != null) using (WebResponse errorResponse = wexc.Response)
                {
                    HttpWebResponse response = ((HttpWebResponse)errorResponse);
                    Console.WriteLine("Error code: {0}", response.StatusCode);
                    using (Stream data = errorResponse.GetResponseStream())
                    {
                        string text = new StreamReader(data).ReadToEnd();
                        Form1.Log_info(text);
                    }
                }
                Form1.Log_info(wexc.Message);
                Form1.Log_info(wexc.StackTrace);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
            return Json_Result;
        }
        /// <summary>
        /// POSTs {"arg": value} to the sign-in service with the stored cookies and returns the
        /// reply text, or "{}" on failure. For arg "x" the body is {"arg":"x"}. Cookies from this
        /// reply are not stored.
        /// </summary>
        public string commom_deployement_signin(String weblink, String arg)
        {
            String Json_Result = "{}";
            try
            {
                weblink = weblink.Trim('/');
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(weblink + "/InceptionService.asmx/sign_in");
                Form1.Log_info(request.RequestUri.AbsolutePath);
                request.Timeout = 300000;
                request.ReadWriteTimeout = 300000;
                request.CookieContainer = new CookieContainer();
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                if (obj_my_cookie.Keys.Count > 0)
                {
                    foreach (var cookie_key in obj_my_cookie.Keys)
                    {
                        request.CookieContainer.Add(new Cookie(cookie_key, obj_my_cookie[cookie_key]) { Domain = request.RequestUri.Host });
                    }
                }
                string _Parameter = new JavaScriptSerializer().Serialize(new Dictionary<string, string> { { "arg", arg } });
                // ASCIIEncoding writes any character outside ASCII as '?', so the byte count
                // always equals the string length.
                ASCIIEncoding encoding = new ASCIIEncoding();
                var data = encoding.GetBytes(_Parameter);
                // ContentLength must be set before GetRequestStream is called; changing it after
                // the stream is open throws.
                request.ContentLength = data.Length;
                var newStream = request.GetRequestStream();

                // Send the data.
                newStream.Write(data, 0, data.Length);
                newStream.Close();

                WebResponse webResponse = request.GetResponse();
                Stream webStream = webResponse.GetResponseStream();
                Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                StreamReader responseReader = new StreamReader(webStream, encode);
                Json_Result = responseReader.ReadToEnd();
                webResponse.Close();
            }
            catch (WebException wexc)
            {
                if (wexc.Response != null) using (WebResponse errorResponse = wexc.Response)
                {
                    HttpWebResponse response = ((HttpWebResponse)errorResponse);
                    Console.WriteLine("Error code: {0}", response.StatusCode);
                    using (Stream data = errorResponse.GetResponseStream())
                    {
                        string text = new StreamReader(data).ReadToEnd();
                        Form1.Log_info(text);
                    }
                }
                Form1.Log_info(wexc.Message);
                Form1.Log_info(wexc.StackTrace);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
            return Json_Result;
        }

        /// <summary>
        /// Static general-purpose JSON POST: sends arg with all stored cookies, merges the reply's
        /// cookies into obj_my_cookie and returns the reply text, or "{}" on any failure. Unlike
        /// the other requests it sets a user agent and an Accept header and uses the 10-minute
        /// timeout.
        /// </summary>
        public static String get_data_from_webservice(String weblink, String arg)
        {
            String Json_Result = "{}";
            try
            {
                weblink = weblink.Trim('/');
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(weblink);
                Form1.Log_info(request.RequestUri.AbsolutePath);
                request.CookieContainer = new CookieContainer();
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                request.UserAgent = "YES-BM GST & Stock Audit tool";
                request.Accept = "application/json, text/javascript, */*; q=0.01";
                if (obj_my_cookie.Keys.Count > 0)
                {
                    foreach (var cookie_key in obj_my_cookie.Keys)
                    {
                        request.CookieContainer.Add(new Cookie(cookie_key, obj_my_cookie[cookie_key]) { Domain = request.RequestUri.Host });
                    }
                }

                string _Parameter = arg;
                // A blank or whitespace-only argument is sent as "{}". A null argument throws
                // here, inside the try, so the method returns "{}".
                if (string.IsNullOrEmpty(_Parameter.Trim()))
                    _Parameter = "{}";

                // Both the overall request timeout and the stream read/write timeout use the
                // 10-minute value.
                request.Timeout = timout_value;
                request.ReadWriteTimeout = timout_value;

                ASCIIEncoding encoding = new ASCIIEncoding();
                var data = encoding.GetBytes(_Parameter);
                request.ContentLength = data.Length;
                var newStream = request.GetRequestStream();

                // Send the data.
                newStream.Write(data, 0, data.Length);
                newStream.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream webStream = response.GetResponseStream();
                Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                StreamReader responseReader = new StreamReader(webStream, encode);
                // Existing names are overwritten and new names are added, but nothing is removed,
                // so the cookies from check_commom_deployement are still present afterwards.
                foreach (Cookie found_cookie in response.Cookies)
                {
                    if (obj_my_cookie.Keys.Contains(found_cookie.Name))
                        obj_my_cookie[found_cookie.Name] = found_cookie.Value;
                    else
                        obj_my_cookie.Add(found_cookie.Name, found_cookie.Value);
                }
                //------------------------------------------
                Json_Result = responseReader.ReadToEnd();
                response.Close();
            }
            catch (WebException wexc)
            {
                if (wexc.Response != null) using (WebResponse errorResponse = wexc.Response)
                {
                    HttpWebResponse response = ((HttpWebResponse)errorResponse);
                    Console.WriteLine("Error code: {0}", response.StatusCode);
                    using (Stream data = errorResponse.GetResponseStream())
                    {
                        string text = new StreamReader(data).ReadToEnd();
                        Form1.Log_info(text);
                    }
                }
                Form1.Log_info(wexc.Message);
                Form1.Log_info(wexc.StackTrace);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
            return Json_Result;
        }

        private void get_firm_list_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        /// <summary>
        /// Runs on the UI thread after the firm-list worker finishes; it stores the JSON and
        /// rebinds the combo.
        /// </summary>
        private void get_firm_list_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                string Json_Result = (string)e.Result;
                // A null result means DoWork failed; its exception was already logged there.
                if (Json_Result == null)
                {
                    MessageBox.Show("Request to the server failed, please check the web link.");
                    return;
                }
                // The raw JSON replaces any earlier list in memory only; it reaches the settings
                // file after the next successful login.
                if (dic_settings.ContainsKey("FIRM_INFO"))
                    dic_settings["FIRM_INFO"] = Json_Result;
                else
                    dic_settings.Add("FIRM_INFO", Json_Result);

                fill_firm_name_conbobox();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Rebuilds the firm combo from FIRM_INFO. It does nothing when the key is absent, and a
        /// reply without a "d" array throws and is shown in a message box.
        /// </summary>
        private void fill_firm_name_conbobox()
        {
            try
            {
                if (dic_settings.ContainsKey("FIRM_INFO"))
                {
                    string Json_Result = dic_settings["FIRM_INFO"] as string;
                    Dictionary<string, object> dic_Json_Result = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(Json_Result);
                    // JavaScriptSerializer turns JSON arrays into ArrayList and JSON objects into
                    // Dictionary<string, object> when the target type is object, which is why
                    // these casts work.
                    ArrayList arr_firm_list = (ArrayList)dic_Json_Result["d"];
                    DataTable dt_firm = new DataTable();
                    dt_firm.Columns.Add("id");
                    dt_firm.Columns.Add("name");
                    for (int i = 0; i < arr_firm_list.Count; i++)
                    {
                        Dictionary<string, object> firm_data = arr_firm_list[i] as Dictionary<string, object>;
                        DataRow drow = dt_firm.Rows.Add();
                        {
                            drow["id"] = firm_data["a"];
                            // The shown name joins "b" and "d". For b "Alpha" and d "X1" it reads
                            // "Alpha (X1)", and btn_loginme_Click compares the combo text against
                            // this same format.
                            drow["name"] = firm_data["b"] + " (" + firm_data["d"] + ")";
                        }
                    }
                    // The list is a DataTable bound by column name. SelectedValue then returns the
                    // "id" column, which loginme_RunWorkerCompleted parses into
                    // code_class.firm_id.
                    cmb_firmlist.DataSource = dt_firm;
                    cmb_firmlist.ValueMember = "id";
                    cmb_firmlist.DisplayMember = "name";
                    cmb_firmlist.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// CancelAsync only sets CancellationPending on each worker that exists; the workers are
        /// not waited for.
        /// </summary>
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (obj_get_firm_list != null)
                obj_get_firm_list.CancelAsync();

            if (obj_loginme != null)
                obj_loginme.CancelAsync();
        }
        /// <summary>
        /// Checks the entries, finds the numeric firm id for the chosen combo text in FIRM_INFO,
        /// and starts the login worker only when an id was found.
        /// </summary>
        private void btn_loginme_Click(object sender, EventArgs e)
        {
            try
            {
                Form1.Log_info("LOGIN ME");
                if (obj_loginme == null)
                {
                    //------------------------
                    obj_loginme = new BackgroundWorker();
                    //------------------------
                    obj_loginme.WorkerSupportsCancellation = true;
                    obj_loginme.DoWork += new DoWorkEventHandler(loginme_DoWork);
                    obj_loginme.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loginme_RunWorkerCompleted);
                    obj_loginme.ProgressChanged += new ProgressChangedEventHandler(loginme_ProgressChanged);
                }

                // Check background worker
                if (obj_loginme.IsBusy == true)
                {
                    MessageBox.Show("Please wait !!");
                    return;
                }
                // The checks run in order (firm, then user, then password), and the first empty
                // field gets the focus. All three are trimmed, so spaces alone count as empty.
                if (string.IsNullOrEmpty(cmb_firmlist.Text.Trim()))
                {
                    MessageBox.Show("Please select firm name.");
                    cmb_firmlist.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txt_username.Text.Trim()))
                {
                    MessageBox.Show("Please enter user name.");
                    txt_username.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txt_Password.Text.Trim()))
                {
                    MessageBox.Show("Please enter password.");
                    txt_Password.Focus();
                    return;
                }

                Dictionary<string, string> dic_arg = new Dictionary<string, string>();

                //----------------------------------------------
                string comp_code = "";
                // Stays 0 when FIRM_INFO is missing, when no entry matches, or when "a" does not
                // parse as an integer; a 0 blocks the login below.
                int firm_id = 0;
                if(dic_settings.Keys.Contains("FIRM_INFO"))
                {
                    string Json_Result = dic_settings["FIRM_INFO"] as string;
                    // MiniJSON gives List<object> for JSON arrays, unlike the ArrayList from
                    // JavaScriptSerializer in fill_firm_name_conbobox, so the cast differs here.
                    Dictionary<string, object> my_dic = MiniJSON.Json.Deserialize(Json_Result) as Dictionary<string, object>;
                    if (my_dic.Keys.Contains("d"))
                    {

                        List<Object> my_union_arr = my_dic["d"] as List<Object>;
                        for (int u_row = 0; u_row < my_union_arr.Count; u_row++)
                        {
                            my_dic = my_union_arr[u_row] as Dictionary<string, object>;
                            string firm_name = "";
                            string temp_comp_code = "";
                            if (my_dic.Keys.Contains("b")) firm_name = Convert.ToString(my_dic["b"]);
                            if (my_dic.Keys.Contains("d")) temp_comp_code = Convert.ToString(my_dic["d"]);

                            // The text is rebuilt as "b (d)" and compared trimmed and lower-cased:
                            // "alpha (x1)" matches b "Alpha", d "X1". The loop does not stop at a
                            // match, so the last matching entry wins.
                            if (cmb_firmlist.Text.Trim().ToLower() == (firm_name + " (" + temp_comp_code + ")").Trim().ToLower())
                            {
                                // firm_name1 is set on the line below and is used later by the
                                // FIRM_INFO re-check in loginme_RunWorkerCompleted.
                                Int32.TryParse(Convert.ToString(my_dic["a"]), out firm_id);
                                comp_code = Convert.ToString(my_dic["d"]);
                                code_class.firm_name1 = firm_name.Trim();
                            }
                        }
                    }
                }
                //----------------------------------------------
                

                dic_arg.Add("email", txt_email.Text.Trim());
                // These keys (email, url, frm, usr, psw, cdn) are the ones loginme_DoWork reads;
                // the values are trimmed, and the firm id is sent as text.
                dic_arg.Add("url", txt_serverurl.Text.Trim());
                dic_arg.Add("frm", firm_id.ToString());
                dic_arg.Add("usr", txt_username.Text.Trim());
                dic_arg.Add("psw", txt_Password.Text.Trim());
                dic_arg.Add("cdn", comp_code);

                // A firm id of 0 means the combo text matched no entry in the stored list, so the
                // user is asked to fetch the list again.
                if (firm_id != 0)
                    obj_loginme.RunWorkerAsync(dic_arg);
                else
                    MessageBox.Show("please refresh firm list.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        /// <summary>
        /// Repeats the common-deployment step, then POSTs the firm id, user name and password. On
        /// any HTTP reply it fills Form4's static fields and returns the reply text in e.Result.
        /// </summary>
        private void loginme_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, string> dic_res = e.Argument as Dictionary<string, string>;
            string weblink = dic_res["url"];
            string email_id = dic_res["email"];
            if (!weblink.ToLower().Contains("http"))
                weblink = "http://" + weblink;

            //********** COMMON DEPLOYMENT URL **********************************
            JavaScriptSerializer objser_1 = new JavaScriptSerializer();
            // This block is outside the try below, so an exception here ends DoWork and reaches
            // RunWorkerCompleted through e.Error instead of being logged here.
            string check_common_deploy_url = check_commom_deployement(weblink);
            Dictionary<string, object> dic_web_res_1 = objser_1.Deserialize<Dictionary<string, object>>(check_common_deploy_url);
            if (dic_web_res_1.Keys.Contains("d"))
            {
                if (Convert.ToString(dic_web_res_1["d"]) == "2")
                {
                    //********** COMMON DEPLOYMENT ID SIGNIN PART **********************************
                    string check_common_deploy_signin = commom_deployement_signin(weblink, email_id);
                    dic_web_res_1 = objser_1.Deserialize<Dictionary<string, object>>(check_common_deploy_signin);
                    dic_web_res_1 = objser_1.Deserialize<Dictionary<string, object>>(dic_web_res_1["d"] as string);
                    get_data_from_webservice(Convert.ToString(dic_web_res_1["a2"]), "{}"); // Do not delete
                    // The "a2" address is also kept on Form4. It is set only when the check
                    // reply's "d" is "2"; otherwise it is left as it was.
                    Form4.common_deployement_url = Convert.ToString(dic_web_res_1["a2"]);
                }
            }

            try
            {
                //********** LOGIN ME PART ***************************************
                weblink = weblink.Trim('/');
                HttpWebRequest objwebrequest_2 = (HttpWebRequest)WebRequest.Create(weblink + "/ViewForm/GSTReport/GST_R1_ONLINE.aspx/get_loginme");
                Form1.Log_info(objwebrequest_2.RequestUri.AbsolutePath);
                objwebrequest_2.CookieContainer = new CookieContainer();
                objwebrequest_2.Method = "POST";
                objwebrequest_2.ContentType = "application/json; charset=utf-8";
                if (obj_my_cookie.Keys.Count > 0)
                {
                    foreach (var cookie_key in obj_my_cookie.Keys)
                    {
                        objwebrequest_2.CookieContainer.Add(new Cookie(cookie_key, obj_my_cookie[cookie_key]) { Domain = objwebrequest_2.RequestUri.Host });
                    }
                }
                objwebrequest_2.Timeout = 300000;
                objwebrequest_2.ReadWriteTimeout = 300000;

                // All values are strings, so the body looks like
                // {"firmid":"12","uname":"u","upass":"p"}.
                string _Parameter = new JavaScriptSerializer().Serialize(new Dictionary<string, string>
                {
                    { "firmid", dic_res["frm"] },
                    { "uname", dic_res["usr"] },
                    { "upass", dic_res["psw"] }
                });

                ASCIIEncoding encoding = new ASCIIEncoding();
                var data = encoding.GetBytes(_Parameter);
                objwebrequest_2.ContentLength = data.Length;
                var newStream = objwebrequest_2.GetRequestStream();

                // Send the data.
                newStream.Write(data, 0, data.Length);
                newStream.Close();

                // An HTTP error status throws WebException here, so the Form4 fields below are set
                // only when the server returns a success status.
                HttpWebResponse webResponse = (HttpWebResponse)objwebrequest_2.GetResponse();
                Stream webStream = webResponse.GetResponseStream();
                Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                StreamReader responseReader = new StreamReader(webStream, encode);
                string Json_Result = responseReader.ReadToEnd();
                webResponse.Close();

                // These fields are set before the reply is read, so they are filled even when the
                // body holds an err_code that the completed handler treats as a failed login.
                Form4.CompId = dic_res["frm"];
                Form4.UserName = dic_res["usr"];
                Form4.Password = dic_res["psw"];
                // After this, Form4.cookies gets a header-style string built from the stored
                // ASP.NET_SessionId cookie followed by the second named cookie, joined by a comma,
                // for example "ASP.NET_SessionId=abc; path=/; HttpOnly,<name>=xyz; path=/". A
                // missing cookie adds nothing, so the string can be empty or begin with the comma.
                Form4.CompCode = dic_res["cdn"];

                //-------------------------
                Form4.cookies = (obj_my_cookie.Keys.Contains("ASP.NET_SessionId") ? string.Format("ASP.NET_SessionId={0}; path=/; HttpOnly", obj_my_cookie["ASP.NET_SessionId"]) : "") +
                    (obj_my_cookie.Keys.Contains("YES-BM-CLIENT") ? string.Format(",YES-BM-CLIENT={0}; path=/", obj_my_cookie["YES-BM-CLIENT"]) : "");
                //-------------------------

                Form1.Log_info(Json_Result);
                // Set last, so any exception above leaves e.Result null.
                e.Result = Json_Result;
            }
            catch (WebException wexc)
            {
                // The error body and message are only logged; e.Result stays null, and the user
                // sees the generic failure message.
                if (wexc.Response != null) using (WebResponse errorResponse = wexc.Response)
                {
                    HttpWebResponse response = ((HttpWebResponse)errorResponse);
                    Console.WriteLine("Error code: {0}", response.StatusCode);
                    using (Stream data = errorResponse.GetResponseStream())
                    {
                        string text = new StreamReader(data).ReadToEnd();
                        Form1.Log_info(text);
                    }
                }
                Form1.Log_info(wexc.Message);
                Form1.Log_info(wexc.StackTrace);
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }
        private void loginme_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        /// <summary>
        /// On success it saves the settings, copies the login values into code_class, looks up the
        /// firm's database, hides this form and opens Form4. An error here is only logged, and no
        /// message box is shown.
        /// </summary>
        private void loginme_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                string Json_Result = e.Result as string;
                Form1.Log_info(Json_Result);
                // Null means DoWork failed. If DoWork threw, e.Result throws when read above, and
                // the catch at the end only logs it.
                if (Json_Result == null)
                {
                    MessageBox.Show("Request to the server failed, please check the web link.");
                    return;
                }
                // Detected by plain text search. The reply must then parse as a map of string
                // values, or the deserializer throws into the catch below.
                if (Json_Result.Contains("err_code"))
                {
                    Dictionary<string, string> err_data = new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(Json_Result);
                    // Codes 1001, 1002 and 1003 get fixed messages; any other code is shown as it
                    // is, and the window stays open for another try.
                    if (err_data["err_code"] == "1001")
                    {
                        MessageBox.Show("Invalid firm name.");
                    }
                    else if (err_data["err_code"] == "1002")
                    {
                        MessageBox.Show("Invalid user name.");
                    }
                    else if (err_data["err_code"] == "1003")
                    {
                        MessageBox.Show("Invalid password or user is not a super admin.");
                    }
                    else
                    {
                        MessageBox.Show(err_data["err_code"]);
                    }
                    return;
                }

                //---------- EMAIL-ID
                if (dic_settings.ContainsKey("EMAIL"))
                    dic_settings["EMAIL"] = txt_email.Text.Trim();
                else
                    dic_settings.Add("EMAIL", txt_email.Text.Trim());

                //---------- WEBLINK
                if (dic_settings.ContainsKey("WEBLINK"))
                    dic_settings["WEBLINK"] = txt_serverurl.Text.Trim();
                else
                    dic_settings.Add("WEBLINK", txt_serverurl.Text.Trim());

                //---------- FIRM NAME
                if (dic_settings.ContainsKey("FIRMNAME"))
                    dic_settings["FIRMNAME"] = cmb_firmlist.Text.Trim();
                else
                    dic_settings.Add("FIRMNAME", cmb_firmlist.Text.Trim());

                //---------- USER NAME
                if (dic_settings.ContainsKey("USERNAME"))
                    dic_settings["USERNAME"] = txt_username.Text.Trim();
                else
                    dic_settings.Add("USERNAME", txt_username.Text.Trim());

                //---------- PASWORD
                dic_settings.Remove("PASWORD");

                //---------- FIRM LIST
                String fliepath = Path.GetTempPath() + "/zenvatia_gst.json";
                // By now the map holds EMAIL, WEBLINK, FIRMNAME, USERNAME and FIRM_INFO, and any
                // PASWORD key has been removed; the password box itself is never added, so it is
                // not written.
                if (System.IO.File.Exists(fliepath))
                    System.IO.File.Delete(fliepath);

                // The constructor reads this same JSON back, so the key names must match on both
                // sides.
                System.IO.File.WriteAllText(fliepath, new JavaScriptSerializer().Serialize(dic_settings));

                //--------------------------------------------------------------------
                code_class.server_url = (txt_serverurl.Text.ToLower().Contains("http") ? "" : "http://") + txt_serverurl.Text.Trim('/');
                code_class.user_name = txt_username.Text.Trim();
                code_class.password = txt_Password.Text.Trim();
                code_class.firm_name = cmb_firmlist.Text.Trim();
                // bill_series receives the whole login reply text, not a parsed field.
                code_class.bill_series = Json_Result;
                // SelectedValue is the bound "id" text. If it does not parse, TryParse sets
                // firm_id to 0.
                Int32.TryParse(Convert.ToString(cmb_firmlist.SelectedValue), out code_class.firm_id);

                //  RE-CHECK
                string Json_Result_2 = dic_settings["FIRM_INFO"] as string;
                // FIRM_INFO is always present here, because the login worker starts only with a
                // non-zero firm id, and that needs FIRM_INFO.
                Dictionary<string, object> dic_Json_Result_2 = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(Json_Result_2);
                ArrayList arr_firm_list_2 = (ArrayList)dic_Json_Result_2["d"];
                for (int i = 0; i < arr_firm_list_2.Count; i++)
                {
                    Dictionary<string, object> firm_data = arr_firm_list_2[i] as Dictionary<string, object>;
                    // Matches the trimmed "b" against firm_name1, ignoring case, and takes "c" as
                    // the database. The last match wins, and with no match firm_database keeps its
                    // earlier value.
                    if (firm_data["b"].ToString().Trim().Equals(code_class.firm_name1, StringComparison.InvariantCultureIgnoreCase))
                    {
                        code_class.firm_database = (firm_data["c"] as string);
                    }
                }


                // Load To NxtForm
                Form1.Log_info("LOAD MAIN FORM");
                //--------------------------------------------------------------------
                Form4 nxtform = new Form4();
                // Hide keeps this form and its objects alive while Form4 is shown as a separate,
                // non-modal window.
                this.Hide();
                nxtform.Show();
                nxtform.BringToFront();
                //--------------------------------------------------------------------
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                Form1.Log_info(ex.StackTrace);
            }
        }

        /// <summary>
        /// dic_settings is non-empty only when the constructor loaded a settings file with at least
        /// one key. Returning users start at the password box, and new users start at the web link.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            if (dic_settings.Count > 0)
                txt_Password.Focus();
            else
                txt_serverurl.Focus();

            Form1.Log_info("START");
        }
    }
}

// Stand-in for the web application that the stock-audit tool talks to. It answers the requests
// of src/Form2.cs, src/Form4.cs and src/Form6.cs on a loopback port, from the data file beside
// it (data.json, or the file given as the second argument). Sessions, saved scans and the
// uploaded barcode file (text lines, or the cells of an .xlsx) live in memory.
// Start: mono WebServer.exe PORT [DATA_FILE]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace WebServer
{
    public class Data
    {
        public bool common_deployment { get; set; }
        public List<Firm> firms { get; set; }
        public List<Group> groups { get; set; }
        public List<Item> items { get; set; }
        public List<Movement> movements { get; set; }
    }

    public class Firm
    {
        public int id { get; set; }
        public string name { get; set; }
        public string database { get; set; }
        public string code { get; set; }
        public string email { get; set; }
        public List<string> bill_series { get; set; }
        public List<User> users { get; set; }
    }

    public class User
    {
        public string name { get; set; }
        public string password { get; set; }
        public bool super_admin { get; set; }
    }

    public class Group
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Item
    {
        public int id { get; set; }
        public string name { get; set; }
        public int group { get; set; }
        public string unit { get; set; }
        public string price { get; set; }
        public string critical { get; set; }
        public double stock { get; set; }
        public List<Barcode> barcodes { get; set; }
    }

    public class Barcode
    {
        public string code { get; set; }
        public double stock { get; set; }
    }

    public class Movement
    {
        public int item { get; set; }
        public string barcode { get; set; }
        public string date { get; set; }
        public string vtype { get; set; }
        public string vno { get; set; }
        public double qty_in { get; set; }
        public double qty_out { get; set; }
    }

    class Session
    {
        public List<int> firm_ids;   // null: every firm
        public Firm firm;
        public bool logged_in;
    }

    class Program
    {
        static Data data;
        static string entry_page;
        static readonly JavaScriptSerializer json = new JavaScriptSerializer();
        static readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        // saved scan totals by "item id|barcode"
        static readonly Dictionary<string, double> saved_scans = new Dictionary<string, double>();
        static readonly Dictionary<string, byte[]> uploaded_files = new Dictionary<string, byte[]>();
        // one byte a char, so that an uploaded file's bytes come back as they were sent
        static readonly Encoding latin1 = Encoding.GetEncoding(28591);

        static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            data = json.Deserialize<Data>(File.ReadAllText(args.Length > 1 ? args[1] : Path.Combine(folder, "data.json")));
            entry_page = File.ReadAllText(Path.Combine(folder, "entry.html"));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Web application stand-in at http://127.0.0.1:" + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    try { reply(context, 500, "text/plain", ex.Message); } catch (Exception) { }
                }
            }
        }

        static void reply(HttpListenerContext context, int status, string type, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            context.Response.KeepAlive = false;
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.OutputStream.Close();
        }

        static void reply_d(HttpListenerContext context, object d)
        {
            reply(context, 200, "application/json; charset=utf-8", json.Serialize(new Dictionary<string, object> { { "d", d } }));
        }

        static Session find_session(HttpListenerRequest request)
        {
            foreach (string pair in (request.Headers["Cookie"] ?? "").Split(';', ','))
            {
                string[] parts = pair.Trim().Split(new[] { '=' }, 2);
                if (parts.Length == 2 && parts[0] == "ASP.NET_SessionId" && sessions.ContainsKey(parts[1]))
                    return sessions[parts[1]];
            }
            return null;
        }

        static void handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.ToLowerInvariant();
            MemoryStream bytes = new MemoryStream();
            request.InputStream.CopyTo(bytes);
            string body = request.ContentEncoding.GetString(bytes.ToArray());
            Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery + " " + body.Length);

            Dictionary<string, object> args = new Dictionary<string, object>();
            if (body.TrimStart().StartsWith("{"))
                args = json.Deserialize<Dictionary<string, object>>(body);
            Func<string, string> arg = name => args.ContainsKey(name) ? Convert.ToString(args[name]) : "";

            if (path == "/loginpage/frmopencompany.aspx/checkcommonfirmdatabaseexist")
            {
                string id = Guid.NewGuid().ToString("N");
                sessions[id] = new Session();
                context.Response.AddHeader("Set-Cookie", "ASP.NET_SessionId=" + id + "; path=/; HttpOnly");
                reply_d(context, data.common_deployment ? "2" : "1");
                return;
            }
            if (path.StartsWith("/viewform/transaction/") && (path.EndsWith("/purchaseentry.aspx") || path.EndsWith("/damageentry.aspx")))
            {
                reply(context, 200, "text/html; charset=utf-8", entry_page.Replace("$TITLE", path.EndsWith("/purchaseentry.aspx") ? "Purchase Entry" : "Damage Entry"));
                return;
            }

            Session session = find_session(request);
            if (session == null)
            {
                reply(context, 401, "text/plain", "No session.");
                return;
            }

            switch (path)
            {
                case "/inceptionservice.asmx/sign_in":
                    string link = "http://" + request.Url.Authority + "/InceptionService.asmx/common_sign_in?email=" + Uri.EscapeDataString(arg("arg"));
                    reply_d(context, json.Serialize(new Dictionary<string, string> { { "a2", link } }));
                    return;
                case "/inceptionservice.asmx/common_sign_in":
                    string email = request.QueryString["email"] ?? "";
                    session.firm_ids = data.firms.Where(f => string.Equals(f.email, email, StringComparison.OrdinalIgnoreCase)).Select(f => f.id).ToList();
                    reply_d(context, "OK");
                    return;
                case "/viewform/gstreport/gst_r1_online.aspx/get_firm_list":
                    reply_d(context, data.firms.Where(f => session.firm_ids == null || session.firm_ids.Contains(f.id))
                        .Select(f => new Dictionary<string, object> { { "a", f.id }, { "b", f.name }, { "c", f.database }, { "d", f.code } }).ToList());
                    return;
                case "/viewform/gstreport/gst_r1_online.aspx/get_loginme":
                    Firm firm = data.firms.FirstOrDefault(f => f.id.ToString() == arg("firmid"));
                    User user = firm == null ? null : firm.users.FirstOrDefault(u => u.name == arg("uname"));
                    if (firm == null || user == null || user.password != arg("upass") || !user.super_admin)
                        reply(context, 200, "application/json; charset=utf-8", "{\"err_code\":\"" + (firm == null ? "1001" : user == null ? "1002" : "1003") + "\"}");
                    else
                        reply_d(context, firm.bill_series);
                    return;
                case "/loginpage/frmopencompany.aspx/changedatabasename":
                    session.firm = data.firms.FirstOrDefault(f => f.id.ToString() == arg("Id"));
                    session.logged_in = false;
                    reply_d(context, session.firm == null ? "0" : "1");
                    return;
                case "/loginpage/frmopencompany.aspx/getfirmid":
                    session.logged_in = session.firm != null && session.firm.code == arg("ComCode")
                        && session.firm.users.Any(u => u.name == arg("UserId") && u.password == arg("Passerd"));
                    reply_d(context, session.logged_in ? new Dictionary<string, object> { { "s58", session.firm.database } } : new Dictionary<string, object>());
                    return;
                case "/inceptionservice.asmx/check_propure_login":
                    reply_d(context, new List<string> { session.logged_in ? "true" : "false" });
                    return;
            }

            if (!session.logged_in)
            {
                reply(context, 401, "text/plain", "Not logged in.");
                return;
            }

            switch (path)
            {
                case "/inceptionservice.asmx/fillundergroup":
                    if (arg("MasterType") == "3")
                        reply_d(context, data.groups.Select(g => new Dictionary<string, object> { { "id", g.id }, { "name", g.name } }).ToList());
                    else
                        reply_d(context, data.items.Select(i => new Dictionary<string, object> { { "id", i.id }, { "name", i.name } }).ToList());
                    return;
                case "/viewform/inventorybook/itemstockscanwithbarcode.aspx/viewmenu_itemscanwithbarcode":
                    List<Dictionary<string, string>> rows = item_rows(arg);
                    reply_d(context, rows.Count == 0 ? new List<object>() : new List<object> { rows });
                    return;
                case "/viewform/inventorybook/itemstockscanwithbarcode.aspx/savescanstock":
                    foreach (string row in arg("strData").Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] fields = row.Split(',');
                        string key = fields[0] + "|" + (fields[3] == "NA" ? "" : fields[3]);
                        saved_scans[key] = (saved_scans.ContainsKey(key) ? saved_scans[key] : 0) + double.Parse(fields[2]);
                    }
                    reply_d(context, "OK");
                    return;
                case "/viewform/inventorybook/itemstockscanwithbarcode.aspx/deletetemprecord":
                    saved_scans.Clear();
                    reply_d(context, "OK");
                    return;
                case "/imagehandler.ashx":
                    string boundary = "--" + request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1];
                    string raw = latin1.GetString(bytes.ToArray());
                    string part = raw.Substring(raw.IndexOf(boundary) + boundary.Length);
                    string file_name = part.Split(new[] { "filename=\"" }, StringSplitOptions.None)[1].Split('"')[0];
                    int start = part.IndexOf("\r\n\r\n") + 4;
                    uploaded_files["file." + file_name.Split('.').Last()] = latin1.GetBytes(part.Substring(start, part.IndexOf("\r\n" + boundary) - start));
                    reply_d(context, "OK");
                    return;
                case "/viewform/inventorybook/itemmovement.aspx/getitemmovement":
                    List<Movement> moves = data.movements.Where(m => m.item.ToString() == arg("ItemId") && (arg("Barcode") == "" || m.barcode == arg("Barcode"))).ToList();
                    int top = int.Parse(arg("Top"));
                    if (top > 0)
                        moves = moves.Skip(Math.Max(0, moves.Count - top)).ToList();
                    reply_d(context, moves.Select(m => new Dictionary<string, object> {
                        { "date", m.date }, { "vtype", m.vtype }, { "vno", m.vno }, { "qty_in", m.qty_in }, { "qty_out", m.qty_out } }).ToList());
                    return;
            }
            reply(context, 404, "text/plain", "Not found.");
        }

        // The barcodes of an uploaded file: its lines, or the cells of the first sheet of an .xlsx.
        static IEnumerable<string> file_lines(string file_name)
        {
            if (!file_name.EndsWith(".xlsx"))
                return Encoding.UTF8.GetString(uploaded_files[file_name]).Split('\n');
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(new MemoryStream(uploaded_files[file_name]), false))
            {
                SharedStringTablePart strings = document.WorkbookPart.SharedStringTablePart;
                return document.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<Cell>().Select(c => c.DataType != null && c.DataType.Value == CellValues.SharedString
                    ? strings.SharedStringTable.ElementAt(int.Parse(c.InnerText)).InnerText : c.InnerText).ToList();
            }
        }

        static List<Dictionary<string, string>> item_rows(Func<string, string> arg)
        {
            string product = arg("ProductId");
            string groups = arg("ParentGrp");
            string method = arg("method");
            double set_value = 0;
            double.TryParse(arg("SetVal"), out set_value);

            Dictionary<string, int> file_counts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            string heading = "No barcode file scanned.";
            string file_name = arg("hasBarcodeExcel");
            if (file_name != "" && uploaded_files.ContainsKey(file_name))
            {
                string[] lines = file_lines(file_name).Select(l => l.Trim()).Where(l => l != "").ToArray();
                foreach (string code in lines)
                    file_counts[code] = (file_counts.ContainsKey(code) ? file_counts[code] : 0) + 1;
                heading = "Barcode file " + file_name + ": " + lines.Length + " barcodes scanned.";
            }

            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            foreach (Item item in data.items)
            {
                if (product != "%" && product != item.id.ToString())
                    continue;
                if (groups != "%" && !groups.Split(',').Contains(item.group.ToString()))
                    continue;

                List<Barcode> barcodes = item.barcodes.Count > 0 ? item.barcodes : new List<Barcode> { new Barcode { code = "", stock = item.stock } };
                double stock_in_hand = barcodes.Sum(b => b.stock);
                foreach (Barcode barcode in barcodes)
                {
                    if ((method == "1" && barcode.stock < set_value) || (method == "2" && barcode.stock != set_value) || (method == "3" && barcode.stock > set_value))
                        continue;
                    if (arg("chkCondition1") == "true" && barcode.stock == 0)
                        continue;

                    string key = item.id + "|" + barcode.code;
                    rows.Add(new Dictionary<string, string> {
                        { "id", item.id.ToString() }, { "s1", item.name }, { "s2", item.critical }, { "s3", barcode.stock.ToString() },
                        { "s5", item.unit }, { "s6", (saved_scans.ContainsKey(key) ? saved_scans[key] : 0).ToString() },
                        { "s7", data.groups.First(g => g.id == item.group).name }, { "s8", barcode.code },
                        { "s9", stock_in_hand.ToString() }, { "s10", heading },
                        { "s11", (barcode.code != "" && file_counts.ContainsKey(barcode.code) ? file_counts[barcode.code] : 0).ToString() },
                        { "s12", "0" }, { "s13", "0" }, { "s14", item.price } });
                }
            }
            return rows;
        }
    }
}

/*
 * Serves the linked Form4's excess and short lists as JSON, and otherwise files under a root
 * folder, on a loopback HttpListener. The constructor starts the listener and a background thread
 * that handles one request at a time. Link_form may come later, and until then the two list paths
 * fall through to the file lookup. Stop ends the listener, which also ends the thread's loop.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace GST_TOOL
{
    // The local server of the audit window. The web application's purchase and damage entry
    // pages, opened by Form9 in the browser, pull the linked form's excess and short lists from
    // it. Other paths get the files under the folder it was started with.
    public class SimpleHTTPServer
    {
        private readonly string root_path;
        private readonly HttpListener listener;
        private readonly Thread server_thread;
        private Form4 linked_form = null;

        public SimpleHTTPServer(string path, int port)
        {
            root_path = path;
            listener = new HttpListener();
            // Binds only the loopback address, so the server is reachable from this machine alone.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            // Start runs before the thread exists, so listen sees IsListening true on its first
            // check; a port already in use makes the constructor throw here.
            listener.Start();

            server_thread = new Thread(listen);
            // Background, so a server that was never stopped does not keep the process alive after
            // the last window closes.
            server_thread.IsBackground = true;
            server_thread.Start();
        }

        public void Link_form(Form4 form)
        {
            linked_form = form;
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void listen()
        {
            while (listener.IsListening)
            {
                try
                {
                    // GetContext blocks until a request arrives; requests are served one after
                    // another on this thread.
                    process(listener.GetContext());
                }
                catch (Exception ex)
                {
                    // After Stop the blocked GetContext throws; IsListening is false by then, so
                    // that exception goes unlogged and the loop ends.
                    if (listener.IsListening)
                        Form1.Log_info(ex.Message);
                }
            }
        }

        private void process(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            // Added before anything else so every reply carries it, 404 and 500 included; it lets
            // the entry page, loaded from the web application's origin, read these answers from
            // script.
            response.AddHeader("Access-Control-Allow-Origin", "*");
            try
            {
                string path = context.Request.Url.AbsolutePath;
                byte[] body = null;

                if (linked_form != null && (path == "/excess_stock" || path == "/short_stock"))
                {
                    // The list is read from the form at each request, so the answer follows the
                    // grid's latest scans.
                    object list = path == "/excess_stock" ? linked_form.list_excessStock : linked_form.list_shortStock;
                    body = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(list));
                    response.ContentType = "application/json; charset=utf-8";
                }
                else
                {
                    // Example: /img/a%20b.png becomes root_path/img/a b.png; the leading slash is
                    // stripped so Path.Combine keeps the root in front.
                    string file_path = Path.Combine(root_path, Uri.UnescapeDataString(path).TrimStart('/'));
                    if (File.Exists(file_path))
                        body = File.ReadAllBytes(file_path);
                    else
                        response.StatusCode = (int)HttpStatusCode.NotFound;
                }

                if (body != null)
                {
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
            }
            catch (Exception ex)
            {
                Form1.Log_info(ex.Message);
                response.StatusCode = (int)HttpStatusCode.InternalServerError;
            }
            // Closing the output stream sends the response; it runs after both the normal and the
            // error path, so the client always gets an answer.
            response.OutputStream.Close();
        }
    }
}

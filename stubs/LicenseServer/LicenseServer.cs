// Stand-in for the licence servers (web authorisation and the My licence API). It runs on this machine
// (point the setting ZENRIREL_SERVER at its Url) and refuses every request: it answers for the very request
// it got (so the answer is authentic) with "success": false and grants nothing.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public class LicenseServer : IDisposable
    {
        public const string REFUSAL = "No licence: the licence server refuses.";

        private readonly HttpListener m_listener = new HttpListener();

        public LicenseServer(int port = 0)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://localhost:" + port + "/";
            m_listener.Prefixes.Add(Url);
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public static void Main(string[] args)
        {
            using (LicenseServer server = new LicenseServer(args.Length > 0 ? int.Parse(args[0]) : 0))
            {
                Console.WriteLine("Licence server stand-in on {0} (set ZENRIREL_SERVER to it); Enter ends.", server.Url);
                Console.ReadLine();
            }
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = m_listener.GetContext(); }
                catch (Exception) { return; }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string path = context.Request.Url.AbsolutePath;
                string answer = path.EndsWith("lock_auto_renew_duration.php") ? "{\"duration\":\"0\"}"
                    : path.EndsWith(".php") ? Refuse(body)
                    : path.EndsWith("acquire") ? RefuseAcquire(body)
                    : null;
                byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "not found");
                context.Response.StatusCode = answer == null ? 404 : 200;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static string Refuse(string form)
        {
            var values = HttpUtility.ParseQueryString(form);
            int number;
            int.TryParse(values["application_number"], out number);
            JObject request = new JObject(
                new JProperty("authorisation_ids", values["authorisation_ids"]),
                new JProperty("application_number", number),
                new JProperty("session_id", values["session_id"]));
            JObject result = new JObject(
                new JProperty("success", false), new JProperty("registered", true),
                new JProperty("message", REFUSAL), new JProperty("offline_auth_buffer_duration", 0));
            return new JObject(new JProperty("request", request), new JProperty("result", result)).ToString();
        }

        private static string RefuseAcquire(string json)
        {
            JObject request = JObject.Parse(json);
            request.Remove("Password");
            JObject result = new JObject(new JProperty("success", false), new JProperty("message", REFUSAL));
            return new JObject(new JProperty("request", request), new JProperty("result", result)).ToString();
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }
}

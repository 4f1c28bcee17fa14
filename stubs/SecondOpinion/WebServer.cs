// Stand-in for IIS and the host's database: a small web server (HttpListener on 127.0.0.1 handing
// each request to ASP.NET) and the SQLite database made from the SQL scripts.
using System;
using System.IO;
using System.Net;
using System.Data.SQLite;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Stubs
{
    public class WebServer : MarshalByRefObject
    {
        /// <summary>
        /// Serves appRoot (its bin holds this assembly) at http://127.0.0.1:port/, making its
        /// database first when it is missing. SQLite is used by the ASP.NET domain alone: opened
        /// from two domains of one process, it crashes.
        /// </summary>
        public static void Start(string appRoot, int port)
        {
            var server = (WebServer)ApplicationHost.CreateApplicationHost(typeof(WebServer), "/", Path.GetFullPath(appRoot));
            server.Listen(port);
        }

        /// <summary>
        /// Makes the database file from the plug-in's App_Data/*.sql and the host's tables and
        /// sample (host.sql).
        /// </summary>
        public static void CreateDatabase(string appRoot, string file)
        {
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                string sql = "";
                foreach (string script in Directory.GetFiles(Path.Combine(appRoot, "App_Data"), "*.sql"))
                    sql += File.ReadAllText(script);
                sql += new StreamReader(typeof(WebServer).Assembly.GetManifestResourceStream("host.sql")).ReadToEnd();
                new SQLiteCommand(sql, connection).ExecuteNonQuery();
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        private void Listen(int port)
        {
            string database = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "StrokeProtocolV2.sqlite");
            if (!File.Exists(database))
                CreateDatabase(HttpRuntime.AppDomainAppPath, database);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                    HttpRuntime.ProcessRequest(new Request(listener.GetContext()));
            }) { IsBackground = true }.Start();
        }

        private class Request : SimpleWorkerRequest
        {
            private readonly HttpListenerContext context;
            private readonly byte[] body;
            private readonly MemoryStream output = new MemoryStream();

            public Request(HttpListenerContext context)
                : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), null)
            {
                this.context = context;
                var input = new MemoryStream();
                context.Request.InputStream.CopyTo(input);
                body = input.ToArray();
            }

            public override string GetHttpVerbName() { return context.Request.HttpMethod; }
            public override byte[] GetPreloadedEntityBody() { return body; }
            public override int GetPreloadedEntityBodyLength() { return body.Length; }
            public override int GetTotalEntityBodyLength() { return body.Length; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }

            public override string GetKnownRequestHeader(int index)
            {
                return context.Request.Headers[GetKnownRequestHeaderName(index)];
            }

            /// <summary>
            /// ASP.NET's status text is dropped here, and HttpListener fills in its standard reason
            /// phrase for the code instead.
            /// </summary>
            public override void SendStatus(int statusCode, string statusDescription)
            {
                context.Response.StatusCode = statusCode;
            }

            public override void SendKnownResponseHeader(int index, string value)
            {
                SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
            }

            public override void SendUnknownResponseHeader(string name, string value)
            {
                // Content-Length and Transfer-Encoding from ASP.NET are dropped, because
                // EndOfRequest sends the whole buffered body with its own length.
                if (name == "Content-Type")
                    context.Response.ContentType = value;
                else if (name == "Location")
                    context.Response.RedirectLocation = value;
                else if (name != "Content-Length" && name != "Transfer-Encoding")
                    context.Response.Headers.Add(name, value);
            }

            public override void SendResponseFromMemory(byte[] data, int length)
            {
                output.Write(data, 0, length);
            }

            /// <summary>
            /// Unlike IIS, a flush sends nothing, so the client gets no bytes until EndOfRequest
            /// writes the whole body at once.
            /// </summary>
            public override void FlushResponse(bool finalFlush)
            {
            }

            public override void EndOfRequest()
            {
                context.Response.ContentLength64 = output.Length;
                output.WriteTo(context.Response.OutputStream);
                context.Response.Close();
            }
        }
    }
}

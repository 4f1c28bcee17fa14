using System;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Stubs;
using Xunit;

namespace StrokeProtocolV2.Tests
{
    /// <summary>
    /// The web server stand-in serving src/ on a free loopback port, for every test; a process of
    /// its own, since SQLite crashes when two app domains of one process open it.
    /// </summary>
    public class Server : IDisposable
    {
        public static readonly string AppRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../src"));
        public static readonly string Database = Path.Combine(AppRoot, "App_Data", "StrokeProtocolV2.sqlite");
        public readonly string Root;
        private readonly Process process;

        public Server()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            process = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebServer.exe") + " " + port + " \"" + AppRoot + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            process.StandardOutput.ReadLine();
            Root = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            process.Kill();
        }
    }

    [CollectionDefinition("web")]
    public class WebCollection : ICollectionFixture<Server> {}

    /// <summary>
    /// Each test starts on a fresh database (src/App_Data's) and drives the pages as a browser:
    /// GET, then POST the form back with its fields.
    /// </summary>
    [Collection("web")]
    public abstract class PageTest
    {
        private readonly string root;
        private string url;
        protected string Page;

        protected PageTest(Server server)
        {
            root = server.Root;
            File.Delete(Server.Database);
            WebServer.CreateDatabase(Server.AppRoot, Server.Database);
        }

        protected string Get(string path)
        {
            url = root + path;
            return Page = new WebClient().DownloadString(url);
        }

        /// <summary>
        /// Clicks the button, posting the form's fields as the page holds them; each name/value pair
        /// given replaces one (a null value unticks it).
        /// </summary>
        protected string Post(string button, params string[] fields)
        {
            var form = new NameValueCollection();
            foreach (Match input in Regex.Matches(Page, "<input ([^>]*)>"))
            {
                string a = input.Groups[1].Value, type = Attr(a, "type");
                if (type != "submit" && (type != "checkbox" && type != "radio" || a.Contains("checked=\"checked\"")))
                    form[Attr(a, "name")] = Attr(a, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match area in Regex.Matches(Page, "<textarea name=\"([^\"]*)\"[^>]*>\r?\n?(.*?)</textarea>", RegexOptions.Singleline))
                form[area.Groups[1].Value] = HttpUtility.HtmlDecode(area.Groups[2].Value);
            for (int i = 0; i < fields.Length; i += 2)
            {
                form.Remove(fields[i]);
                if (fields[i + 1] != null)
                    form[fields[i]] = fields[i + 1];
            }
            form[button] = button;
            url = new Uri(new Uri(url), Attr(Regex.Match(Page, "<form ([^>]*)>").Groups[1].Value, "action")).ToString();
            return Page = Encoding.UTF8.GetString(new WebClient().UploadValues(url, form));
        }

        private static string Attr(string attributes, string name)
        {
            Match m = Regex.Match(attributes, "\\b" + name + "=\"([^\"]*)\"");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>
        /// The first column of the first row, or null.
        /// </summary>
        protected static object Sql(string sql, params object[] args)
        {
            using (var connection = new SQLiteConnection("Data Source=" + Server.Database))
            {
                connection.Open();
                var command = new SQLiteCommand(sql, connection);
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, args[i]);
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        /// <summary>
        /// The inner text of the element with that id.
        /// </summary>
        protected string Text(string id)
        {
            return HttpUtility.HtmlDecode(Regex.Match(Page, "id=\"" + id + "\"[^>]*>(.*?)</", RegexOptions.Singleline).Groups[1].Value);
        }
    }
}

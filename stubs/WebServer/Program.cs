// Stand-in for IIS: serves the plug-in's folder (src/) on 127.0.0.1.
// Usage: WebServer.exe PORT [APPROOT]
using System;
using System.IO;
using System.Threading;

namespace Stubs
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string appRoot = Path.GetFullPath(args.Length > 1 ? args[1] : "src");
            WebServer.Start(appRoot, int.Parse(args[0]));
            Console.WriteLine("Serving " + appRoot + " at http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

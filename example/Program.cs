using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace Example
{
    // Does the web server's part: hosts the ASP.NET application over example/ and writes
    // Default.aspx to standard output.
    public class Host : MarshalByRefObject
    {
        public void Process(string page, TextWriter output)
        {
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, null, output));
        }

        public static void Main()
        {
            string dir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", dir);
            host.Process("Default.aspx", Console.Out);
        }
    }
}

// Stand-in for the program's web server, which can't be had here. It serves VersionCheck.txt
// ("version##address", from the version and the address it is started with, or from a file it is
// pointed at) and counts each POST to CountUp_Execute.php, printing the count.
// Start: mono UpdateServer.exe http://127.0.0.1:18080/ 1.03 http://127.0.0.1:18080/new
//    or: mono UpdateServer.exe http://127.0.0.1:18080/ --file VersionCheck.txt
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    public class UpdateServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<string> versionText;
        private int count;

        public UpdateServer(string prefix, Func<string> versionText)
        {
            this.versionText = versionText;
            listener.Prefixes.Add(prefix);
        }

        public int Count { get { return count; } }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string path = context.Request.Url.AbsolutePath;
                byte[] body = new byte[0];
                if (path.EndsWith("/VersionCheck.txt") && context.Request.HttpMethod == "GET")
                {
                    body = Encoding.UTF8.GetBytes(versionText());
                }
                else if (path.EndsWith("/CountUp_Execute.php") && context.Request.HttpMethod == "POST")
                {
                    Console.WriteLine("launch count: " + Interlocked.Increment(ref count));
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.WriteLine("usage: UpdateServer.exe PREFIX VERSION ADDRESS | PREFIX --file FILE");
                return;
            }
            UpdateServer server = args[1] == "--file"
                ? new UpdateServer(args[0], () => File.ReadAllText(args[2]))
                : new UpdateServer(args[0], () => args[1] + "##" + args[2]);
            server.Start();
            Console.WriteLine("serving " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

// Stand-in for the activation (licence) server that the installer's paid activation calls
// (install.cs ServerRequset). A licence server stand-in always refuses: whatever is sent, every
// request is answered with RESULTCODE=5 (the licence key is not valid) in the KEY=VALUE lines the
// installer parses. It listens on 127.0.0.1 only, at the port given as the first argument
// (default 18080, the port of the installer's built-in URL STR_DEFURL).
using System;
using System.IO;
using System.Net;
using System.Text;

namespace LicenceServer
{
    static class Program
    {
        const string REFUSAL = "RESULTCODE=5";

        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "18080";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + request + " -> " + REFUSAL);
                byte[] reply = Encoding.UTF8.GetBytes(REFUSAL);
                context.Response.ContentType = "text/plain";
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }
    }
}

// Stand-in for the maker's registration web page (a server that cannot be had here). It listens on
// http://127.0.0.1:PORT/ and decodes each posted form: when firstname, lastname, email or
// prod_serial is empty it answers 400 naming the field, else it appends the decoded registration
// to the registrations file and answers 200.
// Usage: RegistrationServer.exe REGISTRATIONS-FILE [PORT]; without a port it takes a free one. The
// first line it prints is the address it listens on.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace RegistrationServer
{
    static class Program
    {
        static readonly string[] RequiredFields = { "firstname", "lastname", "email", "prod_serial" };

        static void Main(string[] args)
        {
            string registrationsFile = args[0];
            int port = args.Length > 1 ? int.Parse(args[1]) : FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var fields = body.Split('&')
                    .Select(pair => pair.Split(new[] { '=' }, 2))
                    .Select(pair => new { Key = WebUtility.UrlDecode(pair[0]), Value = pair.Length > 1 ? WebUtility.UrlDecode(pair[1]) : "" })
                    .ToList();
                string missing = RequiredFields.FirstOrDefault(name => !fields.Any(field => field.Key == name && field.Value.Trim() != ""));
                string answer;
                if (missing != null)
                {
                    context.Response.StatusCode = 400;
                    answer = "Missing field: " + missing;
                }
                else
                {
                    File.AppendAllText(registrationsFile, string.Join(Environment.NewLine, fields.Select(field => field.Key + ": " + field.Value)) + Environment.NewLine + Environment.NewLine);
                    answer = "Registered";
                }
                Console.WriteLine(context.Response.StatusCode + " " + answer);
                byte[] bytes = Encoding.ASCII.GetBytes(answer);
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}

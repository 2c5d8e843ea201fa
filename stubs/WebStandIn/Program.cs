// Stand-in for the web servers the launcher calls (its update server, the banner's image host and the
// connection check's page), none of which can be reached here. An HTTP server on 127.0.0.1 that serves
// http://<host>/<path> from <folder>/<host>/<path> (a folder's index.html where the path names a folder)
// and answers 404 to anything else. The launcher reaches it as its proxy, through http_proxy.
// Usage: WebStandIn.exe <folder> [port]   (port 8080 if not given)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WebStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            TcpListener listener = Start(args[0], args.Length > 1 ? int.Parse(args[1]) : 8080);
            Console.WriteLine("Serving " + Path.GetFullPath(args[0]) + " on http://" + listener.LocalEndpoint);
            Thread.Sleep(Timeout.Infinite);
        }

        // Listens on 127.0.0.1:port (0 takes a free port) and serves each connection on a thread of its own.
        public static TcpListener Start(string folder, int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread acceptor = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Serve(folder, client));
                }
            });
            acceptor.IsBackground = true;
            acceptor.Start();
            return listener;
        }

        private static void Serve(string folder, TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? "").Split(' ');
                string host = null;
                for (string header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine())
                {
                    if (header.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
                    {
                        host = header.Substring(5).Trim();
                    }
                }

                byte[] body = null;
                Uri url;
                if (request.Length == 3 && request[0] == "GET" && Uri.TryCreate(new Uri("http://" + host), request[1], out url))
                {
                    string file = Path.Combine(Path.Combine(folder, url.Host), Uri.UnescapeDataString(url.AbsolutePath).TrimStart('/'));
                    if (Directory.Exists(file))
                    {
                        file = Path.Combine(file, "index.html");
                    }
                    if (File.Exists(file))
                    {
                        body = File.ReadAllBytes(file);
                    }
                }

                string head = body != null ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found";
                body = body ?? Encoding.ASCII.GetBytes("Not Found");
                byte[] headers = Encoding.ASCII.GetBytes(head + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(headers, 0, headers.Length);
                stream.Write(body, 0, body.Length);
            }
        }
    }
}

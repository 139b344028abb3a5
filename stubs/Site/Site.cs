// Stand-in for the web site whose home page the career mode reads: answers every GET, whatever
// the address, with index.html. Reached as an HTTP proxy (http_proxy / WebRequest.DefaultWebProxy).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public static class Site
{
    static byte[] page;

    public static TcpListener Start(int port)
    {
        if (page == null)
        {
            page = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "index.html"));
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Task.Run(() => AcceptLoop(listener));
        return listener;
    }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
        TcpListener listener = Start(port);
        Console.WriteLine("Site: serving http://" + listener.LocalEndpoint + "/ (any address, also as an HTTP proxy)");
        Thread.Sleep(Timeout.Infinite);
    }

    static async Task AcceptLoop(TcpListener listener)
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = await listener.AcceptTcpClientAsync();
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException)
            {
                return;
            }
            _ = Task.Run(() => Serve(client));
        }
    }

    static async Task Serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                string requestLine = await ReadHead(stream);
                if (requestLine == null)
                {
                    return;
                }
                string method = requestLine.Split(' ')[0];
                string status = method == "GET" || method == "HEAD" ? "200 OK" : "405 Method Not Allowed";
                byte[] body = status == "200 OK" ? page : new byte[0];
                string head = "HTTP/1.1 " + status + "\r\n"
                    + "Content-Type: text/html; charset=utf-8\r\n"
                    + "Content-Length: " + body.Length + "\r\n"
                    + "Connection: close\r\n\r\n";
                byte[] headBytes = Encoding.ASCII.GetBytes(head);
                await stream.WriteAsync(headBytes, 0, headBytes.Length);
                if (method != "HEAD")
                {
                    await stream.WriteAsync(body, 0, body.Length);
                }
                client.Client.Shutdown(SocketShutdown.Send);
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
        }
    }

    // Reads up to the blank line ending the request head; returns the request line, or null.
    static async Task<string> ReadHead(NetworkStream stream)
    {
        StringBuilder head = new StringBuilder();
        byte[] buffer = new byte[1];
        while (head.Length < 65536)
        {
            int n = await stream.ReadAsync(buffer, 0, 1);
            if (n == 0)
            {
                break;
            }
            head.Append((char)buffer[0]);
            if (head.Length >= 4 && head.ToString(head.Length - 4, 4) == "\r\n\r\n")
            {
                break;
            }
        }
        string text = head.ToString();
        int end = text.IndexOf("\r\n", StringComparison.Ordinal);
        return end > 0 ? text.Substring(0, end) : null;
    }
}

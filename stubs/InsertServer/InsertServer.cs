// Stand-in for the insert.php server at http://test.example/unity/insert.php, which can't be had
// here. It listens on 127.0.0.1 at the port given on its command line (clients reach it as their
// HTTP proxy), stores each record it is sent and answers with what it stored and the record's number.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class InsertServer
{
    readonly TcpListener listener;
    readonly List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();

    public static void Main(string[] args)
    {
        var server = new InsertServer(int.Parse(args[0]));
        Console.WriteLine("insert.php stand-in on 127.0.0.1:" + server.Port);
        server.Serve().Wait();
    }

    /// <summary>Port 0 takes a free one.</summary>
    public InsertServer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
    }

    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

    public void Stop() => listener.Stop();

    public async Task Serve()
    {
        while (true)
        {
            TcpClient client;
            try { client = await listener.AcceptTcpClientAsync(); }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException) { return; }
            using (client) await Answer(client.GetStream());
        }
    }

    async Task Answer(NetworkStream stream)
    {
        var reader = new StreamReader(stream, Encoding.ASCII);
        string[] requestLine = (await reader.ReadLineAsync() ?? "").Split(' ');
        while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
        string status = "200 OK", body;
        if (requestLine.Length == 3 && Uri.TryCreate(new Uri("http://test.example"), requestLine[1], out var uri) && uri.AbsolutePath == "/unity/insert.php")
            body = Store(uri.Query);
        else
        {
            status = "404 Not Found";
            body = "not found";
        }
        byte[] content = Encoding.UTF8.GetBytes(body);
        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
        await stream.WriteAsync(head);
        await stream.WriteAsync(content);
    }

    string Store(string query)
    {
        var record = new Dictionary<string, string>();
        foreach (string pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int equals = pair.IndexOf('=');
            if (equals > 0) record[Uri.UnescapeDataString(pair[..equals])] = Uri.UnescapeDataString(pair[(equals + 1)..].Replace('+', ' '));
        }
        int number;
        lock (records)
        {
            records.Add(record);
            number = records.Count;
        }
        string Field(string name) => record.TryGetValue(name, out var value) ? value : "";
        return "record " + number + ": " + Field("firstname") + " " + Field("lastname") + ", " + Field("phone") + ", "
            + Field("email") + ", " + Field("picfile") + ", " + Field("caption");
    }
}

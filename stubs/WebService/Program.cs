// Stand-in for the maker's web service, used by the program as its HTTP proxy so that the
// program's own addresses (Customization.UPLOAD_URL, Customization.UPDATE_URL) stay as they are.
// - POST to any address stores the body as a trip and answers the trip's address (that address plus "/N");
// - GET of a trip's address answers the device id and what was uploaded;
// - GET of an address ending in "/latest" answers the version given at the start.
// Usage: dotnet WebService.dll PORT VERSION   (listens on 127.0.0.1:PORT)
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;

int port = int.Parse(args[0]);
string version = args[1];
var trips = new ConcurrentDictionary<string, string>();
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"web service on 127.0.0.1:{port}, latest version {version}");

while (true)
{
    using TcpClient client = listener.AcceptTcpClient();
    using NetworkStream stream = client.GetStream();
    using var reader = new StreamReader(stream, Encoding.UTF8, false, 1024, true);

    // Request line: METHOD absolute-URI HTTP/1.1, then headers
    string[] requestLine = (reader.ReadLine() ?? "").Split(' ');
    if (requestLine.Length < 3) continue;
    int length = 0;
    string header;
    while (!string.IsNullOrEmpty(header = reader.ReadLine()))
    {
        if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
            length = int.Parse(header.Substring(15).Trim());
        if (header.StartsWith("Expect:", StringComparison.OrdinalIgnoreCase))
            stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
    }
    char[] body = new char[length];
    int read = 0;
    while (read < length)
    {
        int n = reader.Read(body, read, length - read);
        if (n <= 0) break;
        read += n;
    }

    Uri url = new Uri(requestLine[1], UriKind.RelativeOrAbsolute);
    if (!url.IsAbsoluteUri) url = new Uri(new Uri($"http://127.0.0.1:{port}"), requestLine[1]);
    string address = url.GetLeftPart(UriPartial.Path);
    int status = 200;
    string answer;
    if (requestLine[0] == "POST")
    {
        string trip = address + "/" + (trips.Count + 1);
        string id = System.Web.HttpUtility.ParseQueryString(url.Query)["id"];
        trips[trip] = "Device: " + id + "\n" + new string(body, 0, read);
        answer = trip;
    }
    else if (address.EndsWith("/latest"))
        answer = version;
    else if (!trips.TryGetValue(address, out answer))
    {
        status = 404;
        answer = "not found";
    }
    Console.WriteLine($"{requestLine[0]} {url} -> {status} {answer.Split('\n')[0]}");

    byte[] content = Encoding.UTF8.GetBytes(answer);
    stream.Write(Encoding.ASCII.GetBytes($"HTTP/1.1 {status} {(status == 200 ? "OK" : "Not Found")}\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: {content.Length}\r\nConnection: close\r\n\r\n"));
    stream.Write(content);
}

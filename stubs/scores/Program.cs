// Stand-in of the game's score server, not the server. Listens on 127.0.0.1:PORT and answers a GET asking
// getSxores with the scores file's text and one asking getNews with the news file's text, each read at the
// request; anything else gets 404. The game reaches it as its proxy: http_proxy=http://127.0.0.1:PORT
//   dotnet run --project stubs/scores -- PORT SCORES_FILE NEWS_FILE
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

static class ScoreServer
{
	static void Main (string[] args)
	{
		TcpListener listener = new TcpListener (IPAddress.Loopback, int.Parse (args[0]));
		listener.Start ();
		Console.WriteLine ("score server stand-in on 127.0.0.1:" + args[0]);
		while (true) {
			using TcpClient client = listener.AcceptTcpClient ();
			NetworkStream stream = client.GetStream ();
			StreamReader reader = new StreamReader (stream);
			string[] request = (reader.ReadLine () ?? "").Split (' ');
			while (!string.IsNullOrEmpty (reader.ReadLine ())) {
			}
			string query = request.Length > 1 && request[0] == "GET" ? new Uri (new Uri ("http://any/"), request[1]).Query : "";
			string file = query.Contains ("getSxores") ? args[1] : query.Contains ("getNews") ? args[2] : null;
			byte[] body = Encoding.UTF8.GetBytes (file == null ? "Not Found" : File.ReadAllText (file));
			string head = file == null ? "404 Not Found" : "200 OK";
			stream.Write (Encoding.ASCII.GetBytes ("HTTP/1.1 " + head + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
			stream.Write (body);
		}
	}
}

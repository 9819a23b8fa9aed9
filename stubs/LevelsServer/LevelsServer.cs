/*
 * Stand-in for the game's levels server (list_new.php and dailychanllenge.php on the levels host
 * the game names). A small HTTP server on 127.0.0.1 that serves the user levels of levels.csv
 * beside it: list_new.php?need=N answers batch N, 100 levels a batch, as
 * {"alldata":[{"uname":..,"levelname":..,"played":..,"stars":".."},...]} ("stars" left out where
 * the file has none), and a body without "alldata" past the last batch; dailychanllenge.php
 * answers the daily challenge's level name. The game's URLs stay as they are: point http_proxy
 * at this server, which answers the proxy-form requests (the request line carries the absolute
 * URL) by their path alone and connects nowhere.
 *
 * Start: dotnet run --project stubs/LevelsServer [-- port [data file]]   (port 8089 by default)
 * then:  http_proxy=http://127.0.0.1:8089 dotnet run --project example
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

public sealed class LevelsServer
{
	public const int Batch = 100;
	public static readonly string DefaultData = Path.Combine(AppContext.BaseDirectory, "levels.csv");

	/// <summary>The user levels, in the order served: uname, levelname, played, stars ("" for none).</summary>
	public readonly List<string[]> Levels = new List<string[]>();
	public string Daily = "";
	/// <summary>The path and query of each request, in the order they came.</summary>
	public readonly ConcurrentQueue<string> Asked = new ConcurrentQueue<string>();
	public int Port { get; private set; }
	TcpListener listener;

	public LevelsServer(string dataFile = null) { Load(dataFile ?? DefaultData); }

	/// <summary>Reads the data file: "#" comments, the "daily,name" line, then one level a line.</summary>
	public void Load(string dataFile)
	{
		Levels.Clear();
		foreach (string line in File.ReadAllLines(dataFile).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")))
		{
			string[] fields = line.Split(',');
			if (fields[0] == "daily") Daily = fields[1];
			else Levels.Add(fields);
		}
	}

	/// <summary>Listens on 127.0.0.1 (port 0: any free port, then the same one on a restart).</summary>
	public int Start(int port = 0)
	{
		listener = new TcpListener(IPAddress.Loopback, port > 0 ? port : Port);
		listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
		listener.Start();
		Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		TcpListener current = listener;
		Task.Run(async () =>
		{
			try { while (true) _ = Answer(await current.AcceptTcpClientAsync()); }
			catch (Exception) { }
		});
		return Port;
	}

	/// <summary>Stops listening: the server is unreachable until Start.</summary>
	public void Stop() { listener.Stop(); }

	async Task Answer(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			var reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = ((await reader.ReadLineAsync()) ?? "").Split(' ');
			while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
			int status = 200;
			string body;
			Uri uri = new Uri(new Uri("http://levels.example/"), request.Length > 1 ? request[1] : "/");
			Asked.Enqueue(uri.PathAndQuery);
			if (uri.AbsolutePath.EndsWith("/list_new.php")) body = List(uri.Query);
			else if (uri.AbsolutePath.EndsWith("/dailychanllenge.php")) body = Daily;
			else { status = 404; body = "Not found"; }
			byte[] content = Encoding.UTF8.GetBytes(body);
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " " + (status == 200 ? "OK" : "Not Found")
				+ "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
			await stream.WriteAsync(head.Concat(content).ToArray());
		}
	}

	/// <summary>Batch need=N of the levels; past the last one, a body without alldata.</summary>
	string List(string query)
	{
		int need;
		string value = query.TrimStart('?').Split('&').Where(p => p.StartsWith("need=")).Select(p => p.Substring(5)).FirstOrDefault();
		int.TryParse(value, out need);
		var batch = Levels.Skip(Math.Max(need, 0) * Batch).Take(Batch).Select(l =>
		{
			var entry = new Dictionary<string, string> { { "uname", l[0] }, { "levelname", l[1] }, { "played", l[2] } };
			if (l.Length > 3 && l[3] != "") entry["stars"] = l[3];
			return entry;
		}).ToList();
		return batch.Count > 0 ? JsonSerializer.Serialize(new { alldata = batch }) : "{\"result\":\"no more levels\"}";
	}

	public static void Main(string[] args)
	{
		var server = new LevelsServer(args.Length > 1 ? args[1] : null);
		int port = server.Start(args.Length > 0 ? int.Parse(args[0]) : 8089);
		Console.WriteLine("Levels server stand-in: {0} levels, daily \"{1}\"; set http_proxy=http://127.0.0.1:{2}",
			server.Levels.Count, server.Daily, port);
		Thread.Sleep(Timeout.Infinite);
	}
}

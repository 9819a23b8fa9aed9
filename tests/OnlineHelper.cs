using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// The online tests' shared code: the levels server stand-in, reached by the engine's WWW through
/// http_proxy; frames pumped while downloads run; a main camera.
/// </summary>
static class Online
{
	public static readonly LevelsServer Server = new LevelsServer();

	// The engine's one HttpClient reads http_proxy when its first request goes out: set it
	// as the test assembly loads, before any WWW is made.
	[ModuleInitializer]
	internal static void ProxyToStandIn()
	{
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Server.Start());
	}

	/// <summary>A fresh engine and the server serving its data file.</summary>
	public static void Reset()
	{
		Engine.Reset();
		Server.Load(LevelsServer.DefaultData);
		Server.Asked.Clear();
	}

	/// <summary>
	/// While the action runs, the stand-in is down and its port answers every request with this
	/// status and body, as a broken server would (status 0: nothing answers, unreachable).
	/// </summary>
	public static void Broken(int status, string body, Action action)
	{
		Server.Stop();
		var broken = new TcpListener(IPAddress.Loopback, Server.Port);
		if (status > 0)
		{
			broken.Start();
			Task.Run(async () =>
			{
				try
				{
					while (true)
						using (TcpClient client = await broken.AcceptTcpClientAsync())
						using (NetworkStream stream = client.GetStream())
						{
							var reader = new StreamReader(stream);
							Server.Asked.Enqueue(new Uri((await reader.ReadLineAsync()).Split(' ')[1]).PathAndQuery);
							while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
							byte[] answer = Encoding.UTF8.GetBytes("HTTP/1.1 " + status + " Broken\r\nContent-Length: "
								+ Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body);
							await stream.WriteAsync(answer);
						}
				}
				catch (Exception) { }
			});
		}
		try { action(); }
		finally
		{
			if (status > 0) broken.Stop();
			Server.Start();
		}
	}

	public static string List(int need) { return "/stuntman3d/list_new.php?need=" + need; }

	/// <summary>Frames, with short sleeps, until done (five seconds at most), then 20 more.</summary>
	public static void Pump(Func<bool> done)
	{
		DateTime limit = DateTime.Now.AddSeconds(5);
		while (!done() && DateTime.Now < limit) { Engine.Step(); Thread.Sleep(5); }
		for (int i = 0; i < 20; i++) { Engine.Step(); Thread.Sleep(10); }
	}

	/// <summary>The main camera at the origin, looking along z.</summary>
	public static void Camera()
	{
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
	}

	public static GameObject Box(string name, float x, float y, float z)
	{
		var box = new GameObject(name);
		box.transform.position = new Vector3(x, y, z);
		box.AddComponent<BoxCollider>();
		return box;
	}
}

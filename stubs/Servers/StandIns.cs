// Stand-in for the game's servers (status page, content server/CDN, customer-service pages, game server), on 127.0.0.1.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace Servers
{
	/// <summary>
	/// Serves from the files in repoRoot/stubs/Servers and the bundles in repoRoot/data/Bundles. One HTTP port
	/// carries the status page, the CDN and the customer-service pages; the game server has its own TCP port.
	/// </summary>
	public class StandIns
	{
		/// <summary>Base URL of the status page, no trailing '/' (for GLOBAL.strStatusURL / strTestStatusURL).</summary>
		public string StatusUrl { get; private set; }
		/// <summary>CDN base URL ending in '/' (for ResolutionSelector.strLocalAbPath).</summary>
		public string CdnUrl { get; private set; }
		/// <summary>Customer-service base URL ending in '/' (for GLOBAL.strCustomerServiceURL).</summary>
		public string CustomerServiceUrl { get; private set; }
		public int GamePort { get; private set; }

		readonly string files, bundles;
		readonly HttpListener http = new HttpListener();
		readonly TcpListener game = new TcpListener(IPAddress.Loopback, 0);

		StandIns(string repoRoot)
		{
			files = Path.Combine(repoRoot, "stubs", "Servers");
			bundles = Path.Combine(repoRoot, "data", "Bundles");
		}

		public static StandIns Start(string repoRoot)
		{
			StandIns s = new StandIns(repoRoot);
			s.game.Start();
			s.GamePort = ((IPEndPoint)s.game.LocalEndpoint).Port;
			new Thread(s.GameLoop) { IsBackground = true }.Start();

			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			s.http.Prefixes.Add(root);
			s.http.Start();
			s.StatusUrl = root.TrimEnd('/');
			s.CdnUrl = root + "cdn/";
			s.CustomerServiceUrl = root + "customerService/";
			new Thread(s.HttpLoop) { IsBackground = true }.Start();
			return s;
		}

		public void Stop()
		{
			http.Close();
			game.Stop();
		}

		void HttpLoop()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try { ctx = http.GetContext(); }
				catch (Exception) { return; }
				try { Answer(ctx); }
				catch (Exception e) { Console.WriteLine("stand-in http: " + e.Message); }
				ctx.Response.Close();
			}
		}

		void Answer(HttpListenerContext ctx)
		{
			string path = ctx.Request.Url.AbsolutePath;
			byte[] body = null;
			if (path == "/fishing_hero2.php")
				body = File.ReadAllBytes(Path.Combine(files, "status.json"));
			else if (path.StartsWith("/customerService/"))
			{
				string file = Path.Combine(files, "customerService", path.Substring(17) + ".json");
				body = Encoding.UTF8.GetBytes(File.Exists(file) ? File.ReadAllText(file) : "{\"code\":-1,\"desc\":\"unknown request\"}");
			}
			else if (path == "/cdn/fh_config.json" || path == "/cdn/fh_config_ios.json")
				body = Encoding.UTF8.GetBytes(Config().ToJsonString());
			else if (path.StartsWith("/cdn/"))
				body = Bundle(path.Substring(5));

			if (body == null)
			{
				ctx.Response.StatusCode = 404;
				return;
			}
			ctx.Response.ContentLength64 = body.Length;
			ctx.Response.OutputStream.Write(body, 0, body.Length);
		}

		// fh_config.json with every Server entry pointing at this game server.
		JsonNode Config()
		{
			JsonNode config = JsonNode.Parse(File.ReadAllText(Path.Combine(files, "fh_config.json")));
			foreach (JsonNode server in config["Server"].AsArray())
			{
				server["TestServerIP"] = "127.0.0.1";
				server["RealServerIP"] = "127.0.0.1";
				server["TestServerPort"] = GamePort;
				server["RealServerPort"] = GamePort;
			}
			return config;
		}

		// "Doc.Android" -> a zip of data/Bundles/Doc (empty when the folder is missing); only the listed bundles.
		byte[] Bundle(string file)
		{
			int dot = file.LastIndexOf('.');
			string name = dot < 0 ? file : file.Substring(0, dot);
			bool listed = false;
			foreach (JsonNode b in Config()["BundleList"].AsArray())
				listed |= (string)b["Name"] == name;
			if (!listed)
				return null;

			MemoryStream ms = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
			{
				string dir = Path.Combine(bundles, name);
				if (Directory.Exists(dir))
					foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
						zip.CreateEntryFromFile(f, Path.GetRelativePath(dir, f).Replace('\\', '/'));
			}
			return ms.ToArray();
		}

		void GameLoop()
		{
			while (true)
			{
				TcpClient client;
				try { client = game.AcceptTcpClient(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => Serve(client));
			}
		}

		// One request per connection: read until a whole JSON object (or "\r\n\r\n", or the client's end),
		// answer replies/REQ_ID.json or REQ_ID_fail (with the code and message the fail handlers read), then "\r\n\r\n" and close.
		void Serve(TcpClient client)
		{
			using (client)
			{
				try
				{
					NetworkStream stream = client.GetStream();
					stream.ReadTimeout = 3000;
					MemoryStream request = new MemoryStream();
					byte[] buffer = new byte[4096];
					JsonDocument doc = null;
					int read;
					while (doc == null && (read = stream.Read(buffer, 0, buffer.Length)) > 0)
					{
						request.Write(buffer, 0, read);
						string text = Encoding.UTF8.GetString(request.ToArray());
						try { doc = JsonDocument.Parse(text.Replace("\r\n\r\n", "")); }
						catch (JsonException) { if (text.Contains("\r\n\r\n")) throw; }
					}
					if (doc == null)
						doc = JsonDocument.Parse(request.ToArray());

					string reqId = doc.RootElement.GetProperty("req_id").GetString();
					string file = Path.Combine(files, "replies", reqId + ".json");
					string reply = File.Exists(file) ? File.ReadAllText(file).Trim()
						: "{\"category\":\"Fnd\",\"res_id\":\"" + reqId + "_fail\",\"code\":\"no_reply\",\"field1\":\"\",\"message\":\"" + reqId + "\"}";
					byte[] bytes = Encoding.UTF8.GetBytes(reply + "\r\n\r\n");
					stream.Write(bytes, 0, bytes.Length);
				}
				catch (Exception e)
				{
					Console.WriteLine("stand-in game server: " + e.Message);
				}
			}
		}
	}
}

// Stand-in for the game server's save_coins.php: an HTTP server on 127.0.0.1 at a free port that keeps the coin
// balance of each player it knows. The host registers a player in Balances, as sign-in would; a POST of the form
// fields id and coin stores a known player's balance.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;

public class SaveCoinsServer
{
    public readonly ConcurrentDictionary<int, int> Balances = new ConcurrentDictionary<int, int>();
    public readonly string Url;
    readonly HttpListener listener = new HttpListener();

    public SaveCoinsServer()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Url = "http://127.0.0.1:" + port + "/save_coins.php";
        Task.Run(Serve);
    }

    async Task Serve()
    {
        while (true)
        {
            HttpListenerContext context = await listener.GetContextAsync();
            NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
            Dictionary<string, string> answer = new Dictionary<string, string> { ["result"] = "0", ["message"] = "player " + form["id"] + " not found" };
            if (int.TryParse(form["id"], out int id) && Balances.ContainsKey(id) && int.TryParse(form["coin"], out int coin))
            {
                Balances[id] = coin;
                Console.WriteLine("save_coins.php: player " + id + " now has " + coin + " coins");
                answer = new Dictionary<string, string> { ["result"] = "1", ["message"] = "coin saved", ["data"] = "" + coin };
            }
            byte[] body = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}

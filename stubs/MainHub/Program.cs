// Stand-in for the meeting hub: the server outside this repository that the desktop program's
// SocketClient (main station), SocketClientMode (client stations) and PrezentationForm talk to, and
// that serves the voters' phones. A SignalR hub at http://<host>:5453/main-hub relays calls between
// them, /prezentation shows what the main station last sent to the presentation screen, and UDP 5453
// answers a station's discovery datagram. Both listen on all addresses: stations and phones are
// other hosts of the network.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.AspNetCore.SignalR;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseUrls("http://0.0.0.0:5453");
builder.Services.AddSignalR();
builder.Services.AddHostedService<Discovery>();
var app = builder.Build();
app.MapHub<MainHub>("/main-hub");
app.MapGet("/prezentation", async (IHubContext<MainHub> hub) =>
{
    // A presentation screen has opened: the main station answers with its current screen.
    await MainHub.DoHlavniStanice(hub.Clients, "LoginPrezentation");
    return Results.Content(MainHub.Stranka, "text/html; charset=utf-8");
});
app.MapGet("/prezentation/state", () => MainHub.Prezentace);
app.Run();

/// <summary>
/// Last screen sent to the presentation: "prihlaseni" (ReceiveLoginPrezentation) or "usneseni"
/// (SetUsneseniPrezentation); null before the main station sent any.
/// </summary>
record Prezentace(string obrazovka, int pritomno, int celkem, Dictionary<string, string> args, double? procenta);

/// <summary>
/// The main station is the connection that sent LoginShromazdeni last, stations are those that sent
/// RegisterClientMode, phones those that sent RegisterMobileUser.
/// </summary>
class MainHub : Hub
{
    private static readonly object zamek = new object();
    private static string hlavniStanice = null;
    private static readonly HashSet<string> stanice = new HashSet<string>();
    private static readonly HashSet<string> telefony = new HashSet<string>();
    public static Prezentace Prezentace = new Prezentace(null, 0, 0, null, null);

    public static Task DoHlavniStanice(IHubClients<IClientProxy> clients, string metoda, params object[] args)
    {
        var id = hlavniStanice;
        return id == null ? Task.CompletedTask : clients.Client(id).SendCoreAsync(metoda, args);
    }

    private static List<string> Seznam(HashSet<string> spojeni)
    {
        lock (zamek) return spojeni.ToList();
    }

    public Task LoginShromazdeni()
    {
        hlavniStanice = Context.ConnectionId;
        return Clients.Caller.SendAsync("LoginShromazdeniSuccess");
    }

    public Task RegisterClientMode()
    {
        lock (zamek) stanice.Add(Context.ConnectionId);
        return Clients.Caller.SendAsync("LoginClientModeSuccess");
    }

    public override Task OnDisconnectedAsync(Exception exception)
    {
        bool telefon;
        lock (zamek)
        {
            telefon = telefony.Remove(Context.ConnectionId);
            stanice.Remove(Context.ConnectionId);
        }
        if (hlavniStanice == Context.ConnectionId) hlavniStanice = null;
        return telefon ? DoHlavniStanice(Clients, "LoginOut", Context.ConnectionId) : Task.CompletedTask;
    }

    // Station -> main station (with the station's connection id), and back to every station.
    public Task ClientModeCreateEditGroup(int number, List<int> bjs, int id_zastupitel, string text_zastupitel)
        => DoHlavniStanice(Clients, "ClientModeCreateEditGroup", number, bjs, id_zastupitel, text_zastupitel, Context.ConnectionId);

    public Task ClientModeSetOdchod(int bj_id) => DoHlavniStanice(Clients, "ClientModeSetOdchod", bj_id);

    // Every station takes the group, the asking one (connectionId) included: it learns the group id.
    public Task ClientModeCreateEditGroupResponse(int number, List<int> bjs, int id_zastupitel, string text_zastupitel, int group_id, string connectionId)
        => Clients.Clients(Seznam(stanice)).SendAsync("ClientModeCreateEditGroupResponse", number, bjs, id_zastupitel, text_zastupitel, group_id);

    public Task ClientModeSetOdchodResponse(int bj_id) => Clients.Clients(Seznam(stanice)).SendAsync("ClientModeSetOdchodResponse", bj_id);

    // Phone -> main station, with the phone's connection id.
    public Task RegisterMobileUser(string cookie)
    {
        lock (zamek) telefony.Add(Context.ConnectionId);
        return DoHlavniStanice(Clients, "RegisterMobileUser", Context.ConnectionId, cookie);
    }

    public Task SetHlasovani(int pro) => DoHlavniStanice(Clients, "SetHlasovani", pro, Context.ConnectionId);

    // Main station -> the connections it lists.
    public Task ReceiveLoginUser(string connectionId, bool success, string message, Dictionary<string, string> args, List<Dictionary<string, string>> bytoveJednotky)
        => Clients.Client(connectionId).SendAsync("ReceiveLoginUser", success, message, args, bytoveJednotky);

    public Task SetPairNumber(string cookie, int number, string connectionId) => Clients.Client(connectionId).SendAsync("SetPairNumber", cookie, number);

    public Task Logout(string connectionId) => Clients.Client(connectionId).SendAsync("Logout");

    public Task SetUsneseni(Dictionary<string, string> args, List<string> users) => Clients.Clients(users).SendAsync("SetUsneseni", args);

    public Task SetUsneseniHlasovani(Dictionary<string, string> args, List<string> users) => Clients.Clients(users).SendAsync("SetUsneseniHlasovani", args);

    public Task SetUsneseniResult(Dictionary<string, string> args, double percents, List<string> users) => Clients.Clients(users).SendAsync("SetUsneseniResult", args, percents);

    public Task SetProgramPoint(Dictionary<string, string> args, List<string> users) => Clients.Clients(users).SendAsync("SetProgramPoint", args);

    public Task SetFinishPage(Dictionary<string, string> args, List<string> users) => Clients.Clients(users).SendAsync("SetFinishPage", args);

    public Task ChangePrezenckaPocetJednotek(int pritomno, int celkem, List<string> users)
    {
        lock (zamek) Prezentace = Prezentace with { pritomno = pritomno, celkem = celkem };
        return Clients.Clients(users).SendAsync("ChangePrezenckaPocetJednotek", pritomno, celkem);
    }

    public Task StartCountDownTimer() => Clients.Clients(Seznam(telefony)).SendAsync("StartCountDownTimer");

    public Task CancelCountDownTimer() => Clients.Clients(Seznam(telefony)).SendAsync("CancelCountDownTimer");

    // Main station -> presentation screen.
    public void ReceiveLoginPrezentation(int pritomno, int celkem, Dictionary<string, string> args)
    {
        lock (zamek) Prezentace = new Prezentace("prihlaseni", pritomno, celkem, args, null);
    }

    public void SetUsneseniPrezentation(Dictionary<string, string> args, double percents)
    {
        lock (zamek) Prezentace = Prezentace with { obrazovka = "usneseni", args = args, procenta = percents };
    }

    /// <summary>
    /// The presentation page asks for /prezentation/state every second. The resolution text is the
    /// HTML the operator wrote; every other value is shown as text.
    /// </summary>
    public const string Stranka = """
        <!DOCTYPE html>
        <html lang="cs"><head><meta charset="utf-8"><title>Prezentace</title>
        <style>body{font-family:sans-serif;font-size:2em;margin:2em}</style></head>
        <body><div id="obrazovka"></div>
        <script>
        function t(s) { var d = document.createElement('div'); d.textContent = s == null ? '' : s; return d.innerHTML; }
        async function obnov() {
            var p = await (await fetch('/prezentation/state')).json();
            var a = p.args || {}, html = 'Čeká se na hlavní stanici…';
            if (p.obrazovka == 'prihlaseni') {
                html = '<h1>' + t(a.svjName) + '</h1><p>Shromáždění ' + t(a.shromazdeniDate) + '</p>'
                    + '<p>Předseda: ' + t(a.predseda) + '</p><p>Místopředseda: ' + t(a.mistopredseda) + '</p>';
            } else if (p.obrazovka == 'usneseni') {
                html = '<h2>' + t(a.pointPosition) + ' ' + t(a.pointName) + '</h2><h1>Usnesení ' + t(a.position) + '</h1>'
                    + '<div>' + (a.text || '') + '</div><p>' + (a.state == '1' ? 'Hlasuje se' : 'Výsledek hlasování') + ' ' + t(a.success_rate_text) + ', potřeba ' + t(p.procenta) + ' %</p>'
                    + '<p>Pro: ' + t(a.pro) + ', proti: ' + t(a.proti) + ', zdržel se: ' + t(a.zdrzelse) + ', nehlasoval: ' + t(a.nehlasoval) + '</p>';
            }
            if (p.obrazovka) html += '<p>Přítomno ' + p.pritomno + ' z ' + p.celkem + ' jednotek</p>';
            document.getElementById('obrazovka').innerHTML = html;
        }
        obnov();
        setInterval(obnov, 1000);
        </script></body></html>
        """;
}

/// <summary>
/// Answers a station's discovery datagram "ShromazdeniClientRazDva" (SocketClientMode.DetectServerIp)
/// to its sender.
/// </summary>
class Discovery : BackgroundService
{
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        using var udp = new UdpClient(new IPEndPoint(IPAddress.Any, 5453));
        var odpoved = Encoding.ASCII.GetBytes("ShromazdeniServerRazDva");
        while (!stoppingToken.IsCancellationRequested)
        {
            var datagram = await udp.ReceiveAsync(stoppingToken);
            if (Encoding.ASCII.GetString(datagram.Buffer) == "ShromazdeniClientRazDva")
            {
                await udp.SendAsync(odpoved, datagram.RemoteEndPoint, stoppingToken);
            }
        }
    }
}

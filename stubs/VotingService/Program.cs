// Stand-in for the association's web service (the voting-service API that Shromazdeni's
// Control/WebApi.cs talks to). It serves POST /admin/module-admin/api/<action> on 127.0.0.1 only,
// from the accounts, associations and meetings in data/data.json, and answers as WebApi reads it:
// JSON encrypted with AES-CBC and Base64-encoded using the key and IV of WebApi.cs.
// Usage: dotnet VotingService.dll --port N
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

int port = int.Parse(args[Array.IndexOf(args, "--port") + 1]);
string dataDir = Path.Combine(AppContext.BaseDirectory, "data");
string sentDir = Path.Combine(dataDir, "sent");
JsonNode data = JsonNode.Parse(File.ReadAllText(Path.Combine(dataDir, "data.json")))!;

var builder = WebApplication.CreateBuilder();
builder.WebHost.UseUrls("http://127.0.0.1:" + port);
builder.Logging.ClearProviders();
var app = builder.Build();

app.MapPost("/admin/module-admin/api/{action}", async (string action, HttpRequest request) =>
{
    IFormCollection form = await request.ReadFormAsync();
    if (action == "api-exists")
    {
        return Reply(200, "", "", null);
    }

    JsonNode? account = data["accounts"]!.AsArray().FirstOrDefault(a =>
        (string?)a!["username"] == form["username"].ToString() && (string?)a!["password"] == form["password"].ToString());
    if (account == null || form["hash"].ToString() != HashForSecret(form["secret"].ToString(), HashedPassword((string)account["password"]!)))
    {
        // No headline: the program shows its own bad-credentials message.
        return Reply(401, "Špatné přihlašovací údaje.", null, null);
    }
    int[] svjIds = account["svjs"]!.AsArray().Select(s => (int)s!).ToArray();
    IEnumerable<JsonNode> svjs = data["svjs"]!.AsArray().Where(s => svjIds.Contains((int)s!["id"]!))!;
    IEnumerable<JsonNode> meetings = svjs.SelectMany(s => s["meetings"]!.AsArray())!;

    switch (action)
    {
        case "login":
            return Reply(200, "", "", new JsonObject
            {
                ["svjs"] = new JsonArray(svjs.Select(s => (JsonNode)new JsonObject { ["id"] = (int)s["id"]!, ["name"] = (string)s["name"]! }).ToArray()),
                ["id_svj"] = (int)account["id_svj"]!,
                ["isSuperAdmin"] = (bool)account["isSuperAdmin"]!,
            });

        case "shromazdeni-list":
            int.TryParse(form["id_svj"], out int idSvj);
            JsonNode? svj = svjs.FirstOrDefault(s => (int)s["id"]! == idSvj);
            if (svj == null)
            {
                return Reply(403, "Toto SVJ nepatří k vašemu účtu.", "Shromáždění nelze načíst", null);
            }
            return Reply(200, "", "", new JsonObject
            {
                ["data"] = new JsonArray(svj["meetings"]!.AsArray().Select(m => m!["shromazdeni"]!.DeepClone()).ToArray()),
            });

        case "shromazdeni-program-point-list":
            JsonNode? meeting = meetings.FirstOrDefault(m => m["shromazdeni"]!["id"]!.ToString() == form["message"].ToString());
            if (meeting == null)
            {
                return Reply(404, "Shromáždění nebylo nalezeno.", "Shromáždění nelze stáhnout", null);
            }
            var payload = new JsonObject();
            foreach (string key in new[] { "program_points", "bytove_jednotky", "vlastnici", "bytova_jednotka_user", "usneseni", "hlasovani", "shromazdeni_prezence" })
            {
                payload[key] = meeting[key]!.DeepClone();
            }
            // Attachments grouped by agenda point id; size from the file beside the data.
            var att = new JsonObject();
            foreach (JsonNode? file in meeting["attachments"]!.AsArray())
            {
                string point = file!["id_program_point"]!.ToString();
                if (att[point] == null)
                {
                    att[point] = new JsonArray();
                }
                att[point]!.AsArray().Add(new JsonObject
                {
                    ["id"] = (int)file["id"]!,
                    ["created"] = (string)file["created"]!,
                    ["name"] = (string)file["name"]!,
                    ["size"] = new FileInfo(Path.Combine(dataDir, (string)file["file"]!)).Length,
                    ["type"] = (string)file["type"]!,
                });
            }
            payload["att"] = att;
            return Reply(200, "", "", payload);

        case "download-priloha":
            JsonNode? attachment = meetings.SelectMany(m => m["attachments"]!.AsArray()).FirstOrDefault(f => f!["id"]!.ToString() == form["message"].ToString());
            if (attachment == null)
            {
                return Results.NotFound();
            }
            // WebApi.DownloadFile takes the reply bytes as the file itself: not encrypted.
            return Results.Bytes(File.ReadAllBytes(Path.Combine(dataDir, (string)attachment["file"]!)), (string)attachment["type"]!);

        case "send-data":
            JsonNode sent = JsonNode.Parse(form["message"].ToString())!;
            if (!svjIds.Contains((int)sent["shromazdeni"]!["id_svj"]!))
            {
                return Reply(403, "Shromáždění nepatří k vašemu účtu.", "Data nebyla přijata", null);
            }
            Directory.CreateDirectory(sentDir);
            string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N")[..8] + ".json";
            await File.WriteAllTextAsync(Path.Combine(sentDir, name), form["message"].ToString());
            return Reply(200, "Data byla uložena.", "", null);
    }
    return Reply(404, "Neznámá akce " + action + ".", "Chyba serveru", null);
});

app.Run();

IResult Reply(int code, string message, string? headline, JsonNode? response)
{
    string json = new JsonObject { ["code"] = code, ["message"] = message, ["headline"] = headline, ["response"] = response }.ToJsonString();
    using Aes aes = Aes.Create();
    aes.Key = Encoding.UTF8.GetBytes("YOUR_32_CHAR_AES_KEY_PLACEHOLDER");
    aes.IV = Encoding.UTF8.GetBytes("YOUR_IV_16_CHARS");
    byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(json), aes.IV);
    return Results.Text(Convert.ToBase64String(cipher), "text/plain");
}

// The same hashes as WebApi.getHashedPassword / getHashForSecret.
string HashedPassword(string password) => Sha1("PASSWORD_SALT_PREFIX" + password + "PASSWORD_SALT_SUFFIX");

string HashForSecret(string secret, string hashedPassword) => HashedPassword(secret + hashedPassword + secret);

string Sha1(string text) => Convert.ToHexString(SHA1.HashData(Encoding.ASCII.GetBytes(text))).ToLowerInvariant();

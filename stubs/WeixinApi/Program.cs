// Stand-in for the WeChat API server (api.weixin.qq.com), which can't be had here. It answers the
// token, ticket, login, phone-number and URL-link calls for the apps and codes in weixin-data.json
// and keeps the access tokens it issues in memory.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

WeixinApiServer.Create(args).Run();

public static class WeixinApiServer
{
    record App(string AppId, string Secret);
    record Login(string OpenId, string UnionId);
    record Phone(string Number, string CountryCode);
    record Data(App[] Apps, Dictionary<string, Login> LoginCodes, Dictionary<string, Phone> PhoneCodes);

    static IResult Error(int code, string message) => Results.Json(new { errcode = code, errmsg = message });

    static string NewKey(int bytes) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes));

    public static WebApplication Create(string[] args)
    {
        var data = JsonSerializer.Deserialize<Data>(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "weixin-data.json")), JsonSerializerOptions.Web);
        var tokens = new ConcurrentDictionary<string, (string AppId, DateTimeOffset Expires)>();
        var app = WebApplication.Create(args);

        IResult CheckApp(string appid, string secret) =>
            data.Apps.FirstOrDefault(a => a.AppId == appid) is not { } known ? Error(40013, "invalid appid")
            : known.Secret != secret ? Error(40125, "invalid appsecret") : null;
        string AppOf(string token) =>
            token != null && tokens.TryGetValue(token, out var issued) && issued.Expires > DateTimeOffset.UtcNow ? issued.AppId : null;
        IResult InvalidToken() => Error(40001, "invalid credential, access_token is invalid or not latest");

        // Only appid and secret are read here. The WeChat server also requires
        // grant_type=client_credential and refuses the call without it.
        app.MapGet("/cgi-bin/token", (string appid, string secret) =>
        {
            if (CheckApp(appid, secret) is { } error) return error;
            var token = NewKey(32);
            tokens[token] = (appid, DateTimeOffset.UtcNow.AddSeconds(7200));
            return Results.Json(new { access_token = token, expires_in = 7200 });
        });

        // The type parameter is not read here, whereas the WeChat server takes type=jsapi for this
        // ticket. The ticket is random and is not stored.
        app.MapGet("/cgi-bin/ticket/getticket", (string access_token) =>
            AppOf(access_token) == null ? InvalidToken()
            : Results.Json(new { errcode = 0, errmsg = "ok", ticket = NewKey(32), expires_in = 7200 }));

        app.MapGet("/sns/jscode2session", (string appid, string secret, string js_code) =>
            CheckApp(appid, secret) ?? (!data.LoginCodes.TryGetValue(js_code ?? "", out var login) ? Error(40029, "invalid code")
            : Results.Json(new { openid = login.OpenId, session_key = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16)), unionid = login.UnionId })));

        // The bodies are read as UTF-8 JSON whatever charset the request names.
        app.MapPost("/wxa/business/getuserphonenumber", async (string access_token, HttpRequest request) =>
        {
            if (AppOf(access_token) is not { } appid) return InvalidToken();
            using var body = await JsonDocument.ParseAsync(request.Body);
            if (!body.RootElement.TryGetProperty("code", out var code) || !data.PhoneCodes.TryGetValue(code.GetString() ?? "", out var phone))
                return Error(40029, "invalid code");
            var number = phone.CountryCode == "86" ? phone.Number : "+" + phone.CountryCode + phone.Number;
            var watermark = new { timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), appid };
            return Results.Json(new { errcode = 0, errmsg = "ok", phone_info = new { phoneNumber = number, purePhoneNumber = phone.Number, countryCode = phone.CountryCode, watermark } });
        });

        app.MapPost("/wxa/generate_urllink", async (string access_token, HttpRequest request) =>
        {
            if (AppOf(access_token) is not { } appid) return InvalidToken();
            using var body = await JsonDocument.ParseAsync(request.Body);
            string Field(string name) => body.RootElement.TryGetProperty(name, out var value) ? value.GetString() : "";
            var env = Field("env_version") is { Length: > 0 } version ? version : "release";
            var id = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes($"{appid}\n{Field("path")}\n{Field("query")}\n{env}")))[..12];
            return Results.Json(new { errcode = 0, errmsg = "ok", url_link = "https://wxaurl.cn/" + id });
        });

        return app;
    }
}

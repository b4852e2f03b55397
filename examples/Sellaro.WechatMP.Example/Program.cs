/*
 * A command-line tool that runs one job named by its first argument. The menu, message and signing
 * jobs work offline: they read a menu reply, message XML or pay XML from standard input, or take
 * their values from the arguments, and print what the library makes of it. The API jobs send one
 * request through a fresh MPClient from Client() and print the parsed reply. The exit code is 0 on
 * success, 2 for an unknown job or a wrong argument count, and 1 when an exception escapes or a
 * reply lacks its result.
 */
using System;
using System.Xml.Linq;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Sellaro.WechatMP;
using Sellaro.WechatMP.MP;
using Sellaro.WechatMP.Miniprgram;
using Sellaro.WechatMP.Miniprgram.Business;
using Sellaro.WechatMP.MP.Menu;
using Sellaro.WechatMP.MP.Messages;
using Sellaro.WechatMP.Utility;

// Usage: dotnet run --project examples/Sellaro.WechatMP.Example -- JOB ARGS...
// Settings come from the environment: WEIXIN_APPID, WEIXIN_SECRET and WEIXIN_API_BASE (the API's base
// address, https://api.weixin.qq.com when unset).
try
{
    // With no arguments the switch gets an empty string, which no case matches, so the usage text
    // is printed.
    switch (args.Length > 0 ? args[0] : "")
    {
        case "menu":
            Console.WriteLine(JsonConvert.SerializeObject(WeixinMenu.Create(Console.In.ReadToEnd()), Formatting.Indented));
            break;
        case "message":
            var received = new TextMessage();
            received.FromXml(XElement.Parse(Console.In.ReadToEnd()));
            // The reply swaps the two user names so that it goes back to the sender, and it echoes
            // the received content.
            var text = new TextMessage { FromUserName = received.ToUserName, ToUserName = received.FromUserName, Content = received.Content };
            var news = new NewsMessage(received.ToUserName, received.FromUserName);
            news.Articles.Add(new NewMessageArticle(received.Content, "", "", ""));
            Console.WriteLine(text.ToXml());
            Console.WriteLine(news.ToXml());
            break;
        // The when guards send a wrong argument count to the default case, so the exit code is 2
        // rather than an index error.
        case "paysign" when args.Length == 3:
            var appId = Environment.GetEnvironmentVariable("WEIXIN_APPID");
            // The app id is read from WEIXIN_APPID at this point; args[1] is the prepay id and
            // args[2] the pay key, following the usage text.
            Console.WriteLine(JsonConvert.SerializeObject(WxUtility.SignMiniProgPay(appId, args[1], args[2]), Formatting.Indented));
            break;
        case "xmlsign" when args.Length is 2 or 3:
            // If no sign type is given, HMAC-SHA256 is used.
            var signType = args.Length == 3 ? args[2] : "HMAC-SHA256";
            var xml = XElement.Parse(Console.In.ReadToEnd());
            // This checks the sign element already in the input. The next line then prints the
            // input signed again with the same key and type.
            Console.WriteLine("verified: " + xml.VerifySign(args[1], signType));
            Console.WriteLine(xml.SignAsWeixinPay(args[1], signType));
            break;
        case "token":
            // A refused token comes back as an errcode, not as an exception. Validate throws on
            // it, and the catch turns that into exit code 1.
            var token = await Client().Execute(new CgiBinTokenRequest());
            token.Validate();
            Console.WriteLine($"access_token: {token.Token}\nexpires_in: {token.ExpiresIn}");
            break;
        case "ticket":
            var ticket = await Client().Execute(new CgiBinTicketGetticketRequest());
            ticket.Validate();
            Console.WriteLine($"ticket: {ticket}\nexpires_in: {ticket.ExpireIn}");
            break;
        case "login" when args.Length == 2:
            // The login code goes through MiniprogClientManager, which wraps the same kind of
            // MPClient.
            var session = await new MiniprogClientManager(Client()).SsnJscode2Session(new SsnJscode2SessionRequest { AppJscode = args[1] });
            session.Validate();
            Console.WriteLine($"openid: {session.OpenId}\nsession_key: {session.SessionKey}\nunionid: {session.UnionId}");
            break;
        case "phone" when args.Length == 2:
            var phone = await Client().Execute(new GetUserPhoneNumberRequest(args[1]));
            // A reply without phone_info counts as a refusal. Refused prints errcode and errmsg,
            // and returning its 1 ends the program.
            if (phone.PhoneInfo is not { } info) return Refused(phone);
            Console.WriteLine($"phoneNumber: {info.PhoneNumber}\npurePhoneNumber: {info.PurePhoneNumber}\ncountryCode: {info.CountryCode}");
            break;
        case "urllink" when args.Length == 3:
            var link = await Client().Execute(new WxaGenerateUrllinkRequest { Path = args[1], Query = args[2] });
            if (link.UrlLink == null) return Refused(link);
            Console.WriteLine($"url_link: {link.UrlLink}");
            break;
        default:
            // Usage text; exit code 2 marks a call the tool does not understand.
            Console.Error.WriteLine("jobs: menu < reply.json | message < text.xml | paysign PREPAY_ID PAY_KEY | xmlsign KEY [SIGN_TYPE] < pay.xml"
                + " | token | ticket | login CODE | phone CODE | urllink PATH QUERY");
            return 2;
    }
    return 0;
}
catch (Exception e)
{
    // Only the message is printed, with no stack trace. This also covers validation failures
    // thrown by Validate.
    Console.Error.WriteLine(e.Message);
    return 1;
}

// Builds a new service collection and provider on every call. When WEIXIN_API_BASE is unset, the
// overload without an address is used. The app id and secret are read from the environment at that
// point.
MPClient Client()
{
    var services = new ServiceCollection();
    var apiBase = Environment.GetEnvironmentVariable("WEIXIN_API_BASE");
    var builder = apiBase == null ? services.AddWechatMP() : services.AddWechatMP(apiBase);
    return builder.Services.BuildServiceProvider().GetRequiredService<IMPClientFactory>()
        .CreateMPClient(Environment.GetEnvironmentVariable("WEIXIN_APPID"), Environment.GetEnvironmentVariable("WEIXIN_SECRET"));
}

// Prints the errcode and errmsg of a reply that lacks its expected field, then yields exit code 1
// for the caller to return.
int Refused(ResponseBase response)
{
    Console.Error.WriteLine($"errcode: {response.ErrorCode}\nerrmsg: {response.ErrorMessage}");
    return 1;
}

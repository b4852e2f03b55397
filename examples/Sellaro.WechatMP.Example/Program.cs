using System;
using System.Xml.Linq;
using Newtonsoft.Json;
using Sellaro.WechatMP.MP.Menu;
using Sellaro.WechatMP.MP.Messages;
using Sellaro.WechatMP.Utility;

// Usage: dotnet run --project examples/Sellaro.WechatMP.Example -- JOB ARGS...
// Settings come from the environment: WEIXIN_APPID.
try
{
    switch (args.Length > 0 ? args[0] : "")
    {
        case "menu":
            Console.WriteLine(JsonConvert.SerializeObject(WeixinMenu.Create(Console.In.ReadToEnd()), Formatting.Indented));
            break;
        case "message":
            var received = new TextMessage();
            received.FromXml(XElement.Parse(Console.In.ReadToEnd()));
            var text = new TextMessage { FromUserName = received.ToUserName, ToUserName = received.FromUserName, Content = received.Content };
            var news = new NewsMessage(received.ToUserName, received.FromUserName);
            news.Articles.Add(new NewMessageArticle(received.Content, "", "", ""));
            Console.WriteLine(text.ToXml());
            Console.WriteLine(news.ToXml());
            break;
        case "paysign" when args.Length == 3:
            var appId = Environment.GetEnvironmentVariable("WEIXIN_APPID");
            Console.WriteLine(JsonConvert.SerializeObject(WxUtility.SignMiniProgPay(appId, args[1], args[2]), Formatting.Indented));
            break;
        case "xmlsign" when args.Length is 2 or 3:
            var signType = args.Length == 3 ? args[2] : "HMAC-SHA256";
            var xml = XElement.Parse(Console.In.ReadToEnd());
            Console.WriteLine("verified: " + xml.VerifySign(args[1], signType));
            Console.WriteLine(xml.SignAsWeixinPay(args[1], signType));
            break;
        default:
            Console.Error.WriteLine("jobs: menu < reply.json | message < text.xml | paysign PREPAY_ID PAY_KEY | xmlsign KEY [SIGN_TYPE] < pay.xml");
            return 2;
    }
    return 0;
}
catch (Exception e)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}

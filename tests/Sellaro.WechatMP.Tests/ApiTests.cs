using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Sellaro.WechatMP.Miniprgram;
using Sellaro.WechatMP.Miniprgram.Business;
using Sellaro.WechatMP.MP;
using Sellaro.WechatMP.Utility;
using Xunit;

namespace Sellaro.WechatMP.Tests
{
    /// <summary>
    /// Starts the WeChat API stand-in (stubs/WeixinApi) on 127.0.0.1 with a free port and registers
    /// the library against it.
    /// </summary>
    public sealed class WeixinApiFixture : IAsyncLifetime
    {
        WebApplication _server;

        public IMPClientFactory Factory { get; private set; }

        public async Task InitializeAsync()
        {
            // Port 0 lets the operating system choose a free port.
            _server = WeixinApiServer.Create(new[] { "--urls", "http://127.0.0.1:0" });
            await _server.StartAsync();
            var services = new ServiceCollection();
            // The address is read from Urls after StartAsync, so it carries the port the server
            // actually bound. That address becomes the library's API base.
            Factory = services.AddWechatMP(_server.Urls.First()).Services.BuildServiceProvider().GetRequiredService<IMPClientFactory>();
        }

        /// <summary>
        /// Stops and disposes the server once the class's tests have run.
        /// </summary>
        public async Task DisposeAsync() => await _server.DisposeAsync();
    }

    public class ApiTests : IClassFixture<WeixinApiFixture>
    {
        // An app and codes from stubs/WeixinApi/weixin-data.json.
        const string AppId = "wx1234567890abcdef";
        const string Secret = "0123456789abcdef0123456789abcdef";

        readonly MPClient _client;
        readonly MPClient _wrongSecret;

        public ApiTests(WeixinApiFixture api)
        {
            _client = api.Factory.CreateMPClient(AppId, Secret);
            _wrongSecret = api.Factory.CreateMPClient(AppId, "wrong");
        }

        [Fact]
        public async Task AccessToken()
        {
            var token = await _client.Execute(new CgiBinTokenRequest());

            token.Validate();
            Assert.NotEmpty(token.Token);
            Assert.Equal(7200, token.ExpiresIn);
        }

        [Fact]
        public async Task JsApiTicket()
        {
            var ticket = await _client.Execute(new CgiBinTicketGetticketRequest());

            ticket.Validate();
            Assert.NotEmpty(ticket.Ticket);
            Assert.Equal(7200, ticket.ExpireIn);
        }

        [Fact]
        public async Task MiniProgramLogin()
        {
            // "081abcLogin" is a login code in the data file. The session key is random on each
            // call, so only its presence is checked.
            var session = await new MiniprogClientManager(_client).SsnJscode2Session(new SsnJscode2SessionRequest { AppJscode = "081abcLogin" });

            session.Validate();
            Assert.Equal("oUser000000000000000000001", session.OpenId);
            Assert.Equal("uUnion00000000000000000001", session.UnionId);
            Assert.NotEmpty(session.SessionKey);
        }

        [Fact]
        public async Task UserPhoneNumber()
        {
            var phone = (await _client.Execute(new GetUserPhoneNumberRequest("phoneCode1"))).PhoneInfo;

            Assert.Equal("+12025550143", phone.PhoneNumber);
            Assert.Equal("2025550143", phone.PurePhoneNumber);
            Assert.Equal("1", phone.CountryCode);
            // The watermark names the app the access token was issued to. MPClient fetched that
            // token with _client's own credentials.
            Assert.Equal(AppId, phone.Watermark.appid);
        }

        [Fact]
        public async Task UrlLink()
        {
            var link = await _client.Execute(new WxaGenerateUrllinkRequest { Path = "pages/index", Query = "a=1" });

            Assert.Equal(0, link.ErrorCode);
            // The link id is a hash prefix, so only the fixed prefix is compared.
            Assert.StartsWith("https://wxaurl.cn/", link.UrlLink);
        }

        [Fact]
        public async Task RefusalsComeBackAsErrcodesThatValidateThrows()
        {
            // Execute does not throw here; the refusal is only parsed into the response.
            var token = await _wrongSecret.Execute(new CgiBinTokenRequest());
            var login = await new MiniprogClientManager(_client).SsnJscode2Session(new SsnJscode2SessionRequest { AppJscode = "unknown" });

            Assert.Equal("invalid appsecret", Assert.Throws<SellaroValidationException>(token.Validate).Message);
            // The ticket request needs an access token, so Execute first fetches one with the
            // wrong secret. That token's Validate throws inside Execute itself.
            await Assert.ThrowsAsync<SellaroValidationException>(() => _wrongSecret.Execute(new CgiBinTicketGetticketRequest()));
            Assert.Equal(40029, login.ErrorCode);
            Assert.Throws<SellaroValidationException>(login.Validate);
        }
    }
}

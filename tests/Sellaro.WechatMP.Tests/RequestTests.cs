/*
 * Tests requests and responses without a network. Token replies are parsed straight from JSON
 * bytes to check when Validate throws. A URL link request is checked for the body and URI it would
 * send.
 */
using System.Text;
using System.Threading.Tasks;
using Sellaro.WechatMP.Miniprgram;
using Sellaro.WechatMP.MP;
using Xunit;

namespace Sellaro.WechatMP.Tests
{
    public class RequestTests
    {
        /// <summary>
        /// Feeds UTF-8 bytes to the request's Parse, as MPClient does with the bytes of a reply.
        /// </summary>
        static CgiBinTokenResponse Parse(string json) => new CgiBinTokenRequest().Parse(Encoding.UTF8.GetBytes(json));

        [Fact]
        public void ValidateThrowsOnlyOnANonZeroErrcode()
        {
            var refused = Parse("{\"errcode\":40125,\"errmsg\":\"invalid appsecret\"}");
            var granted = Parse("{\"access_token\":\"T1\",\"expires_in\":7200}");

            // A non-zero errcode throws, with errmsg as the message. A reply with no errcode, or
            // with errcode 0, passes.
            Assert.Equal("invalid appsecret", Assert.Throws<SellaroValidationException>(refused.Validate).Message);
            granted.Validate();
            Parse("{\"errcode\":0,\"errmsg\":\"ok\"}").Validate();
            Assert.Equal("T1", granted.Token);
            Assert.Equal(7200, granted.ExpiresIn);
        }

        [Fact]
        public async Task UrlLinkBodyLeavesOutUnsetFieldsAndTheToken()
        {
            var request = new WxaGenerateUrllinkRequest { Path = "pages/index", Query = "a=1", AccessToken = "TOKEN" };

            // The access token travels only in the query string, and fields left unset are absent
            // from the body.
            Assert.Equal("{\"path\":\"pages/index\",\"query\":\"a=1\"}", Encoding.UTF8.GetString(await request.CreateContent().ReadAsByteArrayAsync()));
            Assert.Equal("/wxa/generate_urllink?access_token=TOKEN", request.GetUri());
        }
    }
}

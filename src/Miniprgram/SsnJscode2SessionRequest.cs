/*
 * GET request that exchanges a mini program login code, app id and secret for a session, whose
 * reply is read as SsnJscode2SessionResponse.
 */
using System.Net.Http.Json;
using System.Net.Http;

namespace Sellaro.WechatMP.Miniprgram
{
    public class SsnJscode2SessionRequest : HttpGetRequest<SsnJscode2SessionResponse>, IAppIdSecretRequest
    {
        public string AppSecret { get; set; }

        public string AppJscode { get; set; }

        public string GrantType { get; set; } = "authorization_code";

        public override string GetUri()
        {
            // By default grant_type is authorization_code; the values are inserted without URL
            // encoding.
            return $"/sns/jscode2session?appid={AppId}&secret={AppSecret}&js_code={AppJscode}&grant_type={GrantType}";
        }

    }
}

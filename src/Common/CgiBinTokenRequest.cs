/*
 * Builds the GET path that exchanges the app id and secret for an access token, whose reply is
 * read as CgiBinTokenResponse.
 */
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.Common
{
    public class CgiBinTokenRequest : HttpGetRequest<CgiBinTokenResponse>, IAppIdSecretRequest
    {
        public string AppSecret { get; set; }

        public override string GetUri()
        {
            return "/cgi-bin/token?grant_type=client_credential&appid=" + AppId + "&secret=" + AppSecret;
        }
    }
}

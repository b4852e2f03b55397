/*
 * Builds the GET path that trades the app id and secret for an access token; the app id comes from
 * SetAppId on the base class.
 */
namespace Sellaro.WechatMP.MP
{
    /// <summary>
    /// 获取小程序全局唯一后台接口调用凭据（access_token）
    /// </summary>
    public class CgiBinTokenRequest : HttpGetRequest<CgiBinTokenResponse>, IAppIdSecretRequest
    {
        public string AppSecret { get; set; }

        public override string GetUri()
        {
            return "/cgi-bin/token?grant_type=client_credential&appid=" + AppId + "&secret=" + AppSecret;
        }
    }
}

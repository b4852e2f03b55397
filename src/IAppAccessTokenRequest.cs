/*
 * Exposes a settable access token so it can be filled in before sending.
 */
namespace Sellaro.WechatMP
{
    /// <summary>
    /// 需要AccessToken的请求都实现此接口
    /// </summary>
    public interface IAppAccessTokenRequest
    {
        string AccessToken { get; set; }
    }
}

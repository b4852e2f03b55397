/*
 * Exposes a settable app secret; the implementers shown put it into their request path.
 */
namespace Sellaro.WechatMP
{
    /// <summary>
    /// 需要AppSecret的请求都实现此接口
    /// </summary>
    public interface IAppIdSecretRequest
    {
        string AppSecret { get; set; }
    }
}

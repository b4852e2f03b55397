/*
 * Asynchronous lookup of the access token held for a given app id.
 */
using System.Threading.Tasks;

namespace Sellaro.WechatMP
{
    public interface IAccessTokenStore
    {
        /// <summary>
        /// 返回什么结果，就缓存什么结果，由使用者保证到期失效
        /// </summary>
        Task<AccessToken> GetAccessTokenAsync(string appId);
    }
}

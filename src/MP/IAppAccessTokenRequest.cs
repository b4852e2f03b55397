/*
 * Redeclares AccessToken for this namespace, hiding the base interface's member of the same name.
 */
namespace Sellaro.WechatMP.MP
{
    public interface IAppAccessTokenRequest : Sellaro.WechatMP.IAppAccessTokenRequest
    {
        new string AccessToken { get; set; }
    }
}

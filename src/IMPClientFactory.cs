/*
 * Contract that produces an MPClient for one app id and secret pair.
 */
namespace Sellaro.WechatMP
{
    public interface IMPClientFactory
    {
        MPClient CreateMPClient(string appId, string appSecret);
    }
}

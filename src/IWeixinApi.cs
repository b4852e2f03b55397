/*
 * Declares two asynchronous HTTP abstractions: a client that only fetches strings, and a proxy
 * that also downloads bytes and posts string payloads.
 */
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Sellaro.WechatMP;

public interface IWeixinHttpClient
{
    Task<string> GetAsync(string requestUri);
}

public interface IWeixinProxy
{
    Task<byte[]> GetBytesAsync(string url);
    Task<string> GetAsync(string url);
    /// <summary>
    /// The certificate defaults to null, so callers may omit it.
    /// </summary>
    Task<string> PostAsync(string url, string data, X509Certificate cert = null);
    Task<byte[]> PostBytesAsync(string url, string data, X509Certificate cert = null);
}

/*
 * Hands out an MPClient for any app id and secret. Every client it makes sends through the one
 * HttpClient given at construction, so they share its base address and connections.
 */
using System.Net.Http;

namespace Sellaro.WechatMP
{
    /// <summary>
    /// Makes MPClients that share one HttpClient.
    /// </summary>
    public class MPClientFactory : IMPClientFactory
    {
        readonly HttpClient _httpClient;

        public MPClientFactory(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public MPClient CreateMPClient(string appId, string appSecret)
        {
            return new MPClient(_httpClient, appId, appSecret);
        }
    }
}

using System.Net.Http;
using System.Threading.Tasks;

namespace Sellaro.WechatMP
{
    /// <summary>
    /// Sends requests for one app to the API at the HttpClient's base address, filling in the app
    /// id, the secret or an access token as each request needs.
    /// </summary>
    public class MPClient
    {
        readonly HttpClient _httpClient;
        readonly string _appId;
        readonly string _appSecret;

        public MPClient(HttpClient httpClient, string appId, string appSecret)
        {
            _httpClient = httpClient;
            _appId = appId;
            _appSecret = appSecret;
        }

        public async Task<T> Execute<T>(HttpRequest<T> request)
        {
            request.SetAppId(_appId);
            if (request is IAppIdSecretRequest secretRequest)
            {
                secretRequest.AppSecret = _appSecret;
            }
            if (request is IAppAccessTokenRequest tokenRequest)
            {
                var token = await Execute(new CgiBinTokenRequest());
                token.Validate();
                tokenRequest.AccessToken = token.Token;
            }

            var method = request.GetHttpMethod();
            using var message = new HttpRequestMessage(method, request.GetUri());
            if (method != HttpMethod.Get)
            {
                message.Content = request.CreateContent();
            }
            using var response = await _httpClient.SendAsync(message);
            return request.Parse(await response.Content.ReadAsByteArrayAsync());
        }
    }
}

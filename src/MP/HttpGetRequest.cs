/*
 * Fixes the HTTP method to GET for requests that send no body; CreateContent throws instead of
 * building one.
 */
using System.Net.Http;

namespace Sellaro.WechatMP.MP
{
    public abstract class HttpGetRequest<T> : HttpRequest<T>
    {
        public override HttpContent CreateContent()
        {
            throw new System.NotImplementedException();
        }

        public override HttpMethod GetHttpMethod()
        {
            return HttpMethod.Get;
        }
    }
}

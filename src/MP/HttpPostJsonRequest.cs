/*
 * Base for POST requests that send the request object itself as a JSON body.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;

namespace Sellaro.WechatMP.MP
{
    public abstract class HttpPostJsonRequest<T> : HttpRequest<T>
    {
        public override HttpContent CreateContent()
        {
            // Passing GetType() serializes the public properties of the concrete subclass, not
            // only those declared here.
            return JsonContent.Create(this, GetType());
        }

        public override HttpMethod GetHttpMethod()
        {
            return HttpMethod.Post;
        }
    }
}

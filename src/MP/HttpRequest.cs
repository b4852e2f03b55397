/*
 * Base for every endpoint request: subclasses supply the path, method and body, and Parse decodes
 * the UTF-8 reply bytes as JSON into T.
 */
using Sellaro.Utility;
using System.Text;
using System.Text.Json;

namespace Sellaro.WechatMP.MP
{
    public abstract class HttpRequest<T>
    {
        protected internal string AppId { get; set; }

        public abstract string GetUri();

        public abstract System.Net.Http.HttpMethod GetHttpMethod();

        public abstract System.Net.Http.HttpContent CreateContent();

        public virtual T Parse(byte[] bytes)
        {
            return JsonSerializer.Deserialize<T>(ByteArrayHelper.ToString(bytes, Encoding.UTF8));
        }

        /// <summary>
        /// Call this before GetUri on subclasses that put AppId into the path.
        /// </summary>
        public void SetAppId(string appId)
        {
            AppId = appId;
        }
    }
}

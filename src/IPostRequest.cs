/*
 * Generic request contract exposing an app id and a getter for the request URL.
 */
namespace Sellaro.WechatMP
{
    public interface IPostRequest<T>
    {
        string AppId { get; set; }

        string GetRequestUrl();
    }

}

/*
 * Contract for objects that fill their own state from a WeixinData instance.
 */
namespace Sellaro.WechatMP
{
    public interface IDeseriableWeixinObject
    {
        /// <summary>
        /// 反序列化对象
        /// </summary>
        void DeserializeObject(WeixinData data);
    }
}

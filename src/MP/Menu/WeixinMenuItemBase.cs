namespace Sellaro.WechatMP.MP.Menu
{
    /// <summary>
    /// Base of every menu button, single or group.
    /// </summary>
    public abstract class WeixinMenuItemBase
    {
    }
}

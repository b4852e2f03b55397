namespace Sellaro.WechatMP.MP
{
    /// <summary>
    /// AppId comes from the request base class; implementers add only the secret.
    /// </summary>
    public interface IAppIdSecretRequest
    {
        public string AppSecret { get; set; }
    }
}

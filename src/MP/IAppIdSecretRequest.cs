/*
 * Redeclares AppSecret here, hiding the base interface's same-named member.
 */
namespace Sellaro.WechatMP.MP
{
    public interface IAppIdSecretRequest : Sellaro.WechatMP.IAppIdSecretRequest
    {
        public new string AppSecret { get; set; }
    }
}

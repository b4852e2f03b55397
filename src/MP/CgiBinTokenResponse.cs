/*
 * Maps the token endpoint's JSON reply to a token and its lifetime, and Validate turns a reported
 * error into an exception.
 */
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.MP
{
    /// <summary>
    /// 获取小程序全局唯一后台接口调用凭据（access_token）
    /// </summary>
    public class CgiBinTokenResponse : ResponseBase
    {
        [JsonPropertyName("access_token")]
        public string Token { get; set; }

        [JsonPropertyName("expires_in")]
        public int ExpiresIn { get; set; }

        public void Validate()
        {
            // Null means errcode was absent from the JSON, and zero means success, so neither case
            // throws.
            if (ErrorCode != null && ErrorCode != 0)
            {
                throw new SellaroValidationException(ErrorMessage);
            }
        }
    }
}

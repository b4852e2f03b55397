/*
 * Holds the access token and its lifetime in seconds from the JSON reply; Validate turns a nonzero
 * error code into an exception.
 */
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.Common
{
    public class CgiBinTokenResponse : ResponseBase
    {

        [JsonPropertyName("access_token")]
        public string Token { get; set; }

        [JsonPropertyName("expires_in")]
        public int ExpiresIn { get; set; }

        /// <summary>
        /// 指定为错误类型的异常
        /// </summary>        
        public void Validate()
        {
            // A missing error code or a zero counts as success, so Validate returns without
            // throwing.
            if (ErrorCode.HasValue && ErrorCode != 0)
            {
                throw new SellaroValidationException(ErrorMessage);
            }
        }
    }
}

/*
 * Reply to the login code exchange, mapping the openid, session key, union id and error pair; it
 * does not inherit ResponseBase and declares its own error fields.
 */
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.Miniprgram
{
    public class SsnJscode2SessionResponse
    {

        /// <summary>
        /// 用户唯一标识
        /// </summary>
        [JsonPropertyName("openid")]
        public string OpenId { get; set; }

        /// <summary>
        /// 会话密钥
        /// </summary>
        [JsonPropertyName("session_key")]
        public string SessionKey { get; set; }

        /// <summary>
        /// 用户在开放平台的唯一标识符，若当前小程序已绑定到微信开放平台账号下会返回，详见 UnionID 机制说明。
        /// </summary>
        [JsonPropertyName("unionid")]
        public string UnionId { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        [JsonPropertyName("errmsg")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 错误码
        /// </summary>
        [JsonPropertyName("errcode")]
        public int? ErrorCode { get; set; }

        /// <summary>
        /// 指定为错误类型的异常
        /// </summary>        
        public void Validate()
        {
            // A null or zero error code passes; any other value throws SellaroValidationException
            // with errmsg as its message, and that message may itself be null.
            if (ErrorCode.HasValue && ErrorCode != 0)
            {
                throw new SellaroValidationException(ErrorMessage);
            }
        }
    }
}

/*
 * Holds the ticket and its lifetime from the JSON reply; ToString yields the bare ticket, and
 * Validate throws on a nonzero error code.
 */
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.MP
{
    public class CgiBinTicketGetticketRespose : ResponseBase
    {
        [JsonPropertyName("ticket")]
        public string Ticket { get; set; }

        [JsonPropertyName("expires_in")]
        public int ExpireIn { get; set; }

        public override string ToString()
        {
            return Ticket;
        }

        /// <summary>
        /// 指定为错误类型的异常
        /// </summary>
        public void Validate()
        {
            // An absent or zero error code passes without an exception.
            if (ErrorCode.HasValue && ErrorCode != 0)
            {
                throw new SellaroValidationException(ErrorMessage);
            }
        }
    }
}

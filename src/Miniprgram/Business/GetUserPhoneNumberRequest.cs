/*
 * POST request that sends a phone-number code as JSON and puts the access token in the query
 * string.
 */
using Sellaro.WechatMP.MP;
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.Miniprgram.Business
{
    /// <summary>
    /// 获取用户手机号
    /// </summary>
    public class GetUserPhoneNumberRequest : HttpPostJsonRequest<GetUserPhoneNumberResponse>, IAppAccessTokenRequest
    {
        public GetUserPhoneNumberRequest(string code)
        {
            Code = code;
        }

        public override string GetUri()
        {
            // The token sits in an explicit interface property, so it is read through a cast and,
            // not being public, stays out of the JSON body.
            return "/wxa/business/getuserphonenumber?access_token=" + ((IAppAccessTokenRequest)this).AccessToken;
        }

        /// <summary>
        /// 手机号获取jscode，作为 code 参数
        /// </summary>
        [JsonPropertyName("code")]
        public string Code { get; set; }


        string IAppAccessTokenRequest.AccessToken { get; set; }
    }
}

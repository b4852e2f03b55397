/*
 * Builds the GET path that trades an access token for a jsapi ticket, whose reply is read as
 * CgiBinTicketGetticketRespose.
 */
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.MP
{
    public class CgiBinTicketGetticketRequest : HttpGetRequest<CgiBinTicketGetticketRespose>, IAppAccessTokenRequest
    {
        public string AccessToken { get; set; }

        public override string GetUri()
        {
            return "/cgi-bin/ticket/getticket?access_token=" + AccessToken + "&type=jsapi";
        }
    }
}

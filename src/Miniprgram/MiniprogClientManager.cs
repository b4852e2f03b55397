/*
 * Thin wrapper that hands a jscode2session request to the shared MPClient and returns the parsed
 * reply.
 */
using System;
using System.Net.Http.Json;
using System.Net.Http;
using System.Threading.Tasks;

namespace Sellaro.WechatMP.Miniprgram
{
    public class MiniprogClientManager
    {
        /// <summary>
        /// Client supplied at construction and used for every call.
        /// </summary>
        readonly MPClient _mpClient;
        public MiniprogClientManager(MPClient mpClient)
        {
            _mpClient = mpClient;
        }

        /// <summary>
        /// 获取openid
        /// </summary>
        public async Task<SsnJscode2SessionResponse> SsnJscode2Session(SsnJscode2SessionRequest request)
        {
            return await _mpClient.Execute(request);
        }
    }
}

/*
 * Registers one client factory in a dependency injection collection and returns a builder over
 * that same collection for further setup.
 */
using System;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;

namespace Sellaro.WechatMP.Utility
{
    public static class MpServiceCollectionExtensions
    {
        /// <summary>
        /// Registers an IMPClientFactory whose clients send to baseAddress over one shared HttpClient.
        /// </summary>
        public static IMpBuilder AddWechatMP(this IServiceCollection services, string baseAddress = "https://api.weixin.qq.com")
        {
            // Built once per call and handed to the one factory instance; a relative or malformed
            // baseAddress makes the Uri constructor throw here.
            var httpClient = new HttpClient { BaseAddress = new Uri(baseAddress) };
            services.AddSingleton<IMPClientFactory>(new MPClientFactory(httpClient));
            return new MpBuilder(services);
        }

        sealed record MpBuilder(IServiceCollection Services) : IMpBuilder;
    }
}

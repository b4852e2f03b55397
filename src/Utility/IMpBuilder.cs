/*
 * Exposes the dependency-injection service collection that a builder registers its services into.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Sellaro.WechatMP.Utility
{
    public interface IMpBuilder
    {
        public IServiceCollection Services { get; }
    }
}

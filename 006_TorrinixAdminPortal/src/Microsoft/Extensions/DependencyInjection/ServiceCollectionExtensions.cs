using System.Reflection;
using Torrinix.AdminPortal.Services.Base;

namespace Microsoft.Extensions.DependencyInjection
{

    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// When no assembly is passed, the assembly containing this extension class is scanned.
        /// </summary>
        public static IServiceCollection AddServices(this IServiceCollection services, Assembly? assy = null)
        {
            if (assy == null)
                assy = Assembly.GetExecutingAssembly();
            services.InjectFromAssembly<ITransientService>(assy, ServiceLifetime.Transient);
            services.InjectFromAssembly<ISingletonService>(assy, ServiceLifetime.Singleton);
            services.InjectFromAssembly<IScopedService>(assy, ServiceLifetime.Scoped);

            // AddHttpMessageHandler resolves the handler from the container, so the handler must
            // be registered before the client uses it.
            services.AddScoped<SelmelixHttpClientHandler>();
            services.AddHttpClient(SelmelixHttpClientHandler.CLIENT_NAME)
                .AddHttpMessageHandler<SelmelixHttpClientHandler>();
            return services;
        }
    }
}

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

        /// <summary>
        /// Registers every non-abstract class of the assembly (public or internal) that carries the marker
        /// <typeparamref name="TMarker"/>, once for each of its interfaces that derive from the marker
        /// (DeviceService as IDeviceService), with the given lifetime.
        /// </summary>
        public static IServiceCollection InjectFromAssembly<TMarker>(this IServiceCollection services, Assembly assembly, ServiceLifetime lifetime)
        {
            var marker = typeof(TMarker);
            foreach (var type in assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition && marker.IsAssignableFrom(t)))
            {
                foreach (var serviceType in type.GetInterfaces().Where(i => i != marker && marker.IsAssignableFrom(i)))
                {
                    services.Add(new ServiceDescriptor(serviceType, type, lifetime));
                }
            }

            return services;
        }
    }
}

// Stands in for the Galralin framework.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.Modularity
{
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute { public Type[] DependedTypes => dependedTypes; }

    public class ServiceConfigurationContext(IServiceCollection services) { public IServiceCollection Services => services; }

    public abstract class GalralinModule
    {
        public ServiceConfigurationContext ServiceConfigurationContext { get; set; }

        public virtual void ConfigureServices(ServiceConfigurationContext context) { }

        protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class => ServiceConfigurationContext.Services.Configure(configureOptions);
    }
}

namespace Ixtetor.Galralin.DependencyInjection
{
    public class DependencyAttribute : Attribute { public bool ReplaceServices { get; set; } }

    public class ExposeServicesAttribute(params Type[] serviceTypes) : Attribute { public Type[] ServiceTypes => serviceTypes; }
}

namespace Ixtetor.Galralin.VirtualFileSystem
{
    public class GalralinVirtualFileSystemOptions { public VirtualFileSetList FileSets { get; } = []; }

    public class VirtualFileSetList : List<Assembly> { public void AddEmbedded<T>() => Add(typeof(T).Assembly); }
}

namespace Ixtetor.Galralin.Application.Dtos
{
    public record PagedResultDto<T>(long TotalCount, IReadOnlyList<T> Items);
}

namespace Ixtetor.Galralin.Content
{
    public interface IRemoteStreamContent { Stream GetStream(); }
}

namespace Ixtetor.Galralin.Http.Modeling
{
    public class ClientProxyRequestTypeValue : List<(Type Type, object Value)> { public void Add(Type type, object value) => Add((type, value)); }
}

namespace Ixtetor.Galralin.Http.Client
{
    public class GalralinHttpClientModule : Modularity.GalralinModule;

    public static class HttpClientProxyExtensions
    {
        public static void AddHttpClientProxies(this IServiceCollection services, Assembly assembly, string remoteServiceName)
        {
            foreach (var type in assembly.GetTypes().Where(t => t.IsInterface))
                services.AddKeyedTransient(type, type, (provider, _) => provider.GetRequiredKeyedService(type, remoteServiceName));
        }
    }
}

namespace Ixtetor.Galralin.Http.Client.ClientProxying
{
    public abstract class ClientProxyBase<TService>
    {
        public IServiceProvider ServiceProvider { get; set; }

        protected Task RequestAsync(string methodName, Modeling.ClientProxyRequestTypeValue arguments = null) => (Task)Request(methodName, arguments ?? []);

        protected Task<T> RequestAsync<T>(string methodName, Modeling.ClientProxyRequestTypeValue arguments = null) => (Task<T>)Request(methodName, arguments ?? []);

        object Request(string methodName, Modeling.ClientProxyRequestTypeValue arguments) => typeof(TService).GetMethod(methodName, [.. arguments.Select(a => a.Type)])
            .Invoke(ServiceProvider.GetRequiredKeyedService<TService>(typeof(TService)), [.. arguments.Select(a => a.Value)]);
    }
}

/*
 * Registers the SDK with a dependency-injection container. It adds a named HTTP client, the
 * GraphQL client, a singleton RabbitMQ connection used by the queue manager, a configured GraphQL
 * HTTP client and a template queue message. The host must register WelsaDexSettings and
 * WelsaDexQueueSettings before any of these are resolved.
 */
using Microsoft.Extensions.DependencyInjection;
using GraphQL.Client.Http;
using GraphQL.Client.Serializer.Newtonsoft;
using RabbitMQ.Client;
using WelsaDex.Sdk.Queue;

namespace WelsaDex.Sdk.Extensions;

public static class IocExtensions
{
    /// <summary>
    /// Registers the GraphQL client, the queue manager and their dependencies
    /// </summary>
    public static IServiceCollection AddWelsaDexClient(this IServiceCollection services)
    {
        // Registers the named "WelsaDex" client used by the GraphQL client below.
        services
            .AddHttpClient<IWelsaDexGraphQlClient, WelsaDexGraphQlClient>("WelsaDex");
        // This singleton is registered after the typed client, so it is what a single
        // IWelsaDexGraphQlClient resolution returns, because the container uses the last
        // registration.
        services.AddSingleton<IWelsaDexGraphQlClient, WelsaDexGraphQlClient>();
        services.AddSingleton<IWelsaDexQueueManager, WelsaDexQueueManager>();
        // The connection is created once, on first resolution, and then shared. Automatic and
        // topology recovery let it reconnect and declare its queues again after a drop.
        services.AddSingleton<IConnection>(provider =>
        {
            // WelsaDexQueueSettings must be registered by the host; otherwise this throws when
            // the connection is first resolved.
            var queueConfiguration = provider.GetService<WelsaDexQueueSettings>();
            var factory = new ConnectionFactory
            {
                HostName = queueConfiguration!.HostName,
                Port = queueConfiguration.Port,
                UserName = queueConfiguration.UserName,
                Password = queueConfiguration.Password,
                VirtualHost = queueConfiguration.VirtualHost,
                AutomaticRecoveryEnabled = true,
                TopologyRecoveryEnabled = true,
                RequestedConnectionTimeout = TimeSpan.FromMilliseconds(60000),
                RequestedHeartbeat = TimeSpan.FromSeconds(60),
                DispatchConsumersAsync = true
            };

            return factory.CreateConnection();
        });
        services.AddSingleton(provider =>
        {
            // WelsaDexSettings must also be registered by the host.
            var welsaDexSettings = provider.GetService<WelsaDexSettings>();
            var httpClientFactory = provider.GetService<IHttpClientFactory>();
            // Adding AppId to the default headers sends it with every request made through this
            // named client.
            var httpClient = httpClientFactory!.CreateClient("WelsaDex");
            httpClient.DefaultRequestHeaders.Add("AppId", welsaDexSettings!.ApplicationName);
            var options = new GraphQLHttpClientOptions
            {
                EndPoint = new Uri(welsaDexSettings.WelsaDexApiEndpoint)
            };
            return new WelsaDexGraphQLHttpClient(options, new NewtonsoftJsonSerializer(), httpClient);
        });
        services.AddSingleton(provider =>
        {
            var welsaDexSettings = provider.GetService<WelsaDexSettings>();
            // A single shared message template. Its headers hold AppId only when ApplicationName
            // is set; if the name is null or empty, the headers stay empty.
            var welsaDexQueueMessage = new WelsaDexQueueMessage();
            welsaDexQueueMessage.Headers = new Dictionary<string, string>
            {
                
            };
            if (!string.IsNullOrEmpty(welsaDexSettings!.ApplicationName))
            {
                welsaDexQueueMessage.Headers.Add("AppId", welsaDexSettings.ApplicationName);
            }
            return welsaDexQueueMessage;
        }); 
        return services;
    }
}

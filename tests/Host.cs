/*
 * Builds a ServiceProvider for one test. Settings get defaults first, then the optional callbacks
 * change them before they are registered as singletons, and the services callback runs after
 * AddWelsaDexClient so a test can add or replace registrations. Log messages of every category go
 * into one TestLogs queue that a test can pass in and read afterwards.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using WelsaDex.Sdk.Extensions;
using WelsaDex.Sdk.Queue;

namespace WelsaDex.Sdk.Tests;

/// <summary>
/// Wires the SDK as a host does: logging, WelsaDexSettings, WelsaDexQueueSettings pointed at the local broker, AddWelsaDexClient,
/// then any registrations of the host's own, with the service checks that a Development host makes.
/// </summary>
public static class Host
{
    public static ServiceProvider Create(TestLogs logs = null, Action<WelsaDexSettings> settings = null,
        Action<WelsaDexQueueSettings> queueSettings = null, Action<IServiceCollection> services = null)
    {
        var welsaDexSettings = new WelsaDexSettings { ApplicationName = "sdk-tests" };
        settings?.Invoke(welsaDexSettings);
        var welsaDexQueueSettings = new WelsaDexQueueSettings { HostName = "localhost", UserName = "guest", Password = "guest" };
        queueSettings?.Invoke(welsaDexQueueSettings);
        var collection = new ServiceCollection()
            .AddLogging(builder => builder.AddProvider(logs ?? new TestLogs()))
            .AddSingleton(welsaDexSettings)
            .AddSingleton(welsaDexQueueSettings)
            .AddWelsaDexClient();
        services?.Invoke(collection);
        // ValidateOnBuild makes the build throw when a registered service cannot be constructed,
        // and ValidateScopes throws when a scoped service is resolved from the root provider.
        return collection.BuildServiceProvider(new ServiceProviderOptions { ValidateScopes = true, ValidateOnBuild = true });
    }
}

/// <summary>
/// One object serves as both provider and logger, so all categories share Messages, which is a
/// concurrent queue so that logging from several threads is safe to enqueue. Scopes are ignored and
/// every level is enabled.
/// </summary>
public class TestLogs : ILoggerProvider, ILogger
{
    public ConcurrentQueue<string> Messages { get; } = new ConcurrentQueue<string>();
    public ILogger CreateLogger(string categoryName) => this;
    public IDisposable BeginScope<TState>(TState state) => null;
    public bool IsEnabled(LogLevel logLevel) => true;
    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) =>
        Messages.Enqueue(formatter(state, exception));
    public void Dispose() {}
}

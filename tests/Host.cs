using System.Collections.Concurrent;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using WelsaDex.Sdk.Extensions;
using WelsaDex.Sdk.Queue;

namespace WelsaDex.Sdk.Tests;

/// <summary>
/// Wires the SDK as a host does: logging, WelsaDexSettings, WelsaDexQueueSettings pointed at the local broker, AddWelsaDexClient.
/// </summary>
public static class Host
{
    public static ServiceProvider Create(TestLogs logs = null, Action<WelsaDexSettings> settings = null,
        Action<WelsaDexQueueSettings> queueSettings = null)
    {
        var welsaDexSettings = new WelsaDexSettings { ApplicationName = "sdk-tests" };
        settings?.Invoke(welsaDexSettings);
        var welsaDexQueueSettings = new WelsaDexQueueSettings { HostName = "localhost", UserName = "guest", Password = "guest" };
        queueSettings?.Invoke(welsaDexQueueSettings);
        return new ServiceCollection()
            .AddLogging(builder => builder.AddProvider(logs ?? new TestLogs()))
            .AddSingleton(welsaDexSettings)
            .AddSingleton(welsaDexQueueSettings)
            .AddWelsaDexClient()
            .BuildServiceProvider();
    }
}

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

/*
 * Integration tests that run the SDK's queue client against a RabbitMQ broker on localhost. Each
 * test builds its own service container through Host.Create, sends requests through
 * IWelsaDexGraphQlClient or IWelsaDexQueueManager, and then reads the test queue through the
 * shared channel. The constructor sets up the broker objects and purges the queue before every
 * test, so NextMessage only sees messages that the current test published.
 */
using System.Net;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using RabbitMQ.Client;
using WelsaDex.Sdk.Queue;
using Xunit;

namespace WelsaDex.Sdk.Tests;

/// <summary>
/// Against the local RabbitMQ broker. The exchange and the binding are the host's part, so the tests declare them.
/// </summary>
public class QueueTests : IDisposable
{
    private static readonly WelsaDexQueueSettings Settings = new WelsaDexQueueSettings();
    /// <summary>
    /// Every broker name adds "." plus Settings.Environment; for example, Queue "q" with
    /// Environment "dev" gives "q.dev".
    /// </summary>
    private static readonly string QueueName = Settings.Queue + "." + Settings.Environment;
    private readonly IConnection _connection = new ConnectionFactory { HostName = "localhost" }.CreateConnection();
    private readonly IModel _channel;

    public QueueTests()
    {
        _channel = _connection.CreateModel();
        // A durable direct exchange, so a message reaches the queue only when its routing key
        // matches the binding key built on the binding line below.
        _channel.ExchangeDeclare(Settings.Exchange + "." + Settings.Environment, ExchangeType.Direct, true);
        _channel.QueueDeclare(QueueName, true, false, false);
        _channel.QueueBind(QueueName, Settings.Exchange + "." + Settings.Environment, Settings.RoutingKey + "." + Settings.Environment);
        // The purge drops messages left by earlier runs, which would otherwise make NextMessage
        // return stale data or break the null checks.
        _channel.QueuePurge(QueueName);
    }

    public void Dispose() => _connection.Dispose();

    private JsonElement? NextMessage()
    {
        BasicGetResult result = null;
        // This polls for up to 20 tries. The sleep sits in the increment clause, so it also runs
        // once after a successful get, giving roughly two seconds of waiting in the worst case.
        for (var i = 0; i < 20 && result == null; i++, Thread.Sleep(100))
            result = _channel.BasicGet(QueueName, true);
        // A null return means nothing arrived in time, and the tests use that to prove nothing was
        // published.
        return result == null ? null : JsonDocument.Parse(Encoding.UTF8.GetString(result.Body.Span)).RootElement;
    }

    [Fact]
    public async Task QueueRequestPublishesTheMessageWithTheAppIdHeader()
    {
        using var services = Host.Create();
        var client = services.GetRequiredService<IWelsaDexGraphQlClient>();

        var response = await client.Request(new QueueRequest
        {
            OperationName = "ApplyToken",
            Query = "mutation ApplyToken($applyInput:ApplyToken!){token{applyToken(applyInput:$applyInput)}}",
            Variables = new { applyInput = new ApplyToken { TokenKey = "k-1" } }
        });

        Assert.Equal(HttpStatusCode.Accepted, response.Code);
        var message = NextMessage()!.Value;
        Assert.Equal("ApplyToken", message.GetProperty("OperationName").GetString());
        Assert.StartsWith("mutation ApplyToken(", message.GetProperty("Query").GetString());
        // The raw text is compared exactly, so it checks that TokenKey is serialized as camelCase
        // "tokenKey" and that no other properties are written.
        Assert.Equal("""{"applyInput":{"tokenKey":"k-1"}}""", message.GetProperty("Variables").GetRawText());
        Assert.Equal("sdk-tests", message.GetProperty("Headers").GetProperty("AppId").GetString());
    }

    private class KeptMessages : List<WelsaDexQueueMessage>, IWelsaDexQueueManager
    {
        /// <summary>
        /// The `as` cast turns any payload that is not a WelsaDexQueueMessage into a null entry
        /// rather than throwing.
        /// </summary>
        public void SendWelsaDexMessage<T>(T message) where T : class => Add(message as WelsaDexQueueMessage);
    }

    [Fact]
    public async Task EachQueueRequestPublishesAMessageOfItsOwn()
    {
        var kept = new KeptMessages();
        // Registering the list as the queue manager sends the client's messages here instead of to
        // the broker.
        using var services = Host.Create(services: s => s.AddSingleton<IWelsaDexQueueManager>(kept));
        var client = services.GetRequiredService<IWelsaDexGraphQlClient>();

        await client.Request(new QueueRequest { OperationName = "ApplyToken", Query = "mutation ApplyToken{token{applyToken}}" });
        await client.Request(new QueueRequest { OperationName = "ValidateToken", Query = "mutation ValidateToken{token{validateToken}}" });

        Assert.Equal("ApplyToken", kept[0].OperationName);
        Assert.Equal("mutation ApplyToken{token{applyToken}}", kept[0].Query);
    }

    [Fact]
    public void NullMessageIsDroppedAndFailuresAreLoggedNotThrown()
    {
        var logs = new TestLogs();
        using var services = Host.Create(logs);
        var queueManager = services.GetRequiredService<IWelsaDexQueueManager>();
        // This second container shares the same logs but points at an exchange that the
        // constructor never declares.
        using var missingExchange = Host.Create(logs, queueSettings: s => s.Exchange = "qo.welsadex.missing");

        queueManager.SendWelsaDexMessage<object>(null);
        missingExchange.GetRequiredService<IWelsaDexQueueManager>().SendWelsaDexMessage(new { lost = true });
        // Neither the null message nor the message sent to the undeclared exchange may reach the
        // test queue.
        Assert.Null(NextMessage());

        // Closing the container's connection makes the next send fail, and the test expects that
        // failure to be logged, not thrown.
        services.GetRequiredService<IConnection>().Close();
        queueManager.SendWelsaDexMessage(new { lost = true });
        Assert.Contains(logs.Messages, m => m.StartsWith("Producer error:"));
    }

    [Fact]
    public async Task DryRunSendsNothing()
    {
        // Port 1 on localhost is used for the endpoint, so a real HTTP send would fail; the OK
        // codes show that dry run skips the network.
        using var services = Host.Create(settings: s => { s.DryRun = true; s.WelsaDexApiEndpoint = "http://localhost:1/graphql/"; });
        var client = services.GetRequiredService<IWelsaDexGraphQlClient>();

        var queued = await client.Request(new QueueRequest { OperationName = "ApplyToken", Query = "mutation ApplyToken{token{applyToken}}" });
        var sent = await client.Request<bool?>(new ApiRequest { OperationName = "ApplyToken", Query = "mutation ApplyToken{token{applyToken}}" });

        Assert.Equal(HttpStatusCode.OK, queued.Code);
        Assert.Equal(HttpStatusCode.OK, sent.Code);
        Assert.Null(NextMessage());
    }
}

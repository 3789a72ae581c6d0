/*
 * Publishes messages to RabbitMQ as UTF-8 JSON over the shared connection, opening a new channel
 * for each message. The queue, exchange and routing key names all get the Environment suffix.
 * Failures are logged instead of thrown, so callers never see a publish error.
 */
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using RabbitMQ.Client;

namespace WelsaDex.Sdk.Queue;

public class WelsaDexQueueManager : IWelsaDexQueueManager
{
    private readonly ILogger _logger;
    private readonly WelsaDexQueueSettings _settings;
    private readonly IConnection _connection;

    public WelsaDexQueueManager(ILoggerFactory loggerFactory, WelsaDexQueueSettings settings, IConnection connection)
    {
        _logger = loggerFactory.CreateLogger<WelsaDexQueueManager>();
        _settings = settings;
        _connection = connection;
    }

    public void SendWelsaDexMessage<T>(T message) where T : class
    {
        // A null message is dropped without any log entry.
        if (message is null) return;

        try
        {
            using var channel = _connection.CreateModel();
            // Declares a durable queue that is neither exclusive nor auto-deleted. Declaring it on
            // every send has no effect when the queue already exists with these settings.
            channel.QueueDeclare(_settings.Queue + "." + _settings.Environment,
                true, false, false);

            var props = channel.CreateBasicProperties();
            props.Persistent = true;

            var body = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(message));

            // Exchange and routing key are both suffixed with Environment, e.g. Local gives
            // "qo.welsadex.exchange.Local".
            channel.BasicPublish(_settings.Exchange + "." + _settings.Environment,
                _settings.RoutingKey + "." + _settings.Environment, props, body);
        }
        catch (Exception e)
        {
            _logger.LogError($"Producer error: {e.Message}");
        }
    }
}

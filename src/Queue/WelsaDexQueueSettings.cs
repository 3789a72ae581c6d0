/*
 * Connection and naming settings for the queue, with local defaults. Exchange, Queue and
 * RoutingKey are each used with "." and Environment appended, so the default names all end in
 * ".Local".
 */
namespace WelsaDex.Sdk.Queue;

public class WelsaDexQueueSettings
{
    public string HostName { get; set; } = "rabbitmq.example";
    public int Port { get; set; } = 5672;
    public string UserName { get; set; } = "admin";
    public string Password { get; set; } = "<rabbitmq-password>";
    public string VirtualHost { get; set; } = "/";
    public string Exchange { get; set; } = "qo.welsadex.exchange";
    public string Queue { get; set; } = "qo.welsadex.queue";
    public string RoutingKey { get; set; } = "70406250-0cd9-47ea-8324-88f0af610334";
    public string Environment { get; set; } = "Local";
}

/*
 * Sends an ApiRequest over the HTTP client and turns the reply into an ApiResponse through
 * GetResponse, or wraps a QueueRequest in a queue message for the queue manager. Both paths check
 * DryRun first and then answer OK with a fixed message and no data. Queue messages take their
 * headers from the WelsaDexQueueMessage given to the constructor.
 */
using System.Net;
using System.Text.Json;
using GraphQL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WelsaDex.Sdk.Extensions;
using WelsaDex.Sdk.Queue;

namespace WelsaDex.Sdk;

/// <summary>
/// Sends requests to the WelsaDex API over HTTP or hands them to the queue; in a dry run nothing is sent.
/// </summary>
public class WelsaDexGraphQlClient : IWelsaDexGraphQlClient
{
    private const string DryRunMessage = "Dry run: nothing was sent.";

    private readonly WelsaDexGraphQLHttpClient _httpClient;
    private readonly IWelsaDexQueueManager _queueManager;
    private readonly WelsaDexQueueMessage _queueMessage;
    private readonly WelsaDexSettings _settings;

    public WelsaDexGraphQlClient(WelsaDexGraphQLHttpClient httpClient, IWelsaDexQueueManager queueManager,
        WelsaDexQueueMessage queueMessage, WelsaDexSettings settings)
    {
        _httpClient = httpClient;
        _queueManager = queueManager;
        _queueMessage = queueMessage;
        _settings = settings;
    }

    public async Task<ApiResponse<T>> Request<T>(ApiRequest apiRequest)
    {
        if (_settings.DryRun)
            return new ApiResponse<T> { Code = HttpStatusCode.OK, Message = DryRunMessage };

        GraphQLResponse<JObject> response = null;
        try
        {
            // Only HttpRequestException is caught; any other exception, such as a cancelled or
            // timed-out send, reaches the caller.
            response = await _httpClient.SendQueryAsync<JObject>(new GraphQLRequest
            {
                Query = apiRequest.Query,
                Variables = apiRequest.Variables,
                OperationName = apiRequest.OperationName
            });
        }
        catch (HttpRequestException)
        {
            // No response: GetResponse answers 500.
        }

        return response.GetResponse<T>(apiRequest);
    }

    public Task<QueueResponse> Request(QueueRequest queueRequest)
    {
        if (_settings.DryRun)
            return Task.FromResult(new QueueResponse { Code = HttpStatusCode.OK, Message = DryRunMessage });

        _queueManager.SendWelsaDexMessage(new WelsaDexQueueMessage
        {
            OperationName = queueRequest.OperationName,
            Query = queueRequest.Query,
            Variables = JsonDocument.Parse(JsonConvert.SerializeObject(queueRequest.Variables)),
            Headers = _queueMessage.Headers
        });
        // Accepted is returned as soon as SendWelsaDexMessage returns.
        return Task.FromResult(new QueueResponse { Code = HttpStatusCode.Accepted });
    }
}

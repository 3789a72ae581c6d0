// Stand-in for GraphQL.Client's HTTP client: POSTs {query, variables, operationName} as JSON to the
// endpoint with the given HttpClient and reads data and errors from the reply.
using System.Text;
using GraphQL.Client.Abstractions;

namespace GraphQL.Client.Http;

public class GraphQLHttpClientOptions
{
    public Uri EndPoint { get; set; }
}

public class GraphQLHttpClient
{
    private readonly GraphQLHttpClientOptions _options;
    private readonly IGraphQLJsonSerializer _serializer;
    private readonly HttpClient _httpClient;

    public GraphQLHttpClient(GraphQLHttpClientOptions options, IGraphQLJsonSerializer serializer, HttpClient httpClient)
    {
        _options = options;
        _serializer = serializer;
        _httpClient = httpClient;
    }

    /// <summary>
    /// Throws HttpRequestException when the endpoint can't be reached or answers with a failure status.
    /// </summary>
    public async Task<GraphQLResponse<TResponse>> SendQueryAsync<TResponse>(GraphQLRequest request,
        CancellationToken cancellationToken = default)
    {
        using var content = new StringContent(_serializer.SerializeToString(request), Encoding.UTF8, "application/json");
        using var response = await _httpClient.PostAsync(_options.EndPoint, content, cancellationToken);
        response.EnsureSuccessStatusCode();
        return _serializer.DeserializeResponse<TResponse>(await response.Content.ReadAsStringAsync(cancellationToken));
    }
}

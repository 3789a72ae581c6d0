using GraphQL.Client.Abstractions;
using GraphQL.Client.Http;

namespace WelsaDex.Sdk;

/// <summary>
/// The HTTP GraphQL client for the WelsaDex API; AddWelsaDexClient builds it once with the
/// endpoint and the AppId header from WelsaDexSettings.
/// </summary>
public class WelsaDexGraphQLHttpClient : GraphQLHttpClient
{
    public WelsaDexGraphQLHttpClient(GraphQLHttpClientOptions options, IGraphQLJsonSerializer serializer, HttpClient httpClient)
        : base(options, serializer, httpClient)
    {}
}

// Stand-in for GraphQL.Client.Abstractions: the serializer that the HTTP client is handed.
namespace GraphQL.Client.Abstractions;

public interface IGraphQLJsonSerializer
{
    string SerializeToString(GraphQLRequest request);
    GraphQLResponse<T> DeserializeResponse<T>(string json);
}

// Stand-in for GraphQL.Client.Serializer.Newtonsoft: requests and responses as JSON through Json.NET.
using GraphQL.Client.Abstractions;
using Newtonsoft.Json;

namespace GraphQL.Client.Serializer.Newtonsoft;

public class NewtonsoftJsonSerializer : IGraphQLJsonSerializer
{
    /// <summary>
    /// Json.NET defaults here; the library's serializer uses camel-case property names.
    /// </summary>
    public string SerializeToString(GraphQLRequest request) => JsonConvert.SerializeObject(request);

    public GraphQLResponse<T> DeserializeResponse<T>(string json) => JsonConvert.DeserializeObject<GraphQLResponse<T>>(json,
        new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
}

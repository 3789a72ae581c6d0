// Stand-in for GraphQL.Primitives' request and response types, written from the SDK's calls.
using Newtonsoft.Json;

namespace GraphQL;

public class GraphQLRequest
{
    [JsonProperty("query")]
    public string Query { get; set; }

    [JsonProperty("variables")]
    public object Variables { get; set; }

    [JsonProperty("operationName")]
    public string OperationName { get; set; }
}

public class GraphQLResponse<T>
{
    public T Data { get; set; }
    public GraphQLError[] Errors { get; set; }
}

public class GraphQLError
{
    public string Message { get; set; }
    public Dictionary<string, object> Extensions { get; set; }
}

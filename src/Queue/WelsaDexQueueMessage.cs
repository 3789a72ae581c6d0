/*
 * Holds a queued GraphQL request: operation name, query text, JSON variables and headers. Dispose
 * only sets these fields to null.
 */
using System.Text.Json;

namespace WelsaDex.Sdk.Queue;

public class WelsaDexQueueMessage : IDisposable
{
    public string OperationName { get; set; }
    public string Query { get; set; }
    public JsonDocument Variables { get; set; }
    public IDictionary<string, string> Headers { get; set; }

    public void Dispose()
    {
        OperationName = null;
        Query = null;
        Variables = null;
        Headers = null;
    }
}

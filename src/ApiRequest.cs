using System.Net;

namespace WelsaDex.Sdk
{
    /// <summary>
    /// A GraphQL request; the typed data is read from the field named after OperationName.
    /// </summary>
    public class ApiRequest
    {
        public string OperationName { get; set; }
        public string Query { get; set; }
        public object Variables { get; set; }
    }

    public class ApiResponse<T>
    {
        public HttpStatusCode Code { get; set; }
        public string Message { get; set; }
        public T Response { get; set; }
    }

    /// <summary>
    /// A GraphQL request handed to the queue instead of the API.
    /// </summary>
    public class QueueRequest
    {
        public string OperationName { get; set; }
        public string Query { get; set; }
        public object Variables { get; set; }
    }

    /// <summary>
    /// The queue reports nothing back: Accepted says that the request was handed on.
    /// </summary>
    public class QueueResponse
    {
        public HttpStatusCode Code { get; set; }
        public string Message { get; set; }
    }
}

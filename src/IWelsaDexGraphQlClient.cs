/*
 * Client contract: one overload returns typed API responses, and the other handles queue requests.
 */
using System.Threading.Tasks;

namespace WelsaDex.Sdk;

public interface IWelsaDexGraphQlClient
{
    Task<ApiResponse<T>> Request<T>(ApiRequest apiRequest);
    Task<QueueResponse> Request(QueueRequest queueRequest);
}

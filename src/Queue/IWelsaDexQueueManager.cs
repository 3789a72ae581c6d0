/*
 * Contract for publishing any reference-type message to the queue.
 */
namespace WelsaDex.Sdk.Queue;

public interface IWelsaDexQueueManager
{
    void SendWelsaDexMessage<T>(T message) where T : class;
}

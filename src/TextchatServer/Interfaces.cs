/*
 * Declares three one-method interfaces: customer lookup by int session id, agent listing by string
 * session id, and queue-sync message sending.
 */
using System.Collections.Generic;

namespace TextchatServer
{
    public interface IGetCustomer
    {
        Customer GetCustomer(int sessionID);
    }

    public interface IGetAgentsInSession
    {
        List<Agent> GetAgentsInConversation(string sessionId);
    }

    public interface ISyncQueue
    {
        bool SendQueueSyncMsg(string skillId, string SessionId, string pos, string operation);
    }
}

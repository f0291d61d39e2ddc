/*
 * Runs in-process agent connections for sessions that need one. AddIfRequired creates an
 * AgentConnection, records it in the singleton's dictionary, reports it through the new-connection
 * callback and then starts a session for the short id. Chat text from sender "0" that reaches the
 * connection's WriteMessage goes through the action engine, and each reply action goes back as
 * chat text for the same session. Closing removes the connection and reports it through the closed
 * callback, and Stop closes every connection still recorded. AddIfRequired does nothing until
 * GetInstance has run.
 */
using System.Collections.Concurrent;
using System.Linq;
using Newtonsoft.Json;
using TextActionEngine;
using TpmsInterconnect;

namespace InBuiltAgent
{
    // The listener of the in-built agent: for a session whose skill map says <agent>auto</agent>, an agent
    // connection inside the server joins the customer like any other agent and answers the customer's texts
    // with the replies of the action engine.
    public class Manager : TpmsInterconnect.Server
    {
        private static Logger.Logger log = new Logger.Logger(typeof(Manager));
        private static Manager _instance;
        private static readonly object _lockGetInstance = new object();

        private readonly MSConnection.OnConnectionChange m_OnNew, m_OnClosed;
        private readonly ConcurrentDictionary<string, AgentConnection> m_Agents = new ConcurrentDictionary<string, AgentConnection>();

        private Manager(MSConnection.OnConnectionChange onNew, MSConnection.OnConnectionChange onClosed)
        {
            m_OnNew = onNew;
            m_OnClosed = onClosed;
        }

        /// <summary>
        /// Only the first call's callbacks are kept; later calls return the same instance and
        /// ignore their arguments.
        /// </summary>
        public static Manager GetInstance(MSConnection.OnConnectionChange onNew, MSConnection.OnConnectionChange onClosed)
        {
            lock (_lockGetInstance)
            {
                if (_instance == null) _instance = new Manager(onNew, onClosed);
            }
            return _instance;
        }

        public static void AddIfRequired(int shortSid, bool required)
        {
            if (!required || _instance == null) return;
            log.Info("{" + shortSid + "} Adding the in-built agent");
            var conn = new AgentConnection(_instance);
            // The connection is recorded before the callback and Start, so a Close from either of
            // them finds the entry and still reports it as closed.
            _instance.m_Agents[conn.ConnectionId] = conn;
            _instance.m_OnNew(conn);
            conn.Start(shortSid);
        }

        public override bool Initialize()
        {
            return true;
        }

        public override void Stop()
        {
            // ToList copies the values first, because each Close removes its own entry from the
            // dictionary being walked.
            foreach (var conn in m_Agents.Values.ToList()) conn.Close();
        }

        private class AgentConnection : MSConnection
        {
            private readonly Manager m_Manager;
            private uint m_ShortSid;

            public AgentConnection(Manager manager)
            {
                m_Manager = manager;
            }

            public void Start(int shortSid)
            {
                m_ShortSid = (uint)shortSid;
                TestMessageInvoke(new MSMsg
                {
                    Type = MSMsg.MessageType.SessionStart,
                    SessionId = m_ShortSid,
                    StringContent = JsonConvert.SerializeObject(new { name = "In-built agent", id = "inbuilt-" + shortSid })
                });
            }

            // What the server sends to this agent: the customer's texts get the engine's replies.
            public override void WriteMessage(MSMsg msg)
            {
                // Only chat text whose From is "0" is answered; every other message is dropped
                // without a reply.
                if (msg == null || msg.Type != MSMsg.MessageType.SendingChatText || msg.From != "0") return;
                foreach (var act in ActionEngine.GetInstance().GetActions(Channels.CHANNEL_SELF_SERVICE, msg.StringContent, null)
                    .Where(a => a.ActionType == ActionTypes.ACTION_REPLY))
                {
                    // Each reply action becomes one message, in the order the engine returns them;
                    // with no reply actions nothing is sent.
                    TestMessageInvoke(new MSMsg { Type = MSMsg.MessageType.SendingChatText, SessionId = m_ShortSid, StringContent = act.Message });
                }
            }

            public override void Close()
            {
                AgentConnection gone;
                // TryRemove succeeds only once, so m_OnClosed fires at most once per connection
                // however often Close is called, and it runs on a thread-pool thread rather than
                // the caller's.
                if (m_Manager.m_Agents.TryRemove(ConnectionId, out gone)) System.Threading.ThreadPool.QueueUserWorkItem(_ => m_Manager.m_OnClosed(this));
            }
        }
    }
}

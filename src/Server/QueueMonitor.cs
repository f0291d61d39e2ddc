/*
 * Keeps the session queue consistent across a group of chat servers by exchanging queue changes
 * over TCP. Initialize reads the EnableQueueSync and SyncQueueServers settings, opens a client
 * connection to each peer and asks the first reachable one for a full copy of its queue and VDN
 * list. Local changes go out through SendQueueSyncMsg, which hands the message to a thread-pool
 * broadcast that also tries to reconnect peers found disconnected. Peer messages on inbound
 * connections reach OnNewMessage, and replies on the outbound clients reach
 * OnNewMessageQueueMonitor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;

using System.Threading;
using System.Data.SqlClient;
using System.Diagnostics;

// For json serialization (Enable from package manager console)
using Newtonsoft.Json;

using TextchatServer;

using TpmsInterconnect;
using Newtonsoft.Json.Linq;
using System.Web.Script.Serialization;

namespace TextchatServer
{
    /// <summary>
    /// One shared instance is reached through GetInstance, and the thread-pool removal path in
    /// OnNewMessage goes through that instance rather than this one.
    /// </summary>
    class QueueMonitor : ISyncQueue
    {
        private static Logger.Logger log = new Logger.Logger(typeof(QueueMonitor));
        private static QueueMonitor m_queueMonitor = null;
        private static Object _lockGetInstance = new Object();
        /// <summary>
        /// Outbound peer connections, each mapped to the "host:port" text it was opened with, which
        /// ConnectUnreachableServers splits again to reconnect.
        /// </summary>
        private ConcurrentDictionary<TpmsInterconnect.Client, string> m_TCPClientList = new ConcurrentDictionary<TpmsInterconnect.Client, string>();

        /// <summary>
        /// Stays false until Initialize reads a true EnableQueueSync setting; OnNewMessage,
        /// OnNewMessageQueueMonitor and SendQueueSyncMsg return early while it is false.
        /// </summary>
        private bool _bQueueSyncEnabled = false;
       
        public QueueMonitor()
        {

        }

        /// <summary>
        /// Handles messages that peers send on inbound connections: QueueSync updates the local
        /// queue, and PullQueueRequest is answered with a full snapshot.
        /// </summary>
        public void OnNewMessage(MSMsg message, MSConnection msConn)
        {
            try
            {
                if (!_bQueueSyncEnabled)
                {
                    log.Debug("OnNewMessage: Queue sync is disabled");
                    return;
                }

                log.Debug("New Message Received: " + message.ToPrintableString() + "Connection Id: " + msConn.ConnectionId);

                if (MSMsg.MessageType.QueueSync == message.Type)
                {
                    string jsonMessage = message.StringContent;

                    // A missing property makes the indexer yield null and ToString throw, which
                    // the outer catch logs, so the message is dropped.
                    JObject jObject = JObject.Parse(jsonMessage);
                    string qid = jObject["qid"].ToString();
                    string sessionId = jObject["sessionId"].ToString();
                    string position = jObject["position"].ToString();
                    string action = jObject["action"].ToString();

                    int intVal_sessionId = 0;
                    int intVal_position = -1;

                    // A failed parse sets the out value to 0, so a session id of "abc" is enqueued
                    // or removed as 0.
                    int.TryParse(sessionId, out intVal_sessionId);
                    int.TryParse(position, out intVal_position);

                    // The action is compared case-insensitively, and actions other than add and
                    // remove are ignored. Removal runs on a pool thread, so this handler returns
                    // before DeQueue finishes.
                    if (action.ToLower() == "add")
                        SessionQueueManager.GetInstance().EnQueue(qid, intVal_sessionId, 'P');
                    else if (action.ToLower() == "remove")
                    {
                        // Remove the sessions in queue ! Assume its going to ONDEMAND or Remanages channel
                        ThreadPool.QueueUserWorkItem(new WaitCallback(QueueMonitor.GetInstance().RemoveSessionID), intVal_sessionId);
                    }
                }
                else if (MSMsg.MessageType.PullQueueRequest == message.Type)
                {
                    log.Debug("Received PullQueueRequest ");

                    MSMsg response = new MSMsg();
                    response.Type = MSMsg.MessageType.PullQueueResponse;

                    // Send all the sessionIds in Queue to the new Connection request to update local SessionQueue manager
                    // Reserve char ("R):"P" - For SessionQueue and "V" - For VDNList
                    response.StringContent = SessionQueueManager.GetInstance().SerializeSessionQueue().Replace('R', 'P') + '$' + SessionQueueManager.GetInstance().SerializeVDNSessionList();

                    // Replace turns every 'R' in the queue text into 'P', and '$' separates the
                    // two parts, which OnNewMessageQueueMonitor splits on; the reply goes back on
                    // the connection that asked.
                    msConn.WriteMessage(response);

                    log.Debug("Responding by sending PullQueueResponse ! msg: " + response.ToPrintableString());
                }
                else
                {
                    // Types other than QueueSync and PullQueueRequest are only logged.
                    log.Error("Unknown message Type ");
                }
            }
            catch (Exception ex)
            {
                log.Error("Unexpected error OnNewMessage", ex);
            }
        }
        /// <summary>
        /// The double-checked lock creates the instance once, even when several threads call this
        /// together.
        /// </summary>
        public static QueueMonitor GetInstance()
        {
            try
            {
                if (m_queueMonitor == null)
                {
                    lock (_lockGetInstance)
                    {
                        if (m_queueMonitor == null)
                        {
                            m_queueMonitor = new QueueMonitor();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                log.Error("Error while getting instance of QueueManager", ex);
            }

            return m_queueMonitor;
        }

        /// <summary>
        /// Takes object to fit WaitCallback; the unboxing cast throws for anything but a boxed int,
        /// and the catch then logs -1 as the id.
        /// </summary>
        public void RemoveSessionID(object lSessionId)
        {
            int intVal_SessionId = -1;
            try
            {
                intVal_SessionId = (Int32)lSessionId;
                log.Info("Remove SessionId " + intVal_SessionId + " from SessionQueue");

                SessionQueueManager.GetInstance().DeQueue(intVal_SessionId);
            }
            catch (Exception ex)
            {
                log.Error("Failed to Dequeue from SessionQueue" + Convert.ToString(intVal_SessionId), ex);
            }
        }

        /// <summary>
        /// Returns true once the broadcast is queued, not once peers receive it. With ("5", "12",
        /// "3", "add") the content is {"qid":"5","sessionId":"12","position":"3","action":"add"},
        /// the keys OnNewMessage reads on the peer.
        /// </summary>
        public bool SendQueueSyncMsg(string skillId, string SessionId, string pos, string operation)
        {
            try
            {
                if (!_bQueueSyncEnabled)
                {
                    log.Debug("SendQueueSyncMsg: Queue sync is disabled");
                    return false;
                }

                MSMsg postMessage = new MSMsg();
                postMessage.Type = MSMsg.MessageType.QueueSync;

                var json = new
                {
                    qid = skillId,
                    sessionId = SessionId,
                    position = pos,
                    action = operation
                };
                postMessage.StringContent = new JavaScriptSerializer().Serialize(json);

                log.Debug("Sending QueueSync messages to other Server! message: " + postMessage.ToPrintableString());

                // Sending runs on a pool thread, so the caller never blocks on peer sockets.
                ThreadPool.QueueUserWorkItem(new WaitCallback(BroadcastToOtherServers), postMessage);
            }
            catch (Exception ex)
            {
                log.Error("Error Sending QueueSync message to Servers", ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends to every connected peer, then tries to reconnect the rest and give them the same
        /// message.
        /// </summary>
        public void BroadcastToOtherServers(object o)
        {
            try
            {
                MSMsg message = o as MSMsg;
                log.Debug("Broadcast this message to all other servers");

                // A null or non-MSMsg argument ends in the outer catch.
                if (message == null)
                    throw new Exception("Empty MSMsg");

                List<KeyValuePair<Client, string>> disconnectedServer = new List<KeyValuePair<Client, string>>();

                foreach (KeyValuePair<Client, string> entry in m_TCPClientList)
                {
                    try
                    {
                        // Check if TCP connection is connected.
                        if (entry.Key.IsConnected())
                            entry.Key.SendMessage(message);
                        else
                        {
                            log.Debug("Server is unreachable: " + entry.Key?.ToString() + ":" + entry.Value);
                            disconnectedServer.Add(new KeyValuePair<Client, string>(entry.Key, entry.Value));
                        }

                    }
                    catch (Exception)
                    {
                        // A peer whose send throws is neither retried nor reconnected in this
                        // pass.
                        log.Error("Unexpected error while sending message ! To Server: " + entry.Value);
                    }
                }
                // Try to revive the unreachable servers.
                ConnectUnreachableServers(disconnectedServer, message);
            }
            catch (Exception ex)
            {
                log.Error("Unexpected error while broadcasting queuesync to other servers", ex);
            }
        }

        /// <summary>
        /// Re-initializes each stored Client with its saved endpoint and sends the pending message
        /// on success; peers that are still unreachable wait for the next broadcast.
        /// </summary>
        private void ConnectUnreachableServers(List<KeyValuePair<Client, string>> disconnectedServer, MSMsg msg)
        {
            foreach (KeyValuePair<Client, string> entry in disconnectedServer)
            {
                log.Debug("trying to connect : " + entry.Value);
                // For "host:9000" this yields ["host", "9000"]; an exception here, such as from a
                // non-numeric port, propagates to BroadcastToOtherServers and skips the remaining
                // entries.
                string[] host_port = entry.Value.Split(':');

                if (entry.Key.Initialize(host_port[0], int.Parse(host_port[1]), OnNewMessageQueueMonitor, false))
                {
                    log.Debug("connected ! Sending message " + msg.ToPrintableString());
                    entry.Key.SendMessage(msg);
                }
            }
            disconnectedServer.Clear();
        }


        /// <summary>
        /// Must run before the other methods do any work, since only this sets the enable flag and
        /// fills the peer list.
        /// </summary>
        public void Initialize()
        {
            try
            {
                log.Info("QueueMonitor : Initialize() starts");

                try
                {
                    // An absent setting converts to false; text that is not a boolean throws and
                    // leaves sync disabled.
                    _bQueueSyncEnabled = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["EnableQueueSync"]);
                }
                catch
                {
                    log.Warn("Failed to read 'EnableQueueSync' configuration, setting default value as disabled");
                }

                if (!_bQueueSyncEnabled)
                {
                    log.Debug(" Queue sync is disabled");
                    return;
                }

                log.Info("Chat queue sync is enabled");

                string syncServers = System.Configuration.ConfigurationManager.AppSettings["SyncQueueServers"];
                // Entries are "host:port" separated by commas and are not trimmed; an absent
                // setting throws here, which the outer catch logs and rethrows.
                string[] servers = syncServers.Split(',');

                // Only the first peer that connects and accepts the send is asked for a snapshot;
                // a failed send leaves the flag false, so the next peer is tried.
                bool pulledOnce = false;
                
                foreach(string item in servers)
                {
                    string[] host_port = item.Split(':');
                    // Initialize TCP connection with server.
                    TpmsInterconnect.Client tcpClient = new TpmsInterconnect.Client();
                    tcpClient.OnDisconnect += OnDisconnectConnection;
                    if (tcpClient.Initialize(host_port[0], int.Parse(host_port[1]), OnNewMessageQueueMonitor, false))
                    {
                        if (!pulledOnce)
                        {
                            try
                            {
                                // After the request the thread sleeps one second so the
                                // PullQueueResponse can arrive before Initialize continues.
                                MSMsg msgRequest = new MSMsg();
                                msgRequest.Type = MSMsg.MessageType.PullQueueRequest;
                                log.Debug("Trying to Send PullQueueRequest with :" + item);
                                tcpClient.SendMessage(msgRequest);
                                pulledOnce = true;

                                // Hold on for a second for the syncq data from other server to arrive.
                                Thread.Sleep(1000);
                            }
                            catch (Exception ex)
                            {
                                log.Error("Failed to send QueuePullRequest to " + item, ex);
                            }
                        }
                    }

                    // Peers are stored even when the connect fails, so the next broadcast tries
                    // them again.
                    m_TCPClientList.TryAdd(tcpClient, item);
                }
                log.Info("QueueMonitor : Initialize() Ends");
            }
            catch (Exception ex)
            {
                log.Error("Failed to Initialize Queue monitor", ex);
                throw;
            }
        }

        /// <summary>
        /// Callback for the outbound client connections; only PullQueueResponse is acted on, and
        /// its text is split on '$' into the queue and VDN list parts. Text without '$' throws on
        /// result[1] after the queue part is loaded, and the catch logs it.
        /// </summary>
        public void OnNewMessageQueueMonitor(MSMsg msg)
        {
            try
            {
                if (!_bQueueSyncEnabled)
                {
                    log.Debug("OnNewMessage: Queue sync is disabled");
                    return;
                }

                log.Debug("Received message on the client Msg Details:" + msg.ToPrintableString());

                if (msg.Type == MSMsg.MessageType.PullQueueResponse)
                {
                    // string contains SerialziedQueue and SerializedVNDSessionList
                    string[] result = msg.StringContent.Split('$');

                    SessionQueueManager.GetInstance().DeSerializeSessionQueue(result[0]);
                    SessionQueueManager.GetInstance().DeSerializVDNSessionList(result[1]);
                }
            }
            catch (Exception ex)
            {
                log.Error("OnNewMessageQueueMonitor: Unexpected error", ex);
            }
        }

        /// <summary>
        /// Only logs; reconnection happens in the next BroadcastToOtherServers call.
        /// </summary>
        public void OnDisconnectConnection()
        {
            log.Debug("***** OnDisconnectConnection ********");
        }
    }
}

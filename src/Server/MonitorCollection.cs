using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using TpmsInterconnect;
using Newtonsoft.Json.Linq;

using System.Linq;
using System.Diagnostics;

namespace TextchatServer
{
    // This class manages a collection of monitor connections used by media server
    // Each session is associated with a connection at the time of customer connection.
    // This allocation will reamin throughout the session - reserved.
    public class MonitorCollection : MonitorCollection.Dialer, MonitorCollection.ControlMessageHandler
    {
        private Server server;
        private Random rand;
        /// <summary>
        /// Calls, monitor binding and the offline monitor fallback only work while this is true.
        /// When it is false, Call fails at once and sessions are never bound.
        /// </summary>
        private volatile bool redirect; // Used to force disable of comms for testing
        private ulong currentId;
        private ulong lastRequestId;  // Starting point in initialized randomly
        private ConcurrentDictionary<string, Monitor> monitors;  // Prefer concurrent dictionary for light weight safe loking
        private ConcurrentDictionary<string, Request> requests;  // Prefer concurrent dictionary for light weight safe loking

        // In absence of connections to media server default monitor can bee used to interoperate with monitor
        // Offline monitor
        private Monitor defaultMonitor;

        public MonitorCollection(Server svr)
        {
            server = svr;
            currentId = 999;
            rand = new Random();
            // rand.Next() is never negative, so request ids start between 0 and int.MaxValue and
            // then only grow.
            lastRequestId = (ulong)rand.Next();  // Truncate to int
            redirect = false;
            monitors = new ConcurrentDictionary<string, Monitor>();
            requests = new ConcurrentDictionary<string, Request>();

            // In absence of connections to media server default monitor can bee used to interoperate with monitor
            // Offline monitor
            defaultMonitor = new Monitor(server);
        }
        /// <summary>
        /// Ids count up from 1000. Each connection gets its own Monitor registered under its
        /// decimal id.
        /// </summary>
        public void MonitorOnNewConnection(MSConnection conn)
        {
            currentId++;
            string id_str = currentId.ToString();
            server.logi("Monitor {" + id_str + "} connected", conn.ConnectionId);

            Monitor monitor = new Monitor(conn, server, id_str, this);
            monitors.AddOrUpdate(id_str, monitor, (k, v) => { return monitor; });
        }
        public void MonitorOnConnectionClosed(MSConnection conn)
        {
            server.logi("Monitor disconnected", conn.ConnectionId);

            List<string> to_remove = new List<string>();
            // Matches are collected first and removed afterwards, so every entry using this
            // connection is removed and closed.
            foreach(KeyValuePair<string, Monitor> m in monitors)
            {
                if (m.Value.Connection == conn) to_remove.Add(m.Key);
            }
            foreach(string id in to_remove)
            {
                Monitor m = null;
                if (monitors.TryRemove(id, out m))
                {
                    if (m == null) continue;
                    m.Close();
                }
            }
        }

        /// <summary>
        /// Sessions start unbound. The first app message goes through MonitorMessage with a null
        /// key, which binds a monitor.
        /// </summary>
        public void RegisterMonitor(Session session)
        {
            // Use this handler to forward monitor messages
            session.OnProcessAppMessage = (m, s) => { return MonitorMessage(m, s, null); };
        }

        // Make session using media server (voice-only)
        public Customer.RouteEndStatus Call(string ani, string vdn, SessionInfo info, WaitHandle disconnectNotifier)
        {
            server.logd(String.Format("Making MS SIP call (vdn={0}, ani={1})", vdn, ani), ani);

            // Redirect false means media server comms are disabled, so no call is attempted.
            if (!redirect)
            {
                server.logw("Failed to make SIP call via Media Server. Media Server disabled", ani);
                return Customer.RouteEndStatus.Unexpected;
            }

            // The pick is random and is null only when no monitor is connected.
            string id = SelectMonitor();
            if (id == null)
            {
                server.logw("Failed to make SIP call via Media Server. No media servers connected at this time", ani);
                return Customer.RouteEndStatus.Unexpected;
            }

            Monitor monitor = null;
            if (!monitors.TryGetValue(id, out monitor)) monitor = null;
            if (monitor == null)
            {
                server.logw("Failed to make SIP call via Media Server. Invalid Media server connection", ani);
                return Customer.RouteEndStatus.Unexpected;
            }

            // Create monitor SIP call request
            TpmsInterconnect.MSMsg msg = new TpmsInterconnect.MSMsg();
            msg.From = "server";
            msg.SessionId = (uint)info.ShortSid;
            msg.Type = TpmsInterconnect.MSMsg.MessageType.JSONControl;

            // Locked request sequence
            string id_str;
            // defaultMonitor serves as the lock for the shared request counter, so concurrent
            // calls never get the same id.
            lock (defaultMonitor)
            {
                lastRequestId++;
                id_str = lastRequestId.ToString();
            }

            // Create JSON control request
            JObject json = new JObject();
            json.Add("type", "bridge");
            json.Add("session", info.SessionId);
            json.Add("from", msg.From);
            json.Add("ani", ani);
            json.Add("vdn", vdn);
            json.Add("id", id_str);

            // Read customer UUI
            string uui = info.GetHandler()?.GetSipUUI() ?? ani;

            // Add UUI to media control request...
            json.Add("uui", uui);

            msg.StringContent = json.ToString();

            // Create request handler and state
            EventWaitHandle responded = new EventWaitHandle(false, EventResetMode.AutoReset);

            // Create a unique controll request handler context for this request
            Request request = new Request();
            // The auto-reset event stays signalled if the response arrives before WaitAny, so an
            // early reply is not lost.
            request.wait = responded;
            request.monitor = new Key();
            request.id = id_str;
            request.request = json;
            (request.monitor as KeyAcccess).Key = id; // Use this monitor once bridge is successful

            // Abort if customer disconnected during the request
            // This avoids media servers getting stuck in timeout for simple cases
            if (disconnectNotifier.WaitOne(0))
            {
                server.logw("Failed to make SIP call via Media Server. Cutomner alrady disconnected", ani);
                return Customer.RouteEndStatus.CustomerDisconnected;
            }

            // Add request before message is sent to monitor (hopefully before getting a responce)
            if (!requests.TryAdd(id_str, request))
            {
                server.logw("Failed to make SIP call via Media Server. Failed to create request", ani);
                return Customer.RouteEndStatus.Unexpected;
            }

            // Only now Track monitor across session
            lock (info)
            {
                // The binding is set only after the request is registered, so a failed
                // registration leaves the session unbound. SessionEnd later reads this binding to
                // send bye.
                info.BoundMonitor = request.monitor;
            }

            // Send request
            monitor.SendMessage(msg);
            // The requests entry keeps the context alive. OnControlMessage stores the response in
            // it and signals the event.
            request = null;  // Released context remain live in requests entry
            server.logw(String.Format("SIP call request sent to Media Server (id={0}). Waiting for responce", id_str), ani);

            // No timeout is passed, so this blocks until the customer disconnects or the media
            // server answers.
            int idx = WaitHandle.WaitAny(new WaitHandle[] { disconnectNotifier, responded });
            server.logw(String.Format("SIP call continuing (id={0})", id_str), ani);

            // Wait for responce or timeout management
            if (idx != 1)  // 0 == Disconnected  1 == Responded   258(==WaitHandle.WaitTimeout)  == Timedout
            {
                server.logw("Failed to make SIP call via Media Server. Timedout or custmoer disconnected", ani);
                // A reply arriving after this removal finds no entry and is dropped by
                // OnControlMessage.
                requests.TryRemove(id_str, out request);  // No responce awaited any more
                return (idx == WaitHandle.WaitTimeout) ? Customer.RouteEndStatus.TimedOut : Customer.RouteEndStatus.CustomerDisconnected;
            }

            // Request responce received
            Request removed_request;  // Request live context removed from requests entry
            // A null response means the event was signalled without a stored reply.
            if (!requests.TryRemove(id_str, out removed_request) || removed_request == null || removed_request.responce == null)
            {
                server.logw("Failed to make SIP call via Media Server. Responce not found", ani);
                return Customer.RouteEndStatus.StartFailed;  // Something went badly wrong
            }

            // Read responce to determine state
            json = removed_request.responce;

            // 'end' maps to Ended only if the session was bridged meanwhile, and to TimedOut
            // otherwise. 'timeout' maps to TimedOut, and any other or missing status to
            // StartFailed.
            string status = json.Value<string>("status");
            if (status == "end")
            {
                if (!info.Bridged)
                {
                    server.logw("Media Server returned SIP call end responce before bridging. Assuming a timeout in queue.", ani);
                    return Customer.RouteEndStatus.TimedOut;
                }
                else
                {
                    server.logw("Media Server returned SIP success responce", ani);
                    return Customer.RouteEndStatus.Ended;
                }
            }
            else if (status == "timeout")
            {
                server.logw("Media Server returned SIP timeout responce", ani);
                return Customer.RouteEndStatus.TimedOut;
            }
            else
            {
                server.logw("Media Server returned SIP failed responce", ani);
                return Customer.RouteEndStatus.StartFailed;
            }
        }

        public void End(SessionInfo info)
        {
            // Perform monitor session end tasks
            SessionEnd(info);
        }

        // This method can be used to intercept media server control messages
        // Only JSON control messages are sent via this handler
        public void OnControlMessage(MSMsg message, Monitor monitor)
        {
            // Replies are matched by request id, and an unknown or already removed id is dropped.
            // A missing id makes the dictionary lookup throw, which lands in the catch below.
            string session = message.SessionId.ToString();
            try
            {
                JObject json = JObject.Parse(message.StringContent);
                string type = json.Value<string>("type");

                // bridge messages: request sip connectivity for customer-agent
                // responce           : handle responce
                if (type == "bridge")
                {
                    string id = json.Value<string>("id");
                    Request request = null;
                    if (!requests.TryGetValue(id, out request) || request == null) return;
                    request.responce = json;
                    // The response is stored before Set, so the woken Call always finds it.
                    request.wait.Set();
                }
            }
            catch (Exception) // Parse error 
            {
                server.logw("Unknown control message from Media Server", session);
            }
        }

        // Media server comms related message handling
        // We assume all customer & agent messages are received by server as of now
        // Server passes through monitor messages to appropriate destinations

        // Customer and Agent media messages are forwarded to server as well
        // Monitor only receives messages that are marked destinated to monitor only
        // (plus events correponding to above messages, so that it can track the progress)
        private bool MonitorMessage(MSMsg message, Session session, string key)
        {
            Monitor m = null;

            // On the first message of a session, reuse the monitor bound by Call, or else pick one
            // at random and bind it. The handler is then replaced with one that captures the key,
            // so later messages skip this lookup.
            if (redirect && key == null) // We do not have a bound monitor, this should the case until the first monitor messages
            {
                KeyAcccess key_access;
                lock (session.SessionInfo)
                {
                    key_access = session.SessionInfo.BoundMonitor;
                    if (key_access != null) key = key_access.Key;
                }

                // Pick a new monitor instance either at random, or based on session info, for now we'll bind one
                if(key == null)
                {
                    // This is null when no monitor is connected. The null key is still bound and
                    // captured, so each later message repeats this branch and falls back to the
                    // default monitor.
                    key = SelectMonitor(); // Use media request created path in static case

                    // Use this connection for future messages too
                    Key key_bind = new Key();
                    (key_bind as KeyAcccess).Key = key;
                    lock (session.SessionInfo)
                    {
                        session.SessionInfo.BoundMonitor = key_bind; // Bind current session handling media monitor
                    }
                }

                // Use this handler to forward monitor messages in future for the session
                // This will remove this connce test and route
                session.OnProcessAppMessage = (m_, s) => { return MonitorMessage(m_, s, key); };
            }

            if (key != null)
            {
                // A key whose monitor has since disconnected yields null here.
                if (!monitors.TryGetValue(key, out m)) m = null;
            }

            // The offline default monitor has no connection and answers media requests with an
            // error itself.
            if(redirect && m == null)
            {
                // Use orphan media server
                m = defaultMonitor;
            }
            // Returns false when no monitor is found or when RouteMessage does not consume the
            // message.
            return m?.RouteMessage(message, session) ?? false;
        }

        /// <summary>
        /// Sessions that were never bound get no bye. The binding is cleared afterwards, so a
        /// second call does nothing.
        /// </summary>
        private void SessionEnd(SessionInfo info)
        {
            string id = null;
            lock (info)
            {
                KeyAcccess key = info.BoundMonitor;
                if (key != null) id = key.Key;
            }
            if (id == null) return;

            Monitor m = null;
            if (!monitors.TryGetValue(id, out m)) m = null;
            // The default monitor's EndSession returns at once, so this only avoids a null
            // monitor.
            if (redirect && m == null)
            {
                // Use orphan media server
                m = defaultMonitor;
            }
            if (m != null) m.EndSession(info);
            lock (info)
            {
                info.BoundMonitor = null;
            }
        }

        private string SelectMonitor()
        {
            // Pick a new monitor instance either at random, or based on session info, for now we'll random route
            ICollection<string> ids = monitors.Keys;
            if (ids.Count == 0) return null;
            // Random is not thread-safe, hence the lock. Keys is a snapshot, so Count matches what
            // ElementAt can reach.
            lock (rand) return ids.ElementAt(rand.Next(0, ids.Count));
        }

        // Generic key
        public class Key : KeyAcccess // Generic key (hide key promise)
        {
            /// <summary>
            /// With explicit implementation the key is readable only through the private
            /// KeyAcccess, so outside code can hold a Key but not read it.
            /// </summary>
            string KeyAcccess.Key { get; set; }
        }

        // External comms disable state
        public bool Redirect {
            get { return redirect; }
            set { redirect = value; }
        }

        // Request handler and state
        private class Request
        {
            public EventWaitHandle wait;
            public Key monitor;   // Key used to connect monitor, this alse tells media monitor number on which request is placed
            public string id;
            public JObject responce;
            public JObject request;
        }

        // Route to handling screen
        public interface ControlMessageHandler
        {
            void OnControlMessage(MSMsg message, Monitor monitor);
        }
        public interface Dialer
        {
            Customer.RouteEndStatus Call(string ani, string vdn, SessionInfo info, WaitHandle disconnectNotifier);
            void End(SessionInfo info);
        }

        private interface KeyAcccess
        {
            string Key { get; set; }
        }
    }

    /// <summary>
    /// Wraps one media server connection, or none for the offline default, and routes JSON messages
    /// in both directions.
    /// </summary>
    public class Monitor
    {
        private static Logger.Logger log = new Logger.Logger(typeof(Monitor));

        HashSet<string> extRedirectTypes_;
        HashSet<string> extForwardTypes_;
        MonitorCollection.ControlMessageHandler ctrlHandler;
        private string m_LoggingId;

        /// <summary>
        /// The offline monitor has no connection, no subscription and no control handler, and media
        /// requests get an error reply.
        /// </summary>
        public Monitor(Server svr)
        {
            m_LoggingId = "default";
            SetupDefaultMaps();

            Server = svr;
            Connection = null;
        }

        public Monitor(TpmsInterconnect.MSConnection msConn, Server svr, string id, MonitorCollection.ControlMessageHandler ctrl)
        {
            m_LoggingId = id;
            SetupDefaultMaps();

            Server = svr;
            Connection = msConn;
            Connection.OnNewMessage += OnNewMessage;
            ctrlHandler = ctrl;

            // The config lists are comma-separated, trimmed and stripped of empty entries. They
            // add to the built-in types rather than replacing them.
            string typeList = System.Configuration.ConfigurationManager.AppSettings["MediaServerRedirectTypes"];
            if (typeList != null)
            {
                IEnumerable<string> types = typeList.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0);
                foreach (string t in types)
                {
                    extRedirectTypes_.Add(t);
                }
            }

            typeList = System.Configuration.ConfigurationManager.AppSettings["MediaServerForwardTypes"];
            if (typeList != null)
            {
                IEnumerable<string> types = typeList.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0);
                foreach (string t in types)
                {
                    extForwardTypes_.Add(t);
                }
            }
        }

        public void Close()
        {
            // Unsubscribing before closing stops messages from reaching this monitor after it
            // leaves the collection.
            Connection.OnNewMessage -= OnNewMessage;
            Connection.Close();
        }

        public void OnNewMessage(MSMsg message, MSConnection msConn)
        {
            try
            {
                // Extract control message details
                JObject json = JObject.Parse(message.StringContent);
                string to = json.Value<string>("to");
                string session_id = json.Value<string>("session");
                string type = json.Value<string>("type");

                // Re-write session id
                string short_session_id = message.SessionId.ToString();

                // Update to
                message.To = to;

                logd("Message received from Media Server (type=" + type + "; sid=" + session_id + ", to=" + to + ")");

                // Handle control messages @bridge
                if (type == "bridge") // Awaiting bridge responce from audio monitor || Pass to server to relay SIP status
                {
                    // Bridge replies are matched by request id rather than session, so they skip
                    // the session lookup. With no handler they are dropped.
                    if (ctrlHandler != null) ctrlHandler.OnControlMessage(message, this);
                    return;
                }

                // Messages for unknown sessions are dropped.
                Session session = Server.FindSession(session_id);
                if (session != null)
                {
                    // Route the message
                    if (to == "customer")
                    {
                        session.Customer.WriteMessage(message);
                    }
                    else if (to == "agent")
                    {
                        // Agent-bound messages are dropped while no agent is attached.
                        session.Agent?.WriteMessage(message);
                    }
                    else if (to == "all")
                    {
                        // 'all' is rewritten to the '*' broadcast target.
                        message.To = "*";
                        session.SendTo(message);
                    }
                    else if (to == "server")
                    {
                        // Handled in Server rule; dont forward from monitor only
                    }
                    else
                    {
                        // Route to custo/agent attributed to session
                        session.SendTo(message);
                    }
                }

            }
            catch (Exception ex)
            {
                loge("Failed to process message from Media Server", ex);
            }
        }

        public bool RouteMessage(TpmsInterconnect.MSMsg message, Session session)
        {
            try
            {
                // Only JSON control messages can go to the monitor, and all others return false.
                if (message.Type != TpmsInterconnect.MSMsg.MessageType.JSONControl) return false;

                JObject json = JObject.Parse(message.StringContent);

                string type = json.Value<string>("type");

                // Forward only specific extensions to the monitor
                // Normal events required to track the status esp SIP status!
                // All others are handled by voice-only agent customer mode
                bool forward_only = (type != null && extRedirectTypes_.Contains(type));

                // Forward media messages to media server even on a voice call
                bool forward_always = (type != null && extForwardTypes_.Contains(type));

                // Redirect types are consumed by the monitor and return true. Forward types are
                // sent too but return false, so normal handling continues.
                if (forward_only || forward_always)
                {
                    string session_id = "_invalid_";
                    try
                    {
                        session_id = session.SessionInfo.SessionId;

                        // We do not have a server - so fake endav back with error
                        if (Connection == null)
                        {
                            // Without a connection, the sender gets an averror reply in place of
                            // its request.
                            message.To = message.From;
                            message.StringContent = "{ \"type\" : \"averror\", \"reason\" : 1, \"message\" : \"Media server not available\" }";
                            if (!session.SendTo(message))
                            {
                                loge("No monitors connected. Sending error responce AV request message (sid=" + session_id + ")");
                            }
                        }
                        else
                        {
                            logd("Sending " + ((forward_only) ? "" : "a copy of the ") + "message to Media Server From: " + message.From);

                            // Add from & session from server to message
                            json.Add("from", new JValue(message.From));
                            // JObject.Add throws when 'from' or 'session' already exists in the
                            // message. The catch logs it and nothing is sent.
                            json.Add("session", new JValue(session_id));
                            message.StringContent = json.ToString();
                            Connection.WriteMessage(message);
                        }
                    }
                    catch (Exception ex)
                    {
                        loge("Failed route message to monitor (sid=" + session_id + ")", ex);
                    }
                }

                return forward_only;
            }
            catch (Exception) // Parse error - normal
            {
                // Content that fails to parse is treated as not meant for the monitor.
                return false;
            }
        }

        public void EndSession(SessionInfo info)
        {
            // The offline monitor has no media server to notify.
            if (Connection == null)
            {
                return;
            }

            try
            {
                logd("Sending session end message to Media Server");

                TpmsInterconnect.MSMsg msg = new TpmsInterconnect.MSMsg();
                msg.From = "server";
                msg.SessionId = (uint)info.ShortSid;
                msg.Type = TpmsInterconnect.MSMsg.MessageType.JSONControl;

                JObject json = new JObject();
                json.Add("type", "bye");
                json.Add("session", info.SessionId);
                json.Add("from", msg.From);
                msg.StringContent = json.ToString();

                Connection.WriteMessage(msg);
            }
            catch (Exception ex)
            {
                loge("Failed notify session end to monitor (sid=" + info.SessionId + ")", ex);
            }
        }

        internal bool SendMessage(MSMsg message)
        {
            Connection.WriteMessage(message);
            return true;
        }

        // Connection
        public MSConnection Connection { get; }

        public Server Server { get; }

        public void logi(String msg)
        {
            log.Info("{" + m_LoggingId + "} " + msg);
        }
        public void logd(String msg)
        {
            log.Debug("{" + m_LoggingId + "} " + msg);
        }
        public void loge(String msg)
        {
            log.Error("{" + m_LoggingId + "} " + msg);
        }
        public void loge(String msg, Exception ex)
        {
            log.Error("{" + m_LoggingId + "} " + msg, ex);
        }
        public void logw(String msg)
        {
            log.Warn("{" + m_LoggingId + "} " + msg);
        }
        public void logw(string msg, Exception ex)
        {
            log.Warn("{" + m_LoggingId + "} " + msg + " (" + ex.Message + ")");
        }

        public string Id { get => m_LoggingId; }

        /// <summary>
        /// These are the built-in types, and the config in the connected constructor can only add
        /// more.
        /// </summary>
        private void SetupDefaultMaps()
        {
            extRedirectTypes_ = new HashSet<string>();
            extForwardTypes_ = new HashSet<string>();

            // Redirect messages (receipt)
            extRedirectTypes_.Add("candidate"); extRedirectTypes_.Add("offer"); extRedirectTypes_.Add("answer");
            extRedirectTypes_.Add("queryms");

            // Forward messages to Media server even in voice call
            extForwardTypes_.Add("endav"); extForwardTypes_.Add("bye"); extForwardTypes_.Add("holdav");
        }
    }
}

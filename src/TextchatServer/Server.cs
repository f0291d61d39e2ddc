/*
 * Runs a chat relay server that pairs customer connections with agent connections. Start checks
 * the license, loads settings into static and instance fields, starts a background statistics
 * thread, then creates and initializes one listener per configured port plus a built-in agent
 * manager under key 0. A customer's session-start message creates a Customer, stored in users by
 * its short id. An agent's session-start message names that id, and the server joins the two into
 * a Session, stored in conv by the customer's string session id. Close handlers clear both
 * dictionaries under a per-session lock, and in offline mode the virtual Alt_ hooks receive
 * traffic instead.
 */
using Logger;
using Newtonsoft.Json;
using RConfigProvider;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Sockets;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using TpmsInterconnect;

namespace TextchatServer
{
    /// <summary>
    /// Implements the two lookup interfaces so that the SessionQueueManager singleton can reach
    /// customers and agents through GetCustomer and GetAgentsInConversation; Start registers this
    /// instance with it.
    /// </summary>
    public class Server : IGetCustomer, IGetAgentsInSession
    {
        private static Logger.Logger log = new Logger.Logger(typeof(Server));
        /// <summary>
        /// Keyed by the customer's ShortSid, the same number an agent sends as SessionId in its
        /// session-start message; concurrent because callbacks from every listener read and write
        /// it.
        /// </summary>
        ConcurrentDictionary<int, Customer> users = new ConcurrentDictionary<int, Customer>();
        /// <summary>
        /// One Session per active relay, keyed by the customer's string SessionId; adding, breaking
        /// and removing entries happen inside lock (_sessionLock[sessionId]).
        /// </summary>
        ConcurrentDictionary<string, Session> conv = new ConcurrentDictionary<string, Session>();
        /// <summary>
        /// Config items are read through .value at each use, so a later change in ConfigStore
        /// affects new decisions; bool items are compared against the exact string "true".
        /// </summary>
        ConfigStore.ConfigItem offlineMode = null;
        ConfigStore.ConfigItem m_agentConnectTimeout = null;
        ConfigStore.ConfigItem m_BlindTransferTimeout = null;
        ConfigStore.ConfigItem m_EnableCallAgentMsg = null;
        /// <summary>
        /// Keyed by port, with key 0 used for the built-in agent manager; Dictionary.Add throws on
        /// a key already present.
        /// </summary>
        Dictionary<int, TpmsInterconnect.Server> m_Listeners = new Dictionary<int, TpmsInterconnect.Server>();
        ConfigStore.ConfigItem redirectToMonotorConfig = null;
        /// <summary>
        /// Auto-reset named event, so each signal wakes doStatLogs for exactly one statistics dump.
        /// </summary>
        EventWaitHandle waitHandle;
        private int m_maxSessionCount;
        private string m_InstanceName;

        private MonitorCollection monitors;

        /// <summary>
        /// Hands out one lock object per session id string, shared by the customer-close,
        /// agent-join and agent-close paths.
        /// </summary>
        private LockObjectPool _sessionLock;
        public Server() : base()
        {
            _sessionLock = new LockObjectPool();
            // Created here rather than in Start because the avmonitor validator and each
            // customer's SessionInfo.Dialer both use this collection.
            monitors = new MonitorCollection(this);
        }

        /// <summary>
        /// Creates or opens a machine-wide event named Global\&lt;instance&gt;_textchat_stat_event,
        /// e.g. Global\chat1_textchat_stat_event for instance "chat1", and grants the built-in
        /// Users group Synchronize and Modify so processes in other sessions can signal it. It
        /// needs m_InstanceName, which Start sets just before calling this.
        /// </summary>
        private void SetupWaitEvent()
        {
            SecurityIdentifier securityIdentifier = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
            EventWaitHandleAccessRule eventWaitHandleAccessRule = new EventWaitHandleAccessRule(securityIdentifier, EventWaitHandleRights.Synchronize | EventWaitHandleRights.Modify, AccessControlType.Allow);
            EventWaitHandleSecurity eventWaitHandleSecurity = new EventWaitHandleSecurity();
            eventWaitHandleSecurity.AddAccessRule(eventWaitHandleAccessRule);
            // createdNew comes back false when an event with this name already exists and was
            // opened instead of created.
            bool createdNew = false;
            waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, @"Global\" + m_InstanceName + "_textchat_stat_event", out createdNew, eventWaitHandleSecurity);
            log.Debug("Wait handle creation " + (createdNew ? "Successful" : "Failed"));
        }

        /// <summary>
        /// Stops every listener, including the built-in agent manager at key 0; users, conv and the
        /// statistics thread are left as they are.
        /// </summary>
        public void Stop()
        {
            foreach (var listener in m_Listeners)
            {
                listener.Value.Stop();
            }
        }


        /// <summary>
        /// Builds listeners from the "Listeners" config section. The User value picks the handler
        /// pair and the Type value picks the transport; any entry with an unknown value for either
        /// is logged and skipped. It must run only once, since a second run would Add key 0 and
        /// existing ports again.
        /// </summary>
        private void loadListeners(string genericCertThumb)
        {
            log.Info("configs: listeners");
            ServerConfigSection config = ConfigurationManager.GetSection("Listeners") as ServerConfigSection;

            foreach (ServerConfigSection.Listener listener in config.Instances)
            {
                log.Debug("LISTENER : $" + JsonConvert.SerializeObject(listener));
                Console.WriteLine("LISTENER " + listener.Type + "-" + listener.User);

                TpmsInterconnect.MSConnection.OnConnectionChange onNewConnection;
                TpmsInterconnect.MSConnection.OnConnectionChange onConnectionClosed;

                // A per-listener certificate thumbprint wins; a null or empty one falls back to
                // the cert.thumb app setting. The thumbprint is passed on only when IsSecure is
                // set.
                string cert = (null != listener.Cert && listener.Cert != string.Empty) ? listener.Cert : genericCertThumb;

                // User values are matched case-sensitively, so "Customer" would be skipped as
                // invalid.
                if (listener.User == "customer")
                {
                    onNewConnection = this.UserOnNewConnection;
                    onConnectionClosed = this.UserOnConnectionClosed;
                }
                else if (listener.User == "agent")
                {
                    onNewConnection = this.AgentOnNewConnection;
                    onConnectionClosed = this.AgentOnConnectionClosed;
                }
                else if (listener.User == "monitor")
                {
                    onNewConnection = this.MonitorOnNewConnection;
                    onConnectionClosed = this.MonitorOnConnectionClosed;
                }
                else if ("syncqueue" == listener.User)
                {
                    onNewConnection = this.QueueMonitorOnNewConnection;
                    onConnectionClosed = this.QueueMonitorOnConnectionClosed;
                }
                else
                {
                    onNewConnection = null;
                    onConnectionClosed = null;
                    log.Warn("LISTENER IGNORED, Invalid 'user( " + listener.User + " )' for Listener on Port '" + listener.Port);
                    continue;
                }

                TpmsInterconnect.Server server;
                if (listener.Type == "websocket")
                {
                    server = new WSServer(null, onNewConnection, onConnectionClosed, ((listener.IsSecure) ? "wss" : "ws") + "://0.0.0.0:" + listener.Port + "/", listener.IsSecure ? cert : null);
                }
                else if (listener.Type == "tcp")
                {
                    server = new TcpServer(null, onNewConnection, onConnectionClosed, listener.Port, listener.IsSecure ? cert : null, listener.ClientName);
                }
                else if (listener.Type == "kai")
                {
                    // The far-end URL lives in ConfigStore under a per-port key, e.g.
                    // "listener-9000.far-end-url" for port 9000, and is created with the shown
                    // default when absent; the HTTP listener serves path /livechat.
                    ConfigStore.ConfigItem farEndUrlCfg = ConfigStore.Instance.GetOrSet("listener-" + listener.Port + ".far-end-url", "https://invalid.url.com");
                    server = new HttpServer(onNewConnection, onConnectionClosed, listener.Port, "/livechat", listener.IsSecure, farEndUrlCfg);
                }
                else
                {
                    server = null;
                    log.Warn("LISTENER IGNORED, Invalid 'type( " + listener.Type + " )' for Listener on Port '" + listener.Port);
                    continue;
                }

                // Two config entries with the same port make this Add throw, which escapes to
                // Start's caller because loadListeners runs outside Start's try block.
                m_Listeners.Add(listener.Port, server);
            }

            // The built-in agent manager gets the same handlers as network agent listeners, so its
            // agents go through the same session-start path.
            m_Listeners.Add(0, InBuiltAgent.Manager.GetInstance(this.AgentOnNewConnection, this.AgentOnConnectionClosed));
        }

        /// <summary>
        /// Returns false without loading anything when the license check fails; otherwise the
        /// licensed session limit becomes the customer cap.
        /// </summary>
        public bool Start()
        {
            if (!LicenseManager.Instance.ValidateLicense())
            {
                log.Error("Valid License is not found ! Stopping Service");
                return false;
            }
            log.Info("Valid license found");
            return Start(LicenseManager.Instance.GetMaxAllowedSession());
        }

        /// <summary>
        /// Any exception while loading settings is logged and turns into false. Listener creation
        /// and initialization come after the try block, and the first listener whose Initialize
        /// fails ends Start with false.
        /// </summary>
        internal bool Start(int maxSessionCount)
        {
            string genericCertThumb;
            try
            {
                m_maxSessionCount = maxSessionCount;
                log.Debug("Product Version: "+this.GetType()?.Assembly?.GetName()?.Version?.ToString());
                log.Info($"MaxSessionLimitCount: {m_maxSessionCount}");
                log.Info("Loading configs..");

                log.Info("configs: rconfig.*");
                // Calling ToString on a missing app setting throws; the catch below turns that
                // into a false return, so rconfig.port, rconfig.appname, chathandler.*, and
                // instance are required. rconfig.port must also parse as an int.
                string rconfigPort = ConfigurationManager.AppSettings["rconfig.port"].ToString();
                string rconfigAppName = ConfigurationManager.AppSettings["rconfig.appname"].ToString();
                RConfigProvider.Listener.StartOne(int.Parse(rconfigPort), rconfigAppName);

                log.Info("configs: cert.thumb");
                // No ToString here, so a missing cert.thumb just leaves null as the fallback
                // thumbprint.
                genericCertThumb = ConfigurationManager.AppSettings["cert.thumb"];

                /* Customer conf */
                log.Info("configs: rqdrop.limit");
                Customer.s_CallQueueThreashold = ConfigStore.Instance.Get("rqdrop.limit");

                log.Info("configs: decrypt.enable");
                // GetOrSet supplies a default value and type name for the key, while Get, as on
                // the line above, takes the key alone.
                Customer.s_bEncryptedParam = ConfigStore.Instance.GetOrSet("enable.decrypt", "true", "bool");
                log.Info("= " + Customer.s_bEncryptedParam.value);

                log.Info("configs: session.timeout");
                Customer.s_iSessionTimeoutSeconds = ConfigStore.Instance.Get("session.timeout");
                log.Info("= " + Customer.s_iSessionTimeoutSeconds.value + " sec.");

                log.Info("configs: csodetails.url.1");
                ExtServiceCalls.CsodetailsUrl = ConfigStore.Instance.Get("csodetails.url.1");

                log.Info("configs: cso.url.count");
                ExtServiceCalls.CsoUrlCount = ConfigStore.Instance.Get("cso.url.count");

                log.Info("configs: dialer.url.1");
                ExtServiceCalls.DialerUrl = ConfigStore.Instance.Get("dialer.url.1");


                log.Info("configs: vdnsrv.url.1");
                ExtServiceCalls.VdnSrvUrl = ConfigStore.Instance.Get("vdnsrv.url.1");

                log.Info("configs: testappsupport");
                SessionInfo.s_bTestAppEncOvrd = ConfigStore.Instance.Get("testappsupport");
                log.Info("    = " + SessionInfo.s_bTestAppEncOvrd.value);

                log.Info("configs: sessionInfo Dll");
                string channelType = ConfigurationManager.AppSettings["chathandler.class"].ToString();
                string chatHandlerdll = ConfigurationManager.AppSettings["chathandler.dll"].ToString();
                SessionInfo.SetChatInfoHandlerClass(channelType, chatHandlerdll);
                log.Info("   chat = " + channelType + ", " + chatHandlerdll);

                // Unlike the chat handler settings, these may be absent and are then passed on as
                // null.
                channelType = ConfigurationManager.AppSettings["smhandler.class"];
                chatHandlerdll = ConfigurationManager.AppSettings["smhandler.dll"];
                log.Info("  social-media  = " + channelType + ", " + chatHandlerdll);
                SessionInfo.SetSocialMediaInfoHandlerClass(channelType, chatHandlerdll);

                log.Info("configs: callbackbypass");
                ExtServiceCalls.s_bBypassCBRecording = ConfigStore.Instance.GetOrSet("bypass.callback", "false", "bool");
                log.Info("    = " + ExtServiceCalls.s_bBypassCBRecording.value);

                log.Info("configs: offlineMode");
                offlineMode = ConfigStore.Instance.GetOrSet("enable.offlinemode", "false", "bool");
                log.Info("    = " + offlineMode.value);

                log.Info("configs: TMACTimeout");
                // Milliseconds to wait after an agent drops before tearing down its session; the
                // default 10000 is 10 seconds.
                m_agentConnectTimeout = ConfigStore.Instance.GetOrSet("agent.timeout", "10000", "uint");
                log.Info("    = " + m_agentConnectTimeout.value);

                log.Info("configs: blindtransfer.timeout");
                // Milliseconds to wait after an agent in a blind transfer drops; the default
                // 180000 is 3 minutes.
                m_BlindTransferTimeout = ConfigStore.Instance.GetOrSet("blindtransfer.timeout", "180000", "uint");
                log.Info("    = " + m_BlindTransferTimeout.value);

                log.Info("configs: enable.callagentMsg");
                m_EnableCallAgentMsg = ConfigStore.Instance.GetOrSet("enable.callagentMsg", "true", "bool");
                log.Info("   = " + m_EnableCallAgentMsg.value);


                log.Info("configs: avmonitor");
                redirectToMonotorConfig = ConfigStore.Instance.GetOrSet("enable.avmonitor", "false", "bool");
                // The validator copies each new value into monitors.Redirect as soon as it changes
                // and always accepts it by returning (true, null).
                redirectToMonotorConfig.AddValidator(
                    (string nv) =>
                    {
                        monitors.Redirect = (nv == "true");
                        log.Info($"configs: avmonitor changed to {nv}");
                        return new Tuple<bool, string>(true, null);
                    }
                    );
                // Sets the starting value directly; the validator above covers values set
                // afterwards.
                monitors.Redirect = (redirectToMonotorConfig.value == "true");
                log.Info("    = " + redirectToMonotorConfig.value);

                log.Info("Initializing SessionQueueManager");
                // Lets the queue manager look up customers and session agents through this
                // server's dictionaries.
                SessionQueueManager.GetInstance().SetCustomerInterface(this);
                SessionQueueManager.GetInstance().SetAgentListInterface(this);
                SessionQueueManager.GetInstance().SetSyncQueueMonitor(QueueMonitor.GetInstance());
                QueueMonitor.GetInstance().Initialize();

                // Runs before the IDPool check and before s_VaStartToken is read below.
                Customer.static_init();

                if (!IDPool.Instance.Initialize())
                {
                    log.Error("IDPool initialize failed");
                    return false;
                }

                // A missing vastart value only logs a warning; startup goes on.
                if (string.IsNullOrEmpty(Customer.s_VaStartToken.value))
                {
                    log.Warn("'vastart' has not been specified");
                }

                // Must be read before SetupWaitEvent, because the event name is built from it.
                m_InstanceName = ConfigurationManager.AppSettings["instance"].ToString();
                SetupWaitEvent();
                Thread statThread = new Thread(doStatLogs);
                // A background thread does not keep the process alive after the foreground threads
                // end, even though its loop never returns.
                statThread.IsBackground = true;
                statThread.Start();
            }
            catch (Exception e)
            {
                log.Error("Config error", e);
                return false;
            }
            loadListeners(genericCertThumb);

            foreach (KeyValuePair<int, TpmsInterconnect.Server> listener in m_Listeners)
            {
                if (!listener.Value.Initialize())
                {
                    log.Error("Failed to Start Server on Port '" + listener.Key + "'");
                    return false;
                }
            }

            log.Info("Chat server started successfully");
            return true;
        }

        /// <summary>
        /// Joins a customer and its first agent into a new Session. Removing the server's
        /// pre-session handlers means this server no longer reacts to either side's plain messages.
        /// The session is registered with the monitors and stored in conv, replacing any entry with
        /// that id. Callers hold the session lock. An exception returns false and leaves conv
        /// unchanged.
        /// </summary>
        private bool CreateRelay(string id, Agent agent, Customer user, int shortSid)
        {
            try
            {
                Session sess = new Session(user, agent, id, shortSid);
                user.OnNewCustomerMessage -= PostStart_CutomerOnNewMessage;
                agent.OnNewAgentMessage -= AgentOnNewMessage;

                monitors.RegisterMonitor(sess);

                conv[id] = sess;
            }
            catch (Exception e)
            {
                log.Error("Relay creation failed", e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The four Alt_ hooks receive customer and agent traffic when enable.offlinemode is
        /// "true"; here they do nothing, and a derived class can override them.
        /// </summary>
        public virtual void Alt_Customer_OnMessage(MSMsg message, MSConnection conn)
        { }

        public virtual void Alt_Agent_OnMessage(MSMsg message, MSConnection conn)
        { }

        public virtual void Alt_Customer_Disconnect(MSConnection conn)
        { }

        public virtual void Alt_Agent_Disconnect(MSConnection conn)
        { }

        /// <summary>
        /// Offline mode is checked once, at connect time, so a change only affects connections made
        /// afterwards.
        /// </summary>
        public void UserOnNewConnection(MSConnection conn)
        {
            logd("New user conneced", conn.LoggingId);
            if (offlineMode.value == "true")
            {
                conn.OnNewMessage += new MSConnection.OnNewMessageDelegate(this.Alt_Customer_OnMessage);
            }
            else
            {
                conn.OnNewMessage += new MSConnection.OnNewMessageDelegate(this.UserConnectionOnNewMessage);
            }
        }

        /// <summary>
        /// Blocks the calling thread: no wait when the agent ended the session, the blind-transfer
        /// timeout during a blind transfer, and the agent timeout otherwise. The config strings
        /// convert to milliseconds; e.g. "10000" sleeps 10 seconds.
        /// </summary>
        private void HandleAgentDisconnectionWaitTime(Agent agent)
        {
            if (agent.IsSessionEndedByAgent)
            {
                logd("Clearing the agent Connection", agent.LoggingId);
            }
            else if (agent.IsBlindTransfer)
            {
                logd("Waiting with blind transfer timeout" + m_BlindTransferTimeout.value + " milliseconds", agent.LoggingId);
                Thread.Sleep(Convert.ToInt32(m_BlindTransferTimeout.value));
            }
            else
            {
                logd("Waiting for agents to connect back on disconnect for " + m_agentConnectTimeout.value + " milliseconds", agent.LoggingId);
                Thread.Sleep(Convert.ToInt32(m_agentConnectTimeout.value));
            }
        }

        /// <summary>
        /// Subscribed from customer session start until CreateRelay detaches it, and it reacts only
        /// to ClientMessage.
        /// </summary>
        public void PostStart_CutomerOnNewMessage(MSMsg message, Customer cust)
        {
            if (message.Type == MSMsg.MessageType.ClientMessage)
            {
                MSMsg msg = new MSMsg();
                msg.Type = MSMsg.MessageType.ClientMessage;
                msg.SessionId = (uint)cust.ShortSid;
                msg.StringContent = "Please wait..";
            }
        }

        /// <summary>
        /// Handles a customer connection's messages before a Customer is attached. SessionStart
        /// creates and registers a new Customer. UserReconnect moves an existing Customer onto this
        /// connection after its customer id matches. Other message types are only logged.
        /// </summary>
        public void UserConnectionOnNewMessage(MSMsg message, MSConnection conn)
        {
            logd(message.ToPrintableString(), conn.LoggingId);
            if (message.Type == MSMsg.MessageType.SessionStart)
            {
                logi("Customer start message received", conn.LoggingId);
                // Unsubscribed before the cap check, so even a rejected connection never comes
                // back through this handler.
                conn.OnNewMessage -= UserConnectionOnNewMessage;

                // E.g. with a limit of 100 and 100 entries in users, the customer gets SessionEnd
                // "MaxSessionCountExceeded" and the connection is closed.
                if (IsMaxUserSessionCountReached())
                {
                    log.Warn($"Maximum customer session count is reached with the count {users.Count},Not processing this request");
                    MSMsg msg = new MSMsg
                    {
                        Type = MSMsg.MessageType.SessionEnd,
                        StringContent = "MaxSessionCountExceeded"
                    };
                    conn.WriteMessage(msg);
                    conn.Close();
                }
                else
                {
                    Customer cust = new Customer(conn);
                    // Prefixes the connection's logging id with the customer's, e.g. "A12" and "7"
                    // become "A12}c_7", so connection log lines can be traced to the customer.
                    conn.LoggingId = cust.LoggingId + "}c_" + conn.LoggingId;
                    logi("Customer side MSConnection loggingid= " + conn.LoggingId + " connid= " + conn.ConnectionId + ")", cust.LoggingId);

                    conn.UserObj = cust;
                    cust.OnNewCustomerMessage += PostStart_CutomerOnNewMessage;
                    // A session timeout takes the same teardown path as a closed connection once
                    // the session end has been exchanged.
                    cust.OnSessionTimeout += CustomerSessionClose;
                    try
                    {
                        // A decode failure closes the customer with "InvalidParameters" before it
                        // is ever added to users.
                        cust.DecodeSessionDetails(message.StringContent);
                        cust.SessionInfo.Dialer = this.monitors;
                    }
                    catch (Exception e)
                    {
                        loge("SessionInfo Decode error, closing Customer", cust.LoggingId, e);
                        cust.Close("InvalidParameters");
                        return;
                    }
                    cust.SessionStartMsg = message;
                    try
                    {
                        // The indexer replaces any existing customer that has the same ShortSid.
                        users[cust.ShortSid] = cust;
                    }
                    catch (Exception e)
                    {
                        loge("Error in setting customer obj", cust.LoggingId, e);
                        return;
                    }

                    try
                    {
                        // Exceptions from ProcessUser are only logged; the customer stays in
                        // users.
                        cust.ProcessUser(m_EnableCallAgentMsg);
                    }
                    catch (Exception e)
                    {
                        loge("Exception thrown from Customer.ProcessUser ", cust.LoggingId, e);
                    }

                }
            }
            else if (message.Type == MSMsg.MessageType.UserReconnect)
            {
                logi("Reconnect Message received", conn.LoggingId);
                // In a reconnect, SessionId carries the customer's short id and StringContent
                // carries the encrypted customer id.
                int custId = (int)message.SessionId;
                string encryptedCustomerId = message.StringContent;

                if (!users.TryGetValue(custId, out Customer cust))
                {
                    logw("Customer not found, closing new connection", conn.LoggingId);
                    SendSessionEndAndClose(conn,"Session not found(1)");
                    return;
                }

                string customerId = cust.ParseParam(encryptedCustomerId);

                // The id parsed from the message must equal the one decoded at session start;
                // otherwise this new connection is ended with "Param does not match" and the
                // existing customer connection is untouched.
                if (cust.SessionInfo.GetCustomerId() != customerId)
                {
                    logw("Encrypted cif doesn't match, closing new connection", conn.LoggingId);
                    SendSessionEndAndClose(conn, "Param does not match");
                }
                else
                {
                    // The customer is attached and this handler removed before the swap, so once
                    // ReplaceConnection succeeds this connection's traffic and closing belong to
                    // the customer.
                    conn.UserObj = cust;
                    conn.OnNewMessage -= UserConnectionOnNewMessage;
                    if (cust.ReplaceConnection(conn))
                    {
                        logi("Connection replaced successfully", cust.LoggingId);
                        conn.LoggingId = cust.LoggingId + "}c_" + conn.LoggingId;
                        logi("Customer side MSConnection loggingid= " + conn.LoggingId + " connid= " + conn.ConnectionId + ")", cust.LoggingId);
                    }
                    else
                    {
                        loge("Connection replace failed, closing new connection", cust.LoggingId);
                        SendSessionEndAndClose(conn, "Conn replace failed");
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Sends SessionEnd with SessionId 0 and the given reason, then closes; used to turn away
        /// reconnect attempts.
        /// </summary>
        private void SendSessionEndAndClose(MSConnection conn,string content)
        {
            MSMsg end = new MSMsg();
            end.Type = MSMsg.MessageType.SessionEnd;
            end.SessionId = 0;
            end.StringContent = content;
            conn.WriteMessage(end);
            logd("Sent message type = " + end.Type.ToString() + " content = " + end.StringContent, conn.LoggingId);
            conn.Close();
        }

        /// <summary>
        /// Full teardown of a customer, in this order: close the customer, drop it from users,
        /// break and remove its relay under the session lock, then warn if the session end was
        /// never received. It runs from timeouts and from UserOnConnectionClosed, and logs any
        /// exception instead of throwing it.
        /// </summary>
        private void CustomerSessionClose(Customer cust)
        {
            try
            {
                logd("Customer closed", cust.LoggingId);
                cust.Close();
                
                if (users.ContainsKey(cust.ShortSid))
                {
                    logd($"Removing Customer from User list. Count : {users?.Count} , SessionId : {cust.SessionId}", cust.LoggingId);
                    Customer tempcust;
                    users.TryRemove(cust.ShortSid, out tempcust);
                    logd($"Customer Removed from User list. Count : {users?.Count} , SessionId : {cust.SessionId}", cust.LoggingId);
                }
                else
                {
                    loge("Customer was not found in users list", cust.LoggingId);
                }

                if (null == cust.SessionId)
                {
                    loge("SessionId is null", cust.LoggingId);
                    return;
                }

                // Same lock as the agent join and agent close paths, so a relay is not built and
                // torn down for the same session at once.
                lock (_sessionLock[cust.SessionId])
                {
                    if (conv.ContainsKey(cust.SessionId))
                    {
                        logd("Removing Customer from Conversations list", cust.LoggingId);
                        // Breaks the relay with the customer as the closing side before the entry
                        // is removed.
                        conv[cust.SessionId].BreakTheRelay(Session.MemberType.Customer);
                        Session tempsess;
                        conv.TryRemove(cust.SessionId, out tempsess);
                    }
                    else
                    {
                        logd("Customer wasn't in a conversation", cust.LoggingId);
                    }
                }

                // The warning fires only when the agent did not close the session and no
                // SessionEnd came from the customer.
                if (cust.Session == null || cust.Session.CloseInitiator != Session.MemberType.Agent)
                {
                    if (!cust.SessionEndReceived)
                    {
                        logw("SessionEndMissing", cust.LoggingId);
                    }
                }
            }
            catch (Exception e)
            {
                loge("Unexpected error while Customer Session Closed", cust.LoggingId, e);
            }
        }

        /// <summary>
        /// Tears down fully only when a session end was received or sent. Otherwise
        /// NotifyConnectionGone runs and the Customer stays in users, so a later UserReconnect can
        /// attach a new connection.
        /// </summary>
        private void UserOnConnectionClosed(MSConnection conn)
        {
            try
            {
                if (offlineMode.value == "true")
                {
                    Alt_Customer_Disconnect(conn);
                    return;
                }
                // UserObj is set only after a successful session start or reconnect, so
                // connections that closed before that have nothing to clean up.
                if (null == conn.UserObj)
                {
                    log.Error("User Object is null");
                    return;
                }
                Customer cust = (Customer)conn.UserObj;
                //  close this instance of customer
                if (cust.SessionEndReceived || cust.SessionEndSent)
                {
                    CustomerSessionClose(cust);
                }
                else
                {
                    cust.NotifyConnectionGone(conn);
                }
            }
            catch (Exception e)
            {
                log.Error("Unexpected error in User Session Closed", e);
            }
        }

        /// <summary>
        /// Each agent connection gets an Agent whose messages reach AgentOnNewMessage until the
        /// agent joins a session.
        /// </summary>
        private void AgentOnNewConnection(MSConnection conn)
        {
            logi("Agent Connected", conn.ConnectionId);
            if (offlineMode.value == "true")
            {
                conn.OnNewMessage += new MSConnection.OnNewMessageDelegate(this.Alt_Agent_OnMessage);
            }
            else
            {
                Agent agent = new Agent(conn);
                conn.UserObj = agent;
                agent.OnNewAgentMessage += AgentOnNewMessage;
            }
        }

        /// <summary>
        /// Thread-pool callback: the boxed int is unboxed, e.g. a boxed 42 dequeues 42. A failure
        /// is logged with the id, or with -1 if the cast itself failed.
        /// </summary>
        public void RemoveSessionIDFromQueue(object e)
        {
            int sessionID = -1;
            try
            {
                sessionID = (int)e;
                log.Info($"Remove SessionId {sessionID} from SessionQueue");
                SessionQueueManager.GetInstance().DeQueue(sessionID);
            }
            catch (Exception ec)
            {
                loge("Failed to Dequeue from SessionQueue", Convert.ToString(sessionID), ec);
            }
        }

        /// <summary>
        /// Always answers the agent. The default reply echoes the request with type
        /// GetSessionDetailsResponse. When the customer is found, it is replaced by a
        /// GetSessionDetailsSuccessResponse carrying the SessionInfo session id as GroupID and the
        /// refreshed start-message content. A missing customer throws into the catch, which sends
        /// the default reply.
        /// </summary>
        private void ProcessSessionDetailRequest(MSMsg msg, Agent agent)
        {
            MSMsg sessionDetailResponse = new MSMsg
            {
                SessionId = msg.SessionId,
                StringContent = msg.StringContent,
                Type = MSMsg.MessageType.GetSessionDetailsResponse
            };

            try
            {
                log.Info($"[{msg.SessionId }] processing session details request message. agent : {agent.LoggingId} , msg : {msg.ToPrintableString()}");
                // The message's unsigned SessionId is cast to the int key used by users.
                int customerSessionId = (int)msg.SessionId;
                if (users.TryGetValue(customerSessionId, out Customer customer))
                {
                    // Rebuilds SessionStartMsg so the content sent below is current.
                    customer.PrepareSessionStartMsg();
                    sessionDetailResponse = new MSMsg
                    {
                        SessionId = msg.SessionId,
                        GroupID = customer.SessionInfo.SessionId,
                        StringContent = customer.SessionStartMsg.StringContent,
                        Type = MSMsg.MessageType.GetSessionDetailsSuccessResponse
                    };
                    log.Info($"[{ msg.SessionId }] sending session details response. agent : {agent.LoggingId} , sessionDetailResponse : {sessionDetailResponse.ToPrintableString()}");
                    agent.WriteMessage(sessionDetailResponse);
                    log.Info($"[{ msg.SessionId }] session details response sent to agent : {agent.LoggingId} ,sessionDetailResponse : {sessionDetailResponse.ToPrintableString()}");
                }
                else
                {
                    throw new ApplicationException($"fail to find customer for given session id : {msg.SessionId}");
                }
            }
            catch (System.Exception ex)
            {
                log.Error($"[{ msg.SessionId }] fail to process session details request message", ex);
                agent.WriteMessage(sessionDetailResponse);
            }
        }

        /// <summary>
        /// GetSessionDetails is served at any time, and other non-SessionStart messages are only
        /// logged. A SessionStart decodes the agent, dequeues the session if queueing is enabled,
        /// and either starts a new relay with the customer or adds the agent to that customer's
        /// existing one.
        /// </summary>
        private void AgentOnNewMessage(MSMsg msg, Agent agent)
        {
            if (msg.Type == MSMsg.MessageType.GetSessionDetails)
            {
                ProcessSessionDetailRequest(msg, agent);
            }
            else if (msg.Type != MSMsg.MessageType.SessionStart)
            {
                logd("Unexpected message received from agent", agent.LoggingId);
            }
            else
            {
                try
                {
                    agent.DecodeAgentDetails(msg.StringContent);
                    agent.SessionStartMsg = msg;
                }
                catch (Exception e)
                {
                    loge("Invalid message", agent.LoggingId, e);
                    return;
                }

                int sessionId = (int)msg.SessionId;
                // Queued to the thread pool, so the dequeue runs alongside the joining steps below
                // instead of before them.
                if(Customer.s_EnableSessionQueue.value == "true")  System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(RemoveSessionIDFromQueue), sessionId);

                if (users.TryGetValue(sessionId, out Customer customer))
                {
                    // Gives the agent the customer's string session id, which is the key for both
                    // the lock and conv.
                    agent.SetSids(customer.SessionId, sessionId);
                    lock (_sessionLock[agent.SessionId])
                    {
                        // An existing Session means another agent already joined, so this agent is
                        // added to it and its start message forwarded to the other members.
                        if (conv.ContainsKey(agent.SessionId))
                        {
                            //Conferencing , updating the hashtable
                            logi("Conferencing / Transferring...", agent.LoggingId);
                            Session sess = conv[agent.SessionId];
                            agent.OnNewAgentMessage -= AgentOnNewMessage;
                            // A requeued session gets its queue and requeue times added to the
                            // start message once; clearing the flag stops the next joining agent
                            // from adding them again.
                            if (sess.IsRequeueSession)
                            {
                                sess.IsRequeueSession = false;
                                customer.AppendQueueTimeToStartMsg();
                                customer.AppendReQueueTimeToStartMessage(sess.ReQueueRequestTime);
                                customer.PrepareSessionStartMsg();
                            }
                            sess.AddAgent(agent);
                            sess.SendToAllOters(msg, agent);
                        }
                        else
                        {
                            customer.AppendQueueTimeToStartMsg();
                            customer.PrepareSessionStartMsg();

                            // Waits once, for 200 ms, for chat history. If none arrives, a
                            // ChatHistory placeholder with content "NA(1)" and SessionId 0 is used
                            // so the customer always has one.
                            if (null == customer.ChatHistoryMsg)
                            {
                                logd("Chat history has not been received, a small wait (200ms)", agent.LoggingId);
                                Thread.Sleep(200);
                            }

                            if (null == customer.ChatHistoryMsg)
                            {
                                customer.ChatHistoryMsg = new MSMsg();
                                customer.ChatHistoryMsg.SessionId = 0;
                                customer.ChatHistoryMsg.StringContent = @"NA(1)";
                                customer.ChatHistoryMsg.Type = MSMsg.MessageType.ChatHistory;
                            }

                            // If relay creation fails, the agent is closed and the customer stays
                            // in users.
                            if (!CreateRelay(customer.SessionId, agent, customer, sessionId))
                            {
                                agent.Close();
                                return;
                            }
                            logi("Bridge created", agent.LoggingId);
                            // The agent's session-start message reaches the customer only after
                            // the relay exists.
                            customer.WriteMessage(msg);
                            
                        }
                    }
                }
                else
                {
                    // An agent that names a short id with no customer in users is closed.
                    loge("No customer to assign ", agent.LoggingId);
                    agent.Close();
                }
            }
        }

        /// <summary>
        /// Agents that never joined a session are just closed. For the rest, the handler first
        /// waits as HandleAgentDisconnectionWaitTime decides, then under the session lock removes
        /// the agent. If no agents remain, it breaks the relay with the agent as the closing side
        /// and drops the conv entry.
        /// </summary>
        private void AgentOnConnectionClosed(MSConnection conn)
        {
            try
            {
                if (offlineMode.value == "true")
                {
                    Alt_Agent_Disconnect(conn);
                    return;
                }

                if (null == conn.UserObj)
                {
                    log.Warn("connection user object is null");
                    return;
                }

                Agent agent = (Agent)conn.UserObj;
                logd("Agent Closed... agentId: " + agent?.AgentId, agent.LoggingId);

                if (null == agent.SessionId)
                {
                    agent.Close();
                }
                else
                {
                    // The wait runs before the lock is taken, so an agent that reconnects during
                    // it can join through AgentOnNewMessage, and the session then still has agents
                    // when the removal runs.
                    HandleAgentDisconnectionWaitTime(agent);
                    lock (_sessionLock[agent.SessionId])
                    {
                        Session s = null;
                        if (conv.TryGetValue(agent.SessionId, out s))
                        {
                            s.RemoveAgent(agent, null);
                            if (!s.HasAgents())
                            {
                                s.BreakTheRelay(Session.MemberType.Agent);
                                Session dummy;
                                conv.TryRemove(agent.SessionId, out dummy);
                                
                            }
                        }
                        else
                        {
                            agent.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged under the agent's AgentId rather than its LoggingId.
                loge("Error while AgentOnConnectionClosed()", ((Agent)conn.UserObj).AgentId, e);
            }
        }
        /// <summary>
        /// Returns null when no relay exists under that id.
        /// </summary>
        public Session FindSession(string SessionId)
        {
            Session s = null;
            if (conv.TryGetValue(SessionId, out s))
                return s;
            else
                return null;
        }
        /// <summary>
        /// Never returns: each signal of the named event produces one statistics dump, and a failed
        /// dump is logged before the loop waits again.
        /// </summary>
        private void doStatLogs()
        {
            while (true)
            {
                log.Debug("Waiting for Stat event");
                waitHandle.WaitOne();
                try
                {
                    LogStats();
                }
                catch (Exception e)
                {
                    log.Error("doStatLogs()", e);
                }
            }
        }

        /// <summary>
        /// Enumerating a ConcurrentDictionary is allowed while other threads change it. E.g. users
        /// {42 → "S1"} adds the line "sip:42 =&gt; S1". A failure on one entry is logged and the
        /// rest are still listed.
        /// </summary>
        private void LogStats()
        {
            string stats = "\nCustomers\n----------\n";
            foreach (KeyValuePair<int, Customer> entry in users)
            {
                try
                {
                    stats = stats + "sip:" + entry.Key + " => " + entry.Value.SessionId + "\n";
                }
                catch (Exception e)
                {
                    log.Error("LogStats()", e);
                }
            }

            stats += "\nSessions\n---------------\n";
            foreach (KeyValuePair<string, Session> entry in conv)
            {
                try
                {
                    stats = stats + "sid:" + entry.Key + " => " + entry.Value.GetStatMessage() + "\n";
                }
                catch (Exception e)
                {
                    log.Error("LogStats()", e);
                }
            }
            log.Info(stats);
        }

        /// <summary>
        /// Returns null when no customer has that short id.
        /// </summary>
        public Customer GetCustomer(int sessionID)
        {
            if (users.TryGetValue(sessionID, out Customer customer))
                return customer;
            return null;
        }

        /// <summary>
        /// An id with no relay gives a new empty list rather than null.
        /// </summary>
        public List<Agent> GetAgentsInConversation(string sessionId)
        {
            if (conv.ContainsKey(sessionId))
            {
                Session s = conv[sessionId];
                return s.AgentList;
            }
            return new List<Agent>();
        }

        /// <summary>
        /// Monitor connections are handled entirely by the monitor collection.
        /// </summary>
        private void MonitorOnNewConnection(MSConnection conn)
        {
            monitors.MonitorOnNewConnection(conn);
        }

        private void MonitorOnConnectionClosed(MSConnection conn)
        {
            monitors.MonitorOnConnectionClosed(conn);
        }

        /// <summary>
        /// Every message on a syncqueue connection goes to the QueueMonitor singleton; a close is
        /// only logged.
        /// </summary>
        private void QueueMonitorOnNewConnection(MSConnection conn)
        {
            log.Info("New Connection {id}:" + conn.ConnectionId);
            conn.OnNewMessage += new MSConnection.OnNewMessageDelegate(QueueMonitor.GetInstance().OnNewMessage);
        }

        private void QueueMonitorOnConnectionClosed(MSConnection conn)
        {
            log.Info("Connection closed {id}:" + conn.ConnectionId);
        }

        /// <summary>
        /// Each helper puts the id in braces before the text, e.g. logi("x", "42") logs "{42} x".
        /// </summary>
        public void logi(String msg, String shortSid)
        {
            log.Info("{" + shortSid + "} " + msg);
        }

        public void logd(String msg, String shortSid)
        {
            log.Debug("{" + shortSid + "} " + msg);
        }

        public void loge(String msg, String shortSid, Exception ex)
        {
            log.Error("{" + shortSid + "} " + msg, ex);
        }

        public void loge(String msg, String shortSid)
        {
            log.Error("{" + shortSid + "} " + msg);
        }

        public void logw(String msg, String shortSid)
        {
            log.Warn("{" + shortSid + "} " + msg);
        }

        /// <summary>
        /// True when users.Count is at or above the limit; e.g. a limit of 0 rejects every new
        /// customer. If the check throws, it logs the error and returns false, so the customer is
        /// let in.
        /// </summary>
        private bool IsMaxUserSessionCountReached()
        {
            try
            {
                log.Info($"Check max session count[{m_maxSessionCount}]. current session count: {users?.Count} ");
                if (!(users.Count < m_maxSessionCount))
                    return true;
            }
            catch (Exception ex)
            {
                log.Error("Unexpected error while Calculating MaxUserSession", ex);
            }
            return false;
        }
    }
}

/*
 * Manages one chat customer's session from connect to close, and the routing that gets it to an
 * agent. The constructor assigns the session ids and subscribes to the connection.
 * DecodeSessionDetails and ProcessUser then send the media-server start and either begin
 * self-service or start routing. Routing runs __processUser on its own thread: a VDN lookup, an
 * optional capacity check, then one of three route paths picked by the "routepath" config, with
 * system callbacks on failure. While the connection is down, a timer makes WriteMessage buffer
 * outgoing messages until ReplaceConnection flushes them. Close sends SESSIONEND and sets
 * m_disconnectEvent, which releases any routing thread still waiting.
 */
using Logger;
using RConfigProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TpmsInterconnect;

namespace TextchatServer
{
    /// <summary>
    /// Instance methods run on several threads: the connection's message callback, the routing
    /// threads started with new Thread, and timer and thread-pool callbacks. The shared state among
    /// them is msgBuffer, timer, InSession and m_disconnectEvent.
    /// </summary>
    public class Customer : User
    {
        /// <summary>
        /// Every Customer returns the same static logger.
        /// </summary>
        public override Logger.Logger log { get { return __log; } }

        /// <summary>
        /// Set in the constructor from the "ReleaseWorkQueueWaitWithSessionEnd" config item. When
        /// true, a SESSIONEND from the customer signals m_disconnectEvent at once, so a waiting
        /// WorkQueueHandling call ends early instead of running to its timeout.
        /// </summary>
        private bool ReleaseWorkQueueWaitWithSessionEnd = false;
        private static Logger.Logger __log = new Logger.Logger(typeof(Customer));

        /// <summary>
        /// These config items are shared by all instances. static_init fills six of them but leaves
        /// s_CallQueueThreashold, s_bEncryptedParam and s_iSessionTimeoutSeconds null. Those three
        /// must be assigned before the CSO check, ParseParam or NotifyConnectionGone read their
        /// value, or those reads throw.
        /// </summary>
        public static ConfigStore.ConfigItem s_CallQueueThreashold = null;
        public static ConfigStore.ConfigItem s_bEncryptedParam = null;
        public static ConfigStore.ConfigItem s_iSessionTimeoutSeconds = null;
        public static ConfigStore.ConfigItem s_VaStartToken = null;
        public static ConfigStore.ConfigItem s_bCSOCheckByPass { get; set; } = null;
        public static ConfigStore.ConfigItem s_DisableSystemRegCallback { get; set; } = null;
        public static ConfigStore.ConfigItem s_DisableCustCallbackReq { get; set; } = null;
        public static ConfigStore.ConfigItem s_RoutePath { get; set; } = null;
        public static ConfigStore.ConfigItem s_EnableSessionQueue { get; set; } = null;

        /// <summary>
        /// Created once per customer in the constructor. SipCallHandling drives it with Start and
        /// Monitor, and Close calls End on it.
        /// </summary>
        private SipLibrary.AgentRoute m_AgentRouter = null;
        #region Session Details
        public bool SessionEndReceived { get { return m_bSessionEndReceived; } }
        public bool SessionEndSent { get { return m_bSessionEndSent; } }
        private static int m_iTo;
        public bool InSession { get; set; }
        /// <summary>
        /// Taken at construction; Close logs the session duration from it.
        /// </summary>
        private DateTime m_StartTime;
        /// <summary>
        /// Reset each time one of the CHATQUEUED delegates in __processUser sends its message.
        /// AppendQueueTimeToStartMsg measures the queue wait from this value.
        /// </summary>
        private DateTime m_QueuedTime;
        public DateTime QueuedTime { get { return m_QueuedTime; } }
        /// <summary>
        /// Numeric session id. It fills the SessionId field of outgoing messages, serves as the
        /// logging id, and is the key for the session queue.
        /// </summary>
        private int m_iShortSid;
        public int ShortSid { get { return m_iShortSid; } }
        public static void SetPbxTo(int to)
        {
            m_iTo = to;
        }
        #endregion

        #region Self Service Stuff

        /// <summary>
        /// Non-null only while a self-service conversation is running. ProcessUser sets it when
        /// auto-response is enabled and PostSelfServiceProcess clears it. While it is set, customer
        /// CHAT messages go to it instead of to OnNewCustomerMessage subscribers.
        /// </summary>
        private SelfServiceSession m_SelfServiceSession = null;
        private bool m_bSessionEndReceived = false;
        private bool m_bSessionEndSent = false;
        /// <summary>
        /// True only while SipCallHandling is blocked in m_AgentRouter.Monitor().
        /// </summary>
        private bool m_SIPCallRinging { get; set; } = false;
        public List<ChatMessage> SSHistory { get; set; }

        #endregion

        /// <summary>
        /// Must run once before any Customer routes or closes, because later code reads .value on
        /// these items without null checks. Each GetOrSet call passes a key, a default string and a
        /// type name, and the resulting value is logged. Later checks compare these values with ==
        /// against lowercase "true", "false", "sip" and so on, so a stored "True" would not match.
        /// </summary>
        public static void static_init()
        {
            __log.Info("configs: system callback enable/disable ");
            s_DisableSystemRegCallback = ConfigStore.Instance.GetOrSet("disable.callback_sys", "false", "bool");
            __log.Info("    = " + s_DisableSystemRegCallback.value);
            __log.Info("configs: customer callback enable/disable");
            s_DisableCustCallbackReq = ConfigStore.Instance.GetOrSet("disable.callback_cust", "false", "bool");
            __log.Info("    = " + s_DisableCustCallbackReq.value);
            __log.Info("configs: routepath");
            // __processUser accepts only "sip", "wq" and "ms". Any other value logs a warning and
            // the call is never queued.
            s_RoutePath = ConfigStore.Instance.GetOrSet("routepath", "wq", null);
            __log.Info("    = " + s_RoutePath.value);
            __log.Info("configs: bypass.csocheck");
            s_bCSOCheckByPass = ConfigStore.Instance.GetOrSet("bypass.csocheck", "false", "bool");
            __log.Info("    = " + s_bCSOCheckByPass.value);
            __log.Info("configs: vastart");
            // An empty value means ProcessUser submits no start token to the self-service session.
            s_VaStartToken = ConfigStore.Instance.GetOrSet("vastart", "", null);
            __log.Info("    = " + s_VaStartToken.value);
            __log.Info("configs: enable sessionQueue");
            s_EnableSessionQueue = ConfigStore.Instance.GetOrSet("Enable.SessionQueue", "false", "bool");
            __log.Info("    = " + s_EnableSessionQueue.value);

        }

        /// <summary>
        /// Holds outgoing messages while timer is non-null, meaning the connection is gone. It is
        /// also the lock that keeps WriteMessage's send-or-buffer choice and ReplaceConnection's
        /// flush in one order.
        /// </summary>
        List<MSMsg> msgBuffer = new List<MSMsg>();
        /// <summary>
        /// Auto-reset event that Close sets, and SESSIONEND also sets when the config asks for it.
        /// WorkQueueHandling waits on it and MediaServerCallHandling hands it to the dialer.
        /// Because it auto-resets, each successful wait consumes the signal.
        /// </summary>
        private System.Threading.AutoResetEvent m_disconnectEvent = new System.Threading.AutoResetEvent(false);
        public event CustomerMessageDelegate OnNewCustomerMessage;
        public event SessionTimeout OnSessionTimeout;
        public string SessionId { get { return m_sSessionId; } }
        private string m_sCif;
        private string m_sSessionId;
        public MSMsg SessionStartMsg { get; set; }
        public MSMsg ChatHistoryMsg { get; set; }
        /// <summary>
        /// Filled by __processUser or GetQueuePosition when a VDN lookup is enabled.
        /// WorkQueueHandling takes its Timeout only when its VDN matches the routed skill.
        /// </summary>
        public VDNDetails vdnInfo = null;

        public delegate void PassParam(string str);
        public delegate void SessionTimeout(Customer cust);

        /// <summary>
        /// The null check avoids throwing when nobody subscribed. Handlers run synchronously on the
        /// calling thread, usually the connection's receive callback.
        /// </summary>
        protected void invokeOnMessage(MSMsg msg)
        {
            if (OnNewCustomerMessage != null)
            {
                OnNewCustomerMessage(msg, this);
            }
        }

        /// <summary>
        /// When the connection already carries an id pair, Item1 is reused as the short sid and
        /// Item2 as the session id. Otherwise IDPool supplies a new short id and derives the
        /// session id from it. The handler subscribed here is moved to the new connection by
        /// ReplaceConnection and removed by Close.
        /// </summary>
        public Customer(MSConnection conn)
            : base(conn)
        {
            InSession = false;
            m_StartTime = DateTime.Now;
            if (conn.IfCommLibCreatedSID != null)
            {
                m_iShortSid = conn.IfCommLibCreatedSID.Item1;
                logd("User sip Id (1) " + m_iShortSid.ToString());
                m_sSessionId = conn.IfCommLibCreatedSID.Item2;
                logd("ChatServer session Id (1) " + m_sSessionId);
            }
            else
            {
                m_iShortSid = IDPool.Instance.GetNextId();
                logd("User sip Id (2) " + m_iShortSid.ToString());
                m_sSessionId = IDPool.Instance.GetUniqueSessionId(m_iShortSid);
                logd("ChatServer session Id (2) " + m_sSessionId);

            }
            m_LoggingId = m_iShortSid.ToString();

            ExtCall = new ExtServiceCalls(m_LoggingId);
            conn.OnNewMessage += new MSConnection.OnNewMessageDelegate(UserOnNewMessage);
            m_AgentRouter = SipLibrary.AgentRoute.CreateInstance();


            // Read per instance and compared case-insensitively, unlike the static flags.
            ConfigStore.ConfigItem cs = ConfigStore.Instance.GetOrSet("ReleaseWorkQueueWaitWithSessionEnd", "false", "bool");
            if (cs.value.Equals("true", StringComparison.OrdinalIgnoreCase))
                ReleaseWorkQueueWaitWithSessionEnd = true;
        }

        /// <summary>
        /// Dispatches each incoming message by type. CHATHISTORY is only stored. SESSIONEND is
        /// flagged and forwarded. CHAT during self-service is acknowledged and submitted, and never
        /// forwarded. CREATESIPCALL outside a session makes a callback request and is forwarded.
        /// REQUESTQUEUEPOSITION is answered directly and CALLAGENTREQUEST starts routing.
        /// Everything else is forwarded to subscribers, including CHAT with no self-service session
        /// and CREATESIPCALL while InSession.
        /// </summary>
        public void UserOnNewMessage(MSMsg message, MSConnection msConn)
        {
            logd("Message received from User");
            logd(message.ToPrintableString());
            if (message.Type == MSMsg.MessageType.CHATHISTORY)
            {
                ChatHistoryMsg = message;
            }
            else if (message.Type == MSMsg.MessageType.SESSIONEND)
            {
                m_bSessionEndReceived = true;
                if (ReleaseWorkQueueWaitWithSessionEnd)
                {
                    logd("forucefully releasing workqueue wait reset event with sessionEnd message. base on configuration['ReleaseWorkQueueWaitWithSessionEnd'].");
                    m_disconnectEvent.Set();
                }
                invokeOnMessage(message);
            }
            else if ((message.Type == MSMsg.MessageType.CHAT) && (m_SelfServiceSession != null))
            {
                // The acknowledgement goes out before Submit, so the client is acknowledged even
                // when submission is slow or fails.
                MSMsg reply = new MSMsg();
                reply.Type = MSMsg.MessageType.APPLICATION;
                reply.StringContent = "{ \"cmd\":\"textRecvdAck\", \"data\":\"\" }";
                WriteMessage(reply);
                m_SelfServiceSession.Submit(message);
                return;
            }
            else if (message.Type == MSMsg.MessageType.CREATESIPCALL && !InSession)
            {
                MakeCustCallbackRequest(message.StringContent);
                invokeOnMessage(message);
            }
            else if (message.Type == MSMsg.MessageType.REQUESTQUEUEPOSITION)
            {
                // Respond with QueueStatusResponse message            
                logi("RequestQueuePostion received");
                // GetQueuePosition may first overwrite SessionInfo.Skill from a VDN lookup, so the
                // reply carries the refreshed skill. The serializer produces JSON such as
                // {"qpos":3,"skill":"4501"}, and qpos is -1 on error.
                int qpos = GetQueuePosition();
                var qsw = new { qpos = qpos, skill = SessionInfo.Skill };

                MSMsg queuepos = new MSMsg();
                queuepos.Type = MSMsg.MessageType.QUEUESTATUSRESPONSE;
                queuepos.StringContent = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(qsw);
                queuepos.SessionId = (uint)ShortSid;
                logi("Sending queue postion to customer :" + queuepos.ToPrintableString());
                WriteMessage(queuepos);
            }
            else if (message.Type == MSMsg.MessageType.CALLAGENTREQUEST)
            {
                logi("CallAgent message is received");
                // Routing waits can block for minutes, so it runs off the receive thread.
                // ProcessUser starts this same thread itself when the call-agent config is
                // "false"; otherwise routing waits for this message. Each such message starts its
                // own thread.
                Thread thr = new System.Threading.Thread(new ThreadStart(__processUser));
                thr.Start();
            }
            else
            {
                invokeOnMessage(message);
            }
        }

        /// <summary>
        /// Raised once on a thread-pool thread when the reconnect window set by
        /// NotifyConnectionGone expires without a ReplaceConnection.
        /// </summary>
        public void onSessionTimeout(object sender, System.Timers.ElapsedEventArgs e)
        {
            logi("Session Timeout trigged. SessionId: " + SessionId);
            OnSessionTimeout?.Invoke(this);
        }

        /// <summary>
        /// Acts only when the lost connection is the current one. Assigning timer also switches
        /// WriteMessage into buffering mode. A config value of "30" gives a one-shot 30000 ms
        /// timer, and a non-numeric value throws from int.Parse.
        /// </summary>
        public void NotifyConnectionGone(MSConnection goneOne)
        {
            if (conn == goneOne)
            {
                logi("Current connection gone for SessionId: " + SessionId + ", timer starts now. timeout:" + s_iSessionTimeoutSeconds.value + "s");
                timer = new System.Timers.Timer(1000 * int.Parse(s_iSessionTimeoutSeconds.value));
                timer.Elapsed += new System.Timers.ElapsedEventHandler(onSessionTimeout);
                timer.AutoReset = false;
                timer.Start();
            }
            else
            {
                logi("Event of previous disconnection, customer is already on a new connection. SessionId: " + SessionId);
            }
        }

        private System.Timers.Timer timer;

        /// <summary>
        /// Stops the reconnect timer and nulls it first, so WriteMessage sends directly again. The
        /// old connection's handlers are cleared and errors from closing it are ignored. Buffered
        /// messages are then flushed in arrival order before the new connection's messages are
        /// handled. The method returns true on every path.
        /// </summary>
        public bool ReplaceConnection(MSConnection newConnection)
        {
            if (timer != null)
            {
                timer.Stop();
            }
            timer = null;

            conn.ClearAllEventHandlers();
            try
            {
                conn.Close();
            }
            catch (Exception) { }
            conn = newConnection;

            // The flush calls WriteMessage, which locks msgBuffer again on the same thread. C#
            // monitors allow this re-entry, and with timer already null each message goes straight
            // to base.WriteMessage.
            lock (msgBuffer)
            {
                if (msgBuffer.Count > 0)
                {
                    logi("Sending out buffered messages " + msgBuffer.Count.ToString());
                    foreach (MSMsg m in msgBuffer)
                    {
                        WriteMessage(m);
                    }
                    msgBuffer.Clear();
                }
            }
            conn.OnNewMessage += new MSConnection.OnNewMessageDelegate(UserOnNewMessage);
            return true;
        }
        /// <summary>
        /// Truncates to whole seconds since m_QueuedTime; queued at 12:00:00.0 and called at
        /// 12:01:05.7 gives "65". It also records vachatid as "sessionId|vaSessionId" and tchatsid
        /// as the session id.
        /// </summary>
        public void AppendQueueTimeToStartMsg()
        {
            DateTime now = DateTime.Now;
            TimeSpan waitTime = now - m_QueuedTime;
            int waitSecs = (int)waitTime.TotalSeconds;
            SessionInfo.AppendCustomSessionInfo("QUEUE_TIME", waitSecs.ToString());
            SessionInfo.AppendCustomSessionInfo("vachatid", SessionId + "|" + SessionInfo.VaSessionId);
            SessionInfo.AppendCustomSessionInfo("tchatsid", SessionId);
        }
        /// <summary>
        /// Same truncated-seconds calculation as above, measured from the caller's time, for a
        /// session that was queued again.
        /// </summary>
        public void AppendReQueueTimeToStartMessage(DateTime reqTime)
        {
            DateTime now = DateTime.Now;
            TimeSpan waitTime = now - reqTime;
            int waitSecs = (int)waitTime.TotalSeconds;
            SessionInfo.AppendCustomSessionInfo("QUEUE_TIME", waitSecs.ToString());
        }
        /// <summary>
        /// Requires SessionStartMsg to be assigned and SessionInfo decoded first; it overwrites any
        /// earlier content.
        /// </summary>
        public void PrepareSessionStartMsg()
        {
            SessionStartMsg.StringContent = SessionInfo.EncodeSessionDetails();
        }
        #region Processing Functions

        /// <summary>
        /// Only an exact empty string short-circuits to "". Decryption happens only when the config
        /// value is exactly "true"; otherwise the input is returned unchanged.
        /// </summary>
        public string ParseParam(string param)
        {
            if (param == string.Empty)
            {
                return "";
            }

            if (s_bEncryptedParam.value == "true")
            {
                return Crypt.Instance.Decrypt(param);
            }
            else
                return param;
        }
        
        /// <summary>
        /// Replaces any previous SessionInfo with a fresh one bound to this customer's ExtCall.
        /// Must run before ProcessUser and routing, which read SessionInfo throughout.
        /// </summary>
        public void DecodeSessionDetails(string content)
        {
            SessionInfo = new SessionInfo(ExtCall);
            SessionInfo.DecodeSessionDetails(content, SessionId, ShortSid);
        }

        /// <summary>
        /// Looks up the skill and the built-in agent flag through the session's handler, then sends
        /// MEDIASERVERSTART. Its JSON looks like
        /// {"sipTransport":"server","voiceData":{"Ipaddress":…,"PortNo":…,"Sid":17,"Skill":"4501"},"sessionId":…},
        /// with "client" when SIP calls are disabled. Routing then starts through one of three
        /// paths: after self-service via PostSelfServiceProcess, right away, or on a later
        /// CALLAGENTREQUEST.
        /// </summary>
        public void ProcessUser(ConfigStore.ConfigItem enableCallAgent)
        {
            logd("Finding extension for " + DataAccess.Instance.m_Key + "=" + DataAccess.Instance.getValueOfKey(SessionInfo.GetHandler()));
            SessionInfo.Skill = DataAccess.Instance.FindSkillForTheSession(SessionInfo.GetHandler());
            SessionInfo.EnableBuiltInAgent = DataAccess.Instance.IsAutoAgentForTheSession(SessionInfo.GetHandler());
            logd("ismap extension = " + SessionInfo.Skill);
            MSMsg mediaServerStart = new MSMsg
            {
                Type = MSMsg.MessageType.MEDIASERVERSTART,
                StringContent = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { sipTransport = (SessionInfo.EnableSipCall) ? "server" : "client", voiceData = new { Ipaddress = Starter.pbxaddr1.value, PortNo = Starter.pbxport1.value, Sid = ShortSid, Skill = SessionInfo.Skill }, sessionId = SessionId }),
                SessionId = (uint)ShortSid
            };
            WriteMessage(mediaServerStart);
            if (SessionInfo.EnableAutoResp)
            {

                m_SelfServiceSession = new SelfServiceSession(this);
                // The start token is submitted as if the customer had typed it, which opens the
                // self-service dialogue.
                if (!(String.IsNullOrEmpty(s_VaStartToken.value)))
                {
                    MSMsg st = new MSMsg();
                    st.Type = MSMsg.MessageType.CHAT;
                    st.StringContent = s_VaStartToken.value;
                    m_SelfServiceSession.Submit(st);
                }
            }
            else if (enableCallAgent.value == "false")
            {
                logi("CallAgent message is not required, proceeding... ");
                Thread thread_x = new Thread(new ThreadStart(__processUser));
                thread_x.Start();
            }
        }

        /// <summary>
        /// Clears the self-service session first, so later CHAT messages reach subscribers
        /// normally. History lines become a JSON array such as ["Customer: hi","Self service:
        /// hello"]; other directions are added without a prefix. The array is stored as
        /// "chathistory" before routing starts on a new thread. If auto-response is off, only the
        /// history is kept and nothing routes.
        /// </summary>
        public void PostSelfServiceProcess(List<ChatMessage> ssHistory)
        {
            SSHistory = ssHistory;
            m_SelfServiceSession = null;
            if (!SessionInfo.EnableAutoResp)
            {
                log.Error("Unexpected invoke");
                return;
            }
            string [] ssh = new string[ssHistory.Count];
            int i = 0;
            foreach (ChatMessage cm in ssHistory)
            {
                string pre = "";
                
                if (cm.Direction == ChatMessage.Dir.CustToSs)
                {
                    pre = "Customer: ";
                }
                else if (cm.Direction == ChatMessage.Dir.SsToCust)
                {
                    pre = "Self service: ";
                }
                 
                ssh[i++] = pre + cm.Message;
            }
            SessionInfo.AppendCustomSessionInfo("chathistory", new Newtonsoft.Json.Linq.JArray(ssh));
            Thread thread_x = new Thread(new ThreadStart(__processUser));
            thread_x.Start();
        }

        /// <summary>
        /// Routing worker. It resolves the skill, optionally checks agent capacity, routes by the
        /// "routepath" config and then acts on the outcome. It runs on its own thread, so any
        /// exception is caught and logged here rather than escaping the thread.
        /// </summary>
        private void __processUser()
        {
            logd("Thread_2 start");
            try
            {
                if (SessionInfo.EnableVDNExt)
                {
                    vdnInfo = SessionInfo.GetExtension();
                    // A VDN of zero or less keeps the skill found by ProcessUser.
                    if(vdnInfo.VDN > 0) { SessionInfo.Skill = vdnInfo.VDN.ToString(); }
                }
                else
                {
                    logd("External VDN check by-passed");
                }

                logi("SELECTED EXTENSION = " + SessionInfo.Skill);
                ExtServiceCalls.QueueStatusForSkill qssk = null;

                // Runs only when the bypass config is exactly "false" and the session asks for it.
                // A null result, fewer than zero staffed agents, no staffed agents, or more calls
                // waiting than the threshold each file a system callback and end routing. With
                // threshold "10", 10 waiting calls pass and 11 give QueueIsTooBig.
                if (s_bCSOCheckByPass.value == "false" && SessionInfo.EnableCSOCheck)
                {
                    qssk = ExtCall.CallDetailsForSkill(SessionInfo.Skill);
                    if (qssk == null)
                    {
                        logw("Agent Details are not available, enqueuing the call");
                        MakeSysCallbackRequest("ErrorInGetAgentDetails");
                        logd("Thread_2 end(1)");
                        return;
                    }

                    logd("Queue details are, Staffed = " + qssk.m_AgentsStaffed + ", CIQ = " + qssk.m_CallsInQueue + ", Avilable = " + qssk.m_AvailableAgents);
                    if (qssk.m_AgentsStaffed < 0)
                    {
                        MakeSysCallbackRequest("ErrorAgentDetails");
                        logd("Thread_2 end(2)");
                        return;
                    }
                    else if (qssk.m_AgentsStaffed == 0)
                    {
                        MakeSysCallbackRequest("NoStaffedAgents");
                        logd("Thread_2 end(3)");
                        return;
                    }
                    else if (qssk.m_CallsInQueue > int.Parse(s_CallQueueThreashold.value))
                    {
                        MakeSysCallbackRequest("QueueIsTooBig");
                        logd("Thread_2 end(4)");
                        return;
                    }
                }
                else
                {
                    logd("CSO(Call details) check by-passed");
                }

                // Done before the EnableSipCall check, so the built-in agent decision applies even
                // when routing is skipped.
                InBuiltAgent.Manager.AddIfRequired(ShortSid, SessionInfo.EnableBuiltInAgent);

                if (!SessionInfo.EnableSipCall)
                {
                    logd("routing omitted");
                    return;
                }

                logd("Performing  route");
                // Queued notice for the sip and ms paths; the string argument is ignored. Content
                // is "skill,position,shortSid,sessionId,,1", where position is calls in queue plus
                // one from the capacity check, or -1 when the check was skipped. For example,
                // skill 4501, 3 waiting, sid 17 and session "abc" give "4501,4,17,abc,,1".
                PassParam SipQueuedMsg = new PassParam(
                    (pa) =>
                    {
                        MSMsg queuedMsg = new MSMsg();
                        queuedMsg.Type = MSMsg.MessageType.CHATQUEUED;
                        queuedMsg.StringContent = SessionInfo.Skill + ",";
                        queuedMsg.StringContent += (qssk != null) ? ((qssk.m_CallsInQueue + 1).ToString()) : "-1";
                        queuedMsg.StringContent += "," + ShortSid.ToString() + "," + SessionId + ",,1";
                        
                        queuedMsg.SessionId = (uint)this.ShortSid;
                        m_QueuedTime = DateTime.Now;
                        WriteMessage(queuedMsg);
                    }
                );

                // Queued notice for the work-queue path. It takes the position from the first '|'
                // field of its argument, using -1 if that field is empty, and ends with 0. The
                // argument "3|waiting…" produces "4501,3,17,abc,,0".
                PassParam CbRequestStatusInQueue = new PassParam(
                   (pa) =>
                   {
                       string[] data = pa.Split('|');

                        MSMsg queuedMsg = new MSMsg();
                        queuedMsg.Type = MSMsg.MessageType.CHATQUEUED;
                        queuedMsg.StringContent = SessionInfo.Skill + ",";
                        queuedMsg.StringContent += !String.IsNullOrEmpty(data[0]) ? (data[0]) : "-1";

                        queuedMsg.StringContent += "," + ShortSid.ToString() + "," + SessionId + ",,0";
                        queuedMsg.SessionId = (uint)this.ShortSid;
                       
                        m_QueuedTime = DateTime.Now;
                        WriteMessage(queuedMsg);
                   }
                );

                // Route names are matched case-sensitively. The "wq" path first adds sessionID and
                // chatmode to the session info, so they travel inside the work item's encoded
                // details.
                RouteEndStatus res = RouteEndStatus.Unexpected;
                if (s_RoutePath.value == "sip")
                {
                    res = SipCallHandling(qssk, SipQueuedMsg, SessionInfo.Skill);
                }
                else if (s_RoutePath.value == "wq")
                {
                    AddChatSessionDetails();
                    res = WorkQueueHandling(qssk, CbRequestStatusInQueue, SessionInfo.Skill);
                }
                else if (s_RoutePath.value == "ms")
                {
                    res = MediaServerCallHandling(qssk, SipQueuedMsg, SessionInfo.Skill);
                }
                else
                {
                    logw("Unknown route path, call will not be queued");
                    return;
                }

                logd("Returned from Route");
                // TimedOut and StartFailed file a system callback. AgentConnected and
                // CustomerDisconnected are only logged. Ended and Unexpected fall into the third
                // branch and close the customer.
                if (res == RouteEndStatus.TimedOut)
                {
                    logd("Timed out in the queue");
                    MakeSysCallbackRequest("TimedOutInQueue");
                }
                else if (res == RouteEndStatus.StartFailed)
                {
                    loge("The call could not be established, Recording to callback");
                    MakeSysCallbackRequest("InternalServerError");
                }
                else if (res == RouteEndStatus.AgentConnected)
                {
                    logd("Noted, agent connect");
                }
                else if (res != RouteEndStatus.CustomerDisconnected)
                {
                    logi("Route terminated");
                    Close();
                }
                else if (res == RouteEndStatus.CustomerDisconnected)
                {
                    logi("Noted, Customer Disconnected");
                }
                logd("Thread_2 end(final)");
            }
            catch (Exception e)
            {
                log.Error("Error in __ProcessUser", e);
            }
        }

        /// <summary>
        /// Returns Unexpected when the session has no dialer. Otherwise it optionally enters the
        /// session queue, sends the queued notice, and returns the dialer's Call result. Call
        /// receives m_disconnectEvent, so Close can signal it. If Call throws, res keeps its
        /// TimedOut default and __processUser files a callback.
        /// </summary>
        internal RouteEndStatus MediaServerCallHandling(ExtServiceCalls.QueueStatusForSkill qssk, PassParam p, string Extension)
        {
            if (SessionInfo.Dialer == null) return RouteEndStatus.Unexpected;
            int sessionQueuePosition = -1;
            RouteEndStatus res = RouteEndStatus.TimedOut;
            if(s_EnableSessionQueue.value == "true")
                sessionQueuePosition = AddSessionDetailsToSessionQueue(Extension, SessionInfo.ShortSid);
            try
            {
                try
                {
                    if (p != null)
                        p(sessionQueuePosition.ToString());
                }
                catch (Exception)
                {
                    logw("Error in sending out queued message");
                }

                // "full" routes with the full session id. "short", and any unknown value after a
                // warning, use the short sid.
                ConfigStore.ConfigItem csId = ConfigStore.Instance.GetOrSet("route.sid", "short", null);
                if (csId.value == "full")
                {
                    res = SessionInfo.Dialer.Call(SessionInfo.SessionId, Extension, SessionInfo, m_disconnectEvent);
                }
                else if (csId.value == "short") res = SessionInfo.Dialer.Call(SessionInfo.ShortSid.ToString(), Extension, SessionInfo, m_disconnectEvent);
                else
                {
                    logw("unknown rconfig 'route.sid' value: " + csId.value + ", using default 'short' ");
                    res = SessionInfo.Dialer.Call(SessionInfo.ShortSid.ToString(), Extension, SessionInfo, m_disconnectEvent);
                }
            }
            catch (Exception e)
            {
                loge("Media Server Sip Call request failed with a exception", e);
            }
            finally
            {
                // Every RouteEndStatus value is zero or more, so with the session queue enabled
                // the entry is removed after each attempt.
                if (res >= 0)
                {
                    if (s_EnableSessionQueue.value == "true")
                        RemoveSessionDetailsFromSessionQueue(ShortSid);
                }
            }
            return res;
        }
        /// <summary>
        /// Routes as a SIP call through m_AgentRouter. It returns Ended when the call finishes
        /// normally, StartFailed or TimedOut when those are detected, and Unexpected otherwise.
        /// Failure points set finalDisposition and throw SIPCallFailureException, so one catch
        /// handles the queue cleanup for all of them.
        /// </summary>
        internal RouteEndStatus SipCallHandling(ExtServiceCalls.QueueStatusForSkill qssk, PassParam p, string Extension)
        {
            string instance = "";
            int CallDuration = 3000;

            try
            {
                // The duration is read in minutes and sent in seconds, so "30" becomes 1800. If
                // either setting is missing or unparsable, CallDuration stays 3000 unscaled.
                instance = System.Configuration.ConfigurationManager.AppSettings["instance"].ToString();
                CallDuration = int.Parse(System.Configuration.ConfigurationManager.AppSettings["MaxChatCallDurationInMinutes"].ToString());
                CallDuration *= 60;
            }
            catch
            {
                log.Warn("Failed to get instance name or CallDuration");
            }

            RouteEndStatus finalDisposition = RouteEndStatus.Unexpected;
            try
            {

                // Sent to the router as JSON such as {"name":"inst1","cd":"1800"}.
                var encObj = new { name = instance, cd = CallDuration.ToString() };
                System.Web.Script.Serialization.JavaScriptSerializer jsc = new System.Web.Script.Serialization.JavaScriptSerializer();
                string jsonEnc = jsc.Serialize(encObj);

                log.Debug("Routing to Agent via 'Avaya Elite (SIP Call)'");
                string[] agents;


                // The session is queued before Start, so a failed start must be dequeued in the
                // catch below. The queued notice gets the position when the session queue is
                // enabled and "NA" otherwise; SipQueuedMsg ignores the value either way.
                int sessionQueuePosition = -1;
                if (s_EnableSessionQueue.value == "true")
                    sessionQueuePosition = AddSessionDetailsToSessionQueue(Extension, SessionInfo.ShortSid);

                // ucid is null when the session has no handler.
                string ucid = SessionInfo.GetHandler()?.GetSipUUI();
                if (!m_AgentRouter.Start(m_iShortSid.ToString(), Extension, ucid, out agents, jsonEnc))
                {
                    logd("Routing initiation failed");
                    finalDisposition = RouteEndStatus.StartFailed;
                    throw new SIPCallFailureException("StartFailed");
                }

                

                //SIP Dialog created, call queued now.
                try
                {
                    if (p != null)
                    {
                        if (s_EnableSessionQueue.value == "true")
                        {
                            p(sessionQueuePosition.ToString());
                        }
                        else
                            p("NA");
                    }
                        
                }
                catch (Exception e)
                {
                    loge("Error in sending out queued message(1)", e);
                }

                logd("Monitoring..");
                m_SIPCallRinging = true;
                // Blocks until the SIP call ends. -5 becomes TimedOut, 0 is normal completion, and
                // any other code becomes Unexpected.
                int rcode = m_AgentRouter.Monitor();
                m_SIPCallRinging = false;

                if (rcode == -5 /*TIMEOUT*/)
                {
                    logd("Sip call timedout");
                    finalDisposition = RouteEndStatus.TimedOut;
                    throw new SIPCallFailureException("SIP Call timed out");
                }
                else if (rcode != 0 /* NOT ENDED BY CUST */)
                {
                    logd("Sip call Unexpectedly terminated");
                    finalDisposition = RouteEndStatus.Unexpected;
                    throw new SIPCallFailureException("Unexpected error");
                }

            }
            catch(SIPCallFailureException e)
            {
                // Dequeued on the thread pool so the routing thread returns without waiting. Other
                // exceptions return Unexpected without dequeuing; after Unexpected, __processUser
                // calls Close, which removes the session from the queue if it is still there.
                if (s_EnableSessionQueue.value == "true")
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(RemoveSessionDetailsFromSessionQueue), SessionInfo.ShortSid);
                loge("SIP Call Failure exception !", e);
                return finalDisposition;
            }
            catch (Exception)
            {
                loge("Exception while SIPCallHandling");
                return RouteEndStatus.Unexpected;
            }

            logi("Sip call Terminated successfully");
            return RouteEndStatus.Ended;

        }
        /// <summary>
        /// Posts a work item and waits for an agent to take the session. It returns StartFailed if
        /// enqueueing throws, CustomerDisconnected if the customer is already gone or leaves during
        /// the wait, and AgentConnected if InSession is true after the wait. It returns TimedOut
        /// otherwise, and also when removal of the work item fails.
        /// </summary>
        internal RouteEndStatus WorkQueueHandling(ExtServiceCalls.QueueStatusForSkill qssk, PassParam p, string skill)
        {


            logd("Routing to Agent via 'WorkQueue' ");
            string workItemName = string.Empty;
            try
            {
                log.Debug("WorkqueueData: " + SessionInfo.EncodeSessionDetails());


                // The item name is the chat mode plus "chat", so mode "web" gives "webchat". The
                // same name is used again to remove the item.
                workItemName = SessionInfo.ChatMode + "chat";
                // A zero-timeout check for an earlier disconnect, so no work item is posted for a
                // customer who has already gone.
                if (m_disconnectEvent.WaitOne(0))
                {
                    logd("Customer is already disconnected, So not adding to Workqueue");
                    return RouteEndStatus.CustomerDisconnected;
                }
                DraranoWorkAssignmentClient.WorkItemManager.AddWorkItemWithCustomerIdentifier(workItemName, skill, SessionInfo.SessionId, "chatserver", workItemName, SessionInfo.GetCustomerId(), SessionInfo.EncodeSessionDetails());


                
            }
            catch (Exception e)
            {
                loge("Unable to enqueue ", e);
                return RouteEndStatus.StartFailed;
            }

            int sessionQueuePosition = -1;
            if (s_EnableSessionQueue.value == "true")
                sessionQueuePosition = AddSessionDetailsToSessionQueue(skill, ShortSid);

            // Sent as "position|waiting queue postion is:position"; CbRequestStatusInQueue reads
            // the part before '|'. Without the session queue this is "-1|…".
            string audiomsg = sessionQueuePosition.ToString() + "|waiting queue postion is:" + sessionQueuePosition.ToString();

            try
            {
                if (p != null)
                    p(audiomsg);
            }
            catch (Exception)
            {
                logw("Error in sending out queued message(2)");
            }

            int WqSecs;

            // The VDN service's timeout wins only when its VDN, as a string, equals the routed
            // skill. Otherwise "workqueue.timeout" applies, 60 seconds by default, which gives a
            // 60000 ms wait below.
            if (vdnInfo != null && Convert.ToString(vdnInfo.VDN) == skill)
            {
                WqSecs = vdnInfo.Timeout;
                logd("Setting workqueue timeout returned from vdn Service");
            }
            else
            {
                ConfigStore.ConfigItem timeout = ConfigStore.Instance.GetOrSet("workqueue.timeout", "60", "uint");
                WqSecs = Convert.ToInt32(timeout.value);
                logd("Setting workqueue timeout from application config.");
            }
            
            logi("Waiting for Workqueue Timeout " + WqSecs + " Seconds");
            // True means m_disconnectEvent was signalled, by Close or by a configured SESSIONEND,
            // before the timeout.
            bool bCustDisconnected = m_disconnectEvent.WaitOne(1000 * (WqSecs));
            logd("End of waiting time, checking status");
            // The outcome is judged by InSession, not by the wait result. This class only ever
            // clears InSession, so a true value means another part of the program marked the
            // session as taken, and the work item is left in place.
            if (InSession)
            {
                logd("Connected");
                return RouteEndStatus.AgentConnected;
            }
            else
            {
                logd(((!bCustDisconnected) ? "Timeouted in the queue" : "Customer is disconnected before queue timeout") + ", removing element");

                try
                {
                    // The removal reason tells the work queue whether the session timed out or the
                    // customer left.
                    DraranoWorkAssignmentClient.WorkItemManager.RemoveWorkItemByItemIDAndChannel(workItemName, SessionInfo.SessionId, "chatserver", (!bCustDisconnected) ? "QueueTimedout" : "CustomerDisconnected");

                    if (s_EnableSessionQueue.value == "true")
                        RemoveSessionDetailsFromSessionQueue(ShortSid);
                }
                catch (Exception e)
                {
                    loge("Failed to dequeue ", e);
                    return RouteEndStatus.TimedOut;
                }

                
                return (bCustDisconnected)? RouteEndStatus.CustomerDisconnected : RouteEndStatus.TimedOut;
            }
        }

        private void AddChatSessionDetails()
        {
            // Called before WorkQueueHandling, so these values are inside the encoded details
            // attached to the work item.
            SessionInfo.AppendCustomSessionInfo("sessionID", ShortSid.ToString());
            SessionInfo.AppendCustomSessionInfo("chatmode", SessionInfo.ChatMode);
        }
        /// <summary>
        /// Returns the session queue's EnQueue result, or -1 when it throws, so callers can send
        /// the result directly as the queue position.
        /// </summary>
        private int AddSessionDetailsToSessionQueue(string vdn, int sessionID)
        {
            int returnCode = -1;
            try
            {
                returnCode = SessionQueueManager.GetInstance().EnQueue(vdn, sessionID, 'R');
            }
            catch (Exception e)
            {
                loge("Failed to Add Session Details to Session Queue", e);
            }
            return returnCode;
        }

        /// <summary>
        /// Takes object so it can serve as a thread-pool WaitCallback. It expects a boxed int short
        /// sid; a failed cast or a failed dequeue is only logged.
        /// </summary>
        private void RemoveSessionDetailsFromSessionQueue(object e)
        {
            try
            {
                int sessionId = (int)e;
                SessionQueueManager.GetInstance().DeQueue(sessionId);
            }
            catch
            {
                loge("Failed to Dequeue from Queue Manager");
            }
        }

        /// <summary>
        /// Carries control from SipCallHandling's failure points to its catch, where the
        /// session-queue cleanup happens.
        /// </summary>
        private class SIPCallFailureException : Exception
        {
            internal SIPCallFailureException(string msg) : base(msg) { }
        }

        /// <summary>
        /// Success states are 0 and 1 and failure states start at 100. __processUser maps each
        /// value to a callback, a close or only a log entry.
        /// </summary>
        public enum RouteEndStatus
        {
            Ended = 0,
            AgentConnected = 1,
            TimedOut = 100,
            StartFailed = 101,
            Unexpected = 102,
            CustomerDisconnected = 103
        }
        /// <summary>
        /// When disabled by config, neither a callback nor any notice to the customer is sent.
        /// Otherwise the SYSTEMCALLBACKNOTIFY message carrying the reason is sent even when
        /// recording the callback fails.
        /// </summary>
        private void MakeSysCallbackRequest(string reason)
        {
            logd("Perfoming SysReg Callback request");
            if (s_DisableSystemRegCallback.value == "true")
            {
                logd("SysReg callback ignored due to settings");
                return;
            }
            bool bSuccess = SessionInfo.MakeAutoCallBackRequest(reason);
            if (bSuccess)
            {
                logd("Callback recorded, Reason : '" + reason + "'");
            }
            else
            {
                loge("Callback recording failed, but message is dispatched");
            }
            MSMsg msg = new MSMsg();
            msg.Type = MSMsg.MessageType.SYSTEMCALLBACKNOTIFY;
            msg.StringContent = reason;
            msg.SessionId = (uint)ShortSid;
            WriteMessage(msg);
        }

        /// <summary>
        /// Expects JSON like {"time":"…","number":"…"}. Malformed JSON throws from Parse out to
        /// UserOnNewMessage, while a missing key is caught and logged with no reply sent. The reply
        /// content is "0" when the callback was recorded and "1" when it was not.
        /// </summary>
        private void MakeCustCallbackRequest(string param)
        {
            logd("Perfoming Customer(InQueue) Callback request");
            if (s_DisableCustCallbackReq.value == "true")
            {
                logd("Callback request from Customer(InQueue) ignored due to settings");
                return;
            }
            Newtonsoft.Json.Linq.JObject j = Newtonsoft.Json.Linq.JObject.Parse(param);
            string cbTime, cbNumber;
            try
            {
                cbTime = j["time"].ToString();
                cbNumber = j["number"].ToString();
            }
            catch (Exception)
            {
                loge("time and number are required");
                return;
            }
            bool bSuccess = SessionInfo.MakeUserCallBackRequest(ExtServiceCalls.CbReqType.user, cbNumber, cbTime);
            MSMsg msg = new MSMsg();
            msg.Type = MSMsg.MessageType.CUSTCALLBACK;
            msg.StringContent = bSuccess ? "0" : "1";
            WriteMessage(msg);
        }

        #endregion

        /// <summary>
        /// Buffers instead of sending whenever the reconnect timer exists, that is between
        /// NotifyConnectionGone and ReplaceConnection. Holding the msgBuffer lock keeps buffered
        /// messages from interleaving with the flush.
        /// </summary>
        public override void WriteMessage(MSMsg msg)
        {
            logd("Sending message \ntype = " + msg.Type.ToString() + " \ncontent = " + msg.StringContent + " \nsid = " + msg.SessionId);
            lock (msgBuffer)
            {
                if (timer == null)
                {
                    base.WriteMessage(msg);
                }
                else
                {
                    logd("Session is in timing out, message buffered");
                    msgBuffer.Add(msg);
                }
            }
        }

        public override void Close()
        {
            Close("closed");
        }

        /// <summary>
        /// Sends SESSIONEND at most once and ends the SIP router and dialer. It queues removal from
        /// the session queue, clears InSession, signals m_disconnectEvent to release a waiting
        /// WorkQueueHandling, and detaches from the connection. Any exception is logged and skips
        /// the remaining steps, base.Close included.
        /// </summary>
        public void Close(string reason)
        {
            TimeSpan span = DateTime.Now - m_StartTime;
            try
            {
                logd("Closing customer");
                // Prints the Hours, Minutes and Seconds components, so 1h 2m 3s logs as "1 : 2 :
                // 3" and whole days are not shown.
                logi("Session duration = " + span.Hours.ToString() + " : " + span.Minutes.ToString() + " : " + span.Seconds.ToString());
                if (!m_bSessionEndSent)
                {
                    MSMsg msg = new MSMsg();
                    msg.Type = MSMsg.MessageType.SESSIONEND;
                    msg.SessionId = 0;
                    msg.StringContent = reason;
                    // Goes through WriteMessage, so during a reconnect window it is buffered
                    // rather than sent.
                    WriteMessage(msg);
                    m_bSessionEndSent = true;
                }
                m_AgentRouter.End();
                SessionInfo.Dialer?.End(SessionInfo);

                if (s_EnableSessionQueue.value == "true")
                {
                    if (SessionQueueManager.GetInstance().IsSessionIdInQueue(SessionInfo.ShortSid))
                    {
                        logd("SessionId " + SessionInfo.ShortSid + " is found in Session queue. Removing from Session Queue");
                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(RemoveSessionDetailsFromSessionQueue), SessionInfo.ShortSid);
                    }
                    else
                    {
                        logi("SessionId " + SessionInfo.ShortSid + " is not found in Session Queue");
                    }
                }
                InSession = false;
                logd("Notifying workqueue thread about customer disconnection");
                m_disconnectEvent.Set();
                logd("End returned");
                // Removing with a new delegate instance works because delegates compare equal when
                // their target and method match.
                conn.OnNewMessage -= new MSConnection.OnNewMessageDelegate(UserOnNewMessage);
                base.Close();

            }
            catch (Exception e)
            {
                loge("Error in Close", e);
            }
        }

        /// <summary>
        /// Refreshes the skill through the VDN lookup when that is enabled, then returns the
        /// session queue's count for the skill. Any failure, including a throwing VDN lookup,
        /// returns -1.
        /// </summary>
        private int GetQueuePosition()
        {
            try
            {
                if (SessionInfo.EnableVdnExtCall)
                {
                    vdnInfo = SessionInfo.GetExtension();
                    if (vdnInfo.VDN > 0) { SessionInfo.Skill = vdnInfo.VDN.ToString(); }
                }
                else
                {
                    logd("External VDN check by-passed");
                }

                logi("SELECTED EXTENSION = " + SessionInfo.Skill);

                return SessionQueueManager.GetInstance().GetQueueCount(SessionInfo.Skill);
            }
            catch (Exception e)
            {
                loge("Error while getting Queue Position", e);
                return -1;
            }
        }

    }
}

/*
 * Relays chat traffic between one customer and any number of agents in a single session. The
 * session subscribes to the customer's and each agent's message events, records plain chat text in
 * History and forwards most other messages to the other members. Callback and requeue requests are
 * turned into service calls instead of being forwarded. The customer, every agent and the session
 * share one SessionInfo object, whose AgentId names the primary agent and is moved to another
 * agent when that one leaves. Requeue routing runs on background threads and reports failures back
 * to the agents, and BreakTheRelay closes every member.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static TextchatServer.ExtServiceCalls;
using TpmsInterconnect;
using static TpmsInterconnect.MSMsg;
using System.Threading;
using System.Security.Authentication.ExtendedProtection;
using Newtonsoft.Json.Linq;
using RestSharp.Extensions;
using Logger;

namespace TextchatServer
{
    public class Session
    {
        static private Logger.Logger log = new Logger.Logger(typeof(Session));
        /// <summary>
        /// Address used by SendTo for the customer; the customer handler stamps the same "0" into
        /// From.
        /// </summary>
        public const string CUSTOMER_ID = "0";

        public List<ChatMessage> SSHistory { get; set; } //Co-browse history, maintained in user only to support re-connection of user.
        /// <summary>
        /// Only SendingChatText messages from either side are appended here, in the order the
        /// handlers see them.
        /// </summary>
        public List<ChatMessage> History { get; set; }
        private  Customer m_User;
        /// <summary>
        /// Keyed by AgentId, so each id has at most one entry; AddAgent replaces and closes an
        /// older object with the same id.
        /// </summary>
        private ConcurrentDictionary<string, Agent> m_Agents;
        public SessionInfo SessionInfo { get; set; }
        private ExtServiceCalls m_ExtCall;
        private string m_LoggingId;
        private string m_SessionId;
        /// <summary>
        /// Set to local time by PerformReQueue when a requeue request is parsed.
        /// </summary>
        private DateTime _ReQueueTime;

        public bool IsRequeueSession { get; set; } = false;

        public DateTime ReQueueRequestTime
        {
            get
            {
                return _ReQueueTime;
            }
        }

        /// <summary>
        /// Order matters: m_User and SessionInfo must be set before AddAgent, because AddAgent
        /// reads SessionInfo.AgentId and sends the customer's start and history messages to the new
        /// agent.
        /// </summary>
        public Session(Customer user, Agent agent, string sessionId, int shortSid)
        {
            History = new List<ChatMessage>();
            m_Agents = new ConcurrentDictionary<string, Agent>();
            m_SessionId = sessionId;
            m_LoggingId = shortSid.ToString();
            m_User = user;
            // The chained assignment gives the agent and this session the customer's own
            // SessionInfo instance, so later AgentId changes are visible to all of them.
            agent.SessionInfo = this.SessionInfo = m_User.SessionInfo;
            AddAgent(agent);
            this.SessionInfo.AgentId = agent.AgentId;
            // The agent and the session also reuse the customer's ExtCall object.
            m_ExtCall = agent.ExtCall = m_User.ExtCall;
            // Back-references let both members reach this session from their side.
            agent.Session = m_User.Session = this;
            SSHistory = m_User.SSHistory;
            m_User.OnNewCustomerMessage += new User.CustomerMessageDelegate(m_User_OnNewMessage);
            m_User.InSession = true;
            SessionInfo.Bridged = true;
        }


        /// <summary>
        /// Every agent message is stamped with the sender's id and then dispatched by type.
        /// Callback and requeue requests are handled here and never forwarded. Chat text is
        /// recorded, then forwarded. A disconnect is not forwarded from here, because RemoveAgent
        /// builds and sends its own notice.
        /// </summary>
        private void m_Agent_OnNewMessage(MSMsg message, Agent agent)
        {
            message.From = agent.AgentId;
            if (message.Type == MSMsg.MessageType.SendingCallback)
            {
                PerformCB(false, message.StringContent, agent.AgentId);
                return;
            }
            else if (message.Type == MSMsg.MessageType.RequeueRequest)
            {
                PerformReQueue(message.StringContent, agent.AgentId);
                return;
            }
            else if (message.Type == MSMsg.MessageType.SendingChatText)
            {
                History.Add(new ChatMessage()
                {
                    Direction = ChatMessage.Dir.AgentToCust,
                    Message = message.StringContent
                });
            }
            else if (message.Type == MSMsg.MessageType.CustomMessage)
            {
                // With no subscriber, the null-conditional call yields null and ?? turns it into
                // false, so the message is forwarded as unhandled.
                if (OnProcessAppMessage?.Invoke(message, this) ?? false)
                {
                    return;
                }
            }
            else if (message.Type == MSMsg.MessageType.ClientDisconnected)
            {
                //Remove Agent from this session
                RemoveAgent(agent, message);
                return;
            }
            SendToAllOters(message, agent);
        }

        /// <summary>
        /// Writes to every agent whose id differs from the sender's, then to the customer. With
        /// CheckBarging set and a sender of AgentType "SilentBarge", the customer is skipped.
        /// Without the flag the customer always receives it.
        /// </summary>
        public void SendToAllOters(MSMsg message, Agent agent, bool CheckBarging=false)
        {
            foreach (var ag in m_Agents.Where(x => x.Value.AgentId != agent.AgentId))
            {
                ag.Value.WriteMessage(message);
            }

           if(CheckBarging)
            { 
            logi($"checking Is barging Agent ?");
            if (agent.AgentType == "SilentBarge")
            {
                logi($"silent barging Agent {agent.AgentId} left , no need to Notify to Customer");
                return;
            }
                logi($"Not a barging Agent");
            }


            m_User.WriteMessage(message);
        }

        /// <summary>
        /// Overload for customer-originated messages: each agent receives it and nothing is echoed
        /// back to the customer.
        /// </summary>
        public void SendToAllOters(MSMsg message, Customer cust)
        {
            foreach (var ag in m_Agents.Values)
            {
                ag.WriteMessage(message);
            }
        }

        //Return false if couldn't deal with the message.
        public bool SendTo(MSMsg message)
        {
            bool ret = false;

            // "0" goes to the customer, "*" to the customer and every agent, anything else to the
            // first agent with that id. For example, To "7" with agents "5" and "7" reaches only
            // agent 7 and returns true; false comes back only when no agent id matches.
            if (message.To == CUSTOMER_ID)
            {
                m_User.WriteMessage(message);
                ret = true;
            }
            else if (message.To == "*")
            {
                m_User.WriteMessage(message);
                ret = true;
                foreach (Agent ag in m_Agents.Values)
                {
                    ag.WriteMessage(message);
                }
            }
            else
            {
                foreach (Agent ag in m_Agents.Values)
                {
                    if (ag.AgentId == message.To)
                    {
                        ag.WriteMessage(message);
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The customer side has no requeue or disconnect branch, so those types are forwarded to
        /// the agents like any other message.
        /// </summary>
        private void m_User_OnNewMessage(MSMsg message, Customer cust)
        {
            message.From = "0";
            if (message.Type == MSMsg.MessageType.SendingCallback)
            {
                // The callback is recorded against the current primary agent, not against any
                // particular sender.
                PerformCB(true, message.StringContent, this.SessionInfo.AgentId);
                return;
            }
            else if (message.Type == MSMsg.MessageType.SendingChatText)
            {
                History.Add(new ChatMessage()
                {
                    Direction = ChatMessage.Dir.CustToAgent,
                    Message = message.StringContent
                });
            }
            else if (message.Type == MSMsg.MessageType.CustomMessage)
            {
                if (OnProcessAppMessage?.Invoke(message, this) ?? false)
                {
                    return;
                }
            }
            SendToAllOters(message, cust);
        }

        /// <summary>
        /// Rebinds the session to another customer object and adopts that object's SessionInfo,
        /// ExtCall and SSHistory before subscribing to its messages.
        /// </summary>
        public void SetCustomer(Customer cust)
        {
            this.SessionInfo = cust.SessionInfo;
            m_User = cust;
            m_ExtCall = m_User.ExtCall;
            SSHistory = m_User.SSHistory;
            m_User.OnNewCustomerMessage += new User.CustomerMessageDelegate(m_User_OnNewMessage);
        }

        /// <summary>
        /// Adds or replaces the agent under its id, wires its events and brings it up to date with
        /// the session state.
        /// </summary>
        public void AddAgent(Agent newAgent)
        {
            logd($"Adding agent {newAgent.AgentId} to Session {m_SessionId}");
            Agent oldAgent = null;
            // ConcurrentDictionary may run these factories more than once under contention, so the
            // add factory clears oldAgent to undo a value captured by an earlier update attempt.
            m_Agents.AddOrUpdate(newAgent.AgentId, (k) =>
            {
                oldAgent = null;
                return newAgent;
            }, (k, v) =>
            {
                oldAgent = v;
                return newAgent;
            });

            // The replaced instance is unsubscribed before it is closed, so messages it raises
            // while closing no longer reach this session.
            if (oldAgent != null)
            {
                logd($"Removing alrady existing agent instance");
                oldAgent.OnNewAgentMessage -= m_Agent_OnNewMessage;
                oldAgent.Close();
            }

            // The sentinel is written by RemoveAgent when the last primary left, so the first
            // agent added afterwards becomes primary.
            if(this.SessionInfo.AgentId.Equals("_INVALID_AGENT_ID_"))
            {
                logd($"Updating sessionInfo sessionid as {newAgent.AgentId}");
                this.SessionInfo.AgentId = newAgent.AgentId;
            }
            // Subscribing before the writes below means replies to the catch-up messages are
            // already handled.
            newAgent.OnNewAgentMessage += new User.AgentMessageDelegate(m_Agent_OnNewMessage);
            // The new agent first gets the customer's session start and chat history, then the
            // session start of every other agent, so it learns who is present.
            newAgent.WriteMessage(m_User.SessionStartMsg);
            newAgent.WriteMessage(m_User.ChatHistoryMsg);
            foreach (var ag in m_Agents.Where(x => x.Value.AgentId != newAgent.AgentId))
            {
                newAgent.WriteMessage(ag.Value.SessionStartMsg);
            }
        }

        /// <summary>
        /// Removes the agent, moves the primary role if needed, and sends a removal notice whose
        /// type and text depend on whether other agents remain and on the message text.
        /// </summary>
        public void RemoveAgent(Agent agent, MSMsg message)
        {
            Agent ag = null;
            m_Agents.TryGetValue(agent.AgentId, out ag);
            // When the dictionary holds a different object for this id, nothing is removed, closed
            // or announced; the branch only detaches the handler from the stored object and logs.
            if (agent != ag && ag != null)
            {
                /* Already added. Possible when same agent reconnects again */
                ag.OnNewAgentMessage -= m_Agent_OnNewMessage;
                logw("Same agent has Re-Connected, this is previous agent object ending");
            }
            else
            {
                Agent at;
                // TryRemove fails when the id is absent, and then nothing else happens.
                if (m_Agents.TryRemove(agent.AgentId, out at))
                {
                    /* Notify all other agents on any disconnect */
                    if (at.AgentId == this.SessionInfo.AgentId)
                    {
                        string ag_id = m_Agents.FirstOrDefault().Value?.AgentId;
                        if (ag_id != null)
                            this.SessionInfo.AgentId = ag_id;
                        else
                            this.SessionInfo.AgentId = "_INVALID_AGENT_ID_";
                    }
                    at.OnNewAgentMessage -= m_Agent_OnNewMessage;
                    // If other agents remain, they receive RemoveSessionMember with the incoming
                    // text, or "Disconnected" when no message was given.
                    if (m_Agents.Count > 0)
                    {
                        message = new MSMsg
                        {
                            SessionId = (uint)at.ShortSessionID,
                            StringContent = message?.StringContent ?? "Disconnected",
                            Type = MSMsg.MessageType.RemoveSessionMember,
                            From = at.AgentId
                        };
                        if (message.StringContent.ToLower().Equals("endtextchat"))
                            at.IsSessionEndedByAgent = true;
                        // Both transfer forms leave IsSessionEndedByAgent untouched; any other
                        // text sets it. For example, "endtextchat" sets it, while "blind_transfer"
                        // and "BLIND_TRANSFER_Q|x|1" do not.
                        if (!message.StringContent.Equals("BLIND_TRANSFER", StringComparison.OrdinalIgnoreCase)
                            && !message.StringContent.ToUpper().StartsWith("BLIND_TRANSFER_Q"))
                        {
                            at.IsSessionEndedByAgent = true;
                        }
                    }
                    else if (message == null)
                    {
                        // The last agent left without a message, so the customer is told that all
                        // agents disconnected.
                        message = new MSMsg
                        {
                            SessionId = (uint)at.ShortSessionID,
                            StringContent = "All agents disconnected",
                            Type = MSMsg.MessageType.ClientDisconnected,
                            From = at.AgentId
                        };
                    }
                    else
                    {
                        // This comparison is case-sensitive, unlike the test used when other
                        // agents remain.
                        if (message.StringContent == "BLIND_TRANSFER")
                        {
                            at.IsBlindTransfer = true;
                            message = new MSMsg
                            {
                                SessionId = (uint)at.ShortSessionID,
                                StringContent = message?.StringContent ?? "BLIND_TRANSFER",
                                Type = MSMsg.MessageType.RemoveSessionMember,
                                From = at.AgentId
                            };
                            logi("Blind Transfer");
                        }
                        else if (message.StringContent.ToUpper().StartsWith("BLIND_TRANSFER_Q"))
                        {
                            // Content is expected as "BLIND_TRANSFER_Q|skill|position". The
                            // position is increased by one, or stays -1 if it does not parse. For
                            // example, "BLIND_TRANSFER_Q|sales|3" yields "sales,4,<logging
                            // id>,<session id>,,4".
                            at.IsBlindTransfer = true;

                            logi("BLIND_TRANSFER_Q is requested with content : " + message.StringContent);
                            // The content must hold at least three '|'-separated fields, since
                            // words[1] and words[2] are read outside the try.
                            string[] words = message.StringContent.Split('|');
                            logi("Received Skill : " + words[1] + " Queue Pos: " + words[2]);
                            int numValue = -1;
                            try
                            {
                                numValue = int.Parse(words[2]);
                                numValue = numValue + 1;
                            }
                            catch
                            {
                                log.Warn("Invalid queue position received for blind transfer data");
                            }
                            MSMsg ms = new MSMsg
                            {
                                SessionId = (uint)at.ShortSessionID,
                                Type = MSMsg.MessageType.SendReQueue,
                                From = at.AgentId,
                                StringContent = words[1] + "," + numValue.ToString() + "," + m_LoggingId + "," + m_SessionId + ",,4"
                            };
                            logi("Notifying Blind_Transfer_Q to Customer");
                            // The customer receives the SendReQueue form first; the same instance
                            // is then retyped and retexted as the removal notice sent below.
                            m_User.WriteMessage(ms);
                            ms.Type = MSMsg.MessageType.RemoveSessionMember;
                            ms.StringContent = "BLIND_TRANSFER_Q";
                            message = ms;
                        }
                        else
                        {
                            // Any other text from the last agent is forwarded unchanged as the
                            // notice.
                            log.Debug("Normal SessionEnd received from Agent");
                            at.IsSessionEndedByAgent = true;
                        }
                    }
                    // CheckBarging keeps a silent barger's departure from reaching the customer;
                    // the removed agent is closed only after the notice goes out.
                    SendToAllOters(message, at, true);
                    at.Close();
                }
            }
        }

        /// <summary>
        /// True while at least one agent remains in the dictionary.
        /// </summary>
        public bool HasAgents()
        {
            return !m_Agents.IsEmpty;
        }

        public enum MemberType { Customer, Agent, Unknown };
        /// <summary>
        /// Set once by the first BreakTheRelay call; later calls do not overwrite it.
        /// </summary>
        private MemberType m_CloseInitedBy = MemberType.Unknown;
        public MemberType CloseInitiator { get { return m_CloseInitedBy; } }
        /// <summary>
        /// Failures from each Close are swallowed, so one failing member cannot stop the others
        /// from closing. The agent dictionary is emptied afterwards.
        /// </summary>
        public void BreakTheRelay(MemberType whoWanted)
        {
            if (m_CloseInitedBy == MemberType.Unknown)
            {
                m_CloseInitedBy = whoWanted;
            }
            logd($"Breaking relay");
            try
            {
                m_User.Close();
            }
            catch (Exception) { }

            foreach (Agent ag in m_Agents.Values)
            {
                try
                {
                    ag.Close();
                }
                catch (Exception) { }
            }
            m_Agents.Clear();
        }

        /// <summary>
        /// The param must be JSON with "time" and "number" keys. A missing key makes the indexer
        /// return null, and ToString then throws, which is caught here so the method logs and
        /// returns. Unparsable JSON throws from JObject.Parse, which sits outside the try. The
        /// result reaches the customer and every agent as an ack for customer requests or as done
        /// for agent requests, with "0" for success and "1" for failure.
        /// </summary>
        private void PerformCB(bool isUserInited, String param, string agentId)
        {
            logd($"Perfoming a Callback request");
            JObject obj = JObject.Parse(param);
            String time, number;
            try
            {
                time = obj["time"].ToString();
                number = obj["number"].ToString();
            }
            catch (Exception)
            {
                loge($"time and number are required");
                return;
            }
            bool ret = this.SessionInfo.MakeUserCallBackRequest(isUserInited ? ExtServiceCalls.CbReqType.user : ExtServiceCalls.CbReqType.agent, number, time);

            MSMsg msg = new MSMsg
            {
                Type = isUserInited ? MSMsg.MessageType.SendingCallbackAck : MSMsg.MessageType.SendingCallbackDone,
                StringContent = ret ? "0" : "1"
            };

            m_User.WriteMessage(msg);
            foreach (Agent ag in m_Agents.Values)
                ag.WriteMessage(msg);
        }

        /// <summary>
        /// Expects JSON with ReQueueType, ReQueueValue, ChatHistory and eCustDetails. The type is
        /// matched case-insensitively against "sip", "wq" and "ms"; any other value only updates
        /// state. Any exception is logged, and the method returns true on every path.
        /// </summary>
        private bool PerformReQueue(string msgContent, string agentID )
        {
            try
            {
                logd($"Perform Requeue");
                JObject obj = JObject.Parse(msgContent);
                String type = obj["ReQueueType"].ToString();
                String toq = obj["ReQueueValue"].ToString();
                // The time and flag are set before the remaining keys are read, so they stay set
                // even if a later key is missing.
                _ReQueueTime = DateTime.Now;
                IsRequeueSession = true;
                MSMsg chatHistory = new MSMsg
                {
                    Type = MSMsg.MessageType.SendingReQueueChatData,
                    StringContent = obj["ChatHistory"].ToString(),
                    SessionId = (uint)this.SessionInfo.ShortSid
                };
                logd("CustInfo Details:" + obj["eCustDetails"].ToString());
                m_User.SessionInfo.m_SelectedHandler._decodeCustomDetails(obj,true);
                // Replacing the customer's history message means an agent added later through
                // AddAgent receives the requeued chat data.
                m_User.ChatHistoryMsg = chatHistory;
                logd("Performing ReQueue for AgentId:" + agentID + "ReQueue Type: " + type);
                logd("ReQueue Extension : " + toq);
                if ("sip" == type.ToLower())
                {
                    PerformSIPCall(toq);
                    
                }
                else if ("wq" == type.ToLower())
                {
                    PerfomWorQueueRouting(toq);
                }
                else if("ms" == type.ToLower())
                {
                    PerformMSCall(toq);
                }
                    
            }
            catch (Exception e)
            {
                log.Error("Error while Performing requeue",e);
            }
            return true;
        }

        /// <summary>
        /// Routing runs on a new thread, so this method returns immediately. The catch covers only
        /// thread creation and start, not failures inside the thread.
        /// </summary>
        void PerformMSCall(String extension)
        {
            try
            {
                logd($"Perform MS bridging with skill extension: " + extension);
                Thread thread = new Thread(delegate ()
                {
                    // Builds "extension,<pa>,shortSid,sessionId,,3" for the customer. For example,
                    // extension "5001", pa "2" and ShortSid 17 give "5001,2,17,<session id>,,3"; a
                    // null pa leaves that field empty.
                    Customer.PassParam action = (pa) => {
                        MSMsg sr = new MSMsg
                        {
                            Type = MSMsg.MessageType.SendReQueue,
                            StringContent = extension + ","
                        };
                        if (pa != null)
                        {
                            sr.StringContent += pa;
                        }
                        sr.StringContent += "," + this.SessionInfo.ShortSid.ToString() + "," + m_SessionId + ",,3"; 
                        sr.SessionId = (uint)this.SessionInfo.ShortSid;
                        m_User.WriteMessage(sr);
                    };

                    var ret = m_User.MediaServerCallHandling(new QueueStatusForSkill(), action, extension);
                    // Any end status other than AgentConnected is reported to the agents.
                    if (Customer.RouteEndStatus.AgentConnected != ret)
                    {
                        log.Fatal($"Failed do MS bridging for ReQueue for sessionID: "+this.SessionInfo.SessionId +"ShortID: "+ this.SessionInfo.ShortSid.ToString());
                        SendReQueueFailedMsgToAgent(ret);
                    }
                });
                thread.Start();
            }
            catch (Exception e)
            {
                loge($"Failed to do perform SIPCall on Requeue request", e);
            }
        }
        /// <summary>
        /// Same flow and message format as PerformMSCall, but routed through SipCallHandling.
        /// </summary>
        void PerformSIPCall(String extension)
        {
            try
            {
                logd($"Perform SIP Call with skill extension: " + extension);
                Thread thread = new Thread(delegate ()
                {
                    Customer.PassParam action = (pa) => {
                        MSMsg sr = new MSMsg
                        {
                            Type = MSMsg.MessageType.SendReQueue,
                            StringContent = extension + ","
                        };
                        if (pa != null)
                        {
                            sr.StringContent += pa;
                        }
                        sr.StringContent += "," + this.SessionInfo.ShortSid.ToString() + "," + m_SessionId + ",,3";
                        sr.SessionId = (uint)this.SessionInfo.ShortSid;
                        m_User.WriteMessage(sr);
                    };
                   
                    var ret = m_User.SipCallHandling(new QueueStatusForSkill(), action, extension);
                    if (Customer.RouteEndStatus.AgentConnected != ret)
                    {
                        log.Fatal($"Failed do SIP call for ReQueue for sessionID: "+this.SessionInfo.SessionId+"ShortID: "+ this.SessionInfo.ShortSid.ToString());
                        SendReQueueFailedMsgToAgent(ret);
                    }
                });
                thread.Start();
            }
            catch(Exception e)
            {
                loge($"Failed to do perform SIPCall on Requeue request",e);
            }
        }

        /// <summary>
        /// Maps four end statuses to text; any other status leaves StringContent at whatever MSMsg
        /// sets by default. Only agents receive it.
        /// </summary>
        void SendReQueueFailedMsgToAgent(Customer.RouteEndStatus endStatus)
        {
            try
            {
                logd($"Sending ReQueueFailed Message to Agents");
                /*Send re-queue request fail to agent */
                MSMsg agentMsg = new MSMsg();
                agentMsg.SessionId = (uint)this.SessionInfo.ShortSid;
                agentMsg.Type = MSMsg.MessageType.RequeueRequestFail;
                if (Customer.RouteEndStatus.StartFailed == endStatus)
                    agentMsg.StringContent = "Call initialization failed";
                else if (Customer.RouteEndStatus.TimedOut == endStatus)
                    agentMsg.StringContent = "Call timed out";
                else if (Customer.RouteEndStatus.Unexpected == endStatus)
                    agentMsg.StringContent = "Unexpected Error";
                else if (Customer.RouteEndStatus.CustomerDisconnected == endStatus)
                    agentMsg.StringContent = "Customer Disconnected";
                logd($"ReQueue Fail reason:"+ agentMsg.StringContent);
                foreach (Agent ag in m_Agents.Values)
                    ag.WriteMessage(agentMsg);
            }
            catch(Exception e)
            {
                loge($"Unexpected error while sending requeue failed msg to Agents", e);
            }

        }
        /// <summary>
        /// The pa passed to the action must be non-null, since it is split without a check.
        /// </summary>
        void PerfomWorQueueRouting(String skill)
        {
            try
            {
                logd($"Perform Workqueue routing with skill: " + skill);
                Customer.PassParam action = (pa) => {
                    string[] words = pa.Split('|');
                    logi("Response from Requeue of workqueue type" + pa);
                    MSMsg skillAndTime = new MSMsg
                    {
                        Type = MSMsg.MessageType.SendReQueue,
                        StringContent = this.SessionInfo.Skill + ","
                    };
                    // The first '|' field of the response is the position, or "-1" when it is
                    // empty. For example, pa "5|x" gives "<skill>,5,<short sid>,<session id>,,2".
                    skillAndTime.StringContent += !string.IsNullOrEmpty(words[0]) ? words[0] : "-1" ;
                    skillAndTime.StringContent += "," + this.SessionInfo.ShortSid.ToString()+"," + m_SessionId + ",,2";
                    skillAndTime.SessionId = (uint)this.SessionInfo.ShortSid;
                    m_User.WriteMessage(skillAndTime);
                };
                // Only the routing call runs on the thread; the action above is built on the
                // calling thread.
                Thread thread = new Thread(() => 
                {
                    var ret = m_User.WorkQueueHandling(new QueueStatusForSkill(), action,skill);
                    if(Customer.RouteEndStatus.AgentConnected != ret)
                    {
                        log.Fatal($"Requeue using Workqueue is failed for the sessionId: "+this.SessionInfo.SessionId);
                        SendReQueueFailedMsgToAgent(ret);
                    }
                });
                
                thread.Start();
            }
            catch (Exception e)
            {
                loge($"Error while processing requeue using workqueue", e);
            }
            
        }
        /// <summary>
        /// Logs at debug level, the same as logd, with the short session id as a prefix.
        /// </summary>
        public void logi(string msg)
        {
            log.Debug("{" + m_LoggingId + "} " + msg);
        }

        public void logd(string msg)
        {
            log.Debug("{" + m_LoggingId + "} " + msg);
        }

        public void loge(string msg)
        {
            log.Error("{" + m_LoggingId + "} " + msg);
        }

        public void loge(string msg, Exception ex)
        {
            log.Error("{" + m_LoggingId + "} " + msg, ex);
        }

        public void logw(string msg)
        {
            log.Warn("{" + m_LoggingId + "} " + msg);
        }

        /// <summary>
        /// Appends only the exception's message text, unlike loge, which passes the exception
        /// itself to the logger.
        /// </summary>
        public void logw(string msg, Exception ex)
        {
            log.Warn("{" + m_LoggingId + "} " + msg + " (" + ex.Message + ")");
        }

        /// <summary>
        /// Produces "( c:&lt;customer connection&gt; a:&lt;agent&gt; a:&lt;agent&gt; )" with one a:
        /// entry per current agent.
        /// </summary>
        public string GetStatMessage()
        {
            StringBuilder sb = new StringBuilder(100);
            sb.Append("( c:");
            sb.Append(m_User.ConnectionId);
            foreach (Agent ag in m_Agents.Values)
            {
                sb.Append(" a:"); sb.Append(ag.ConnectionId);
            }

            sb.Append(" )");

            return sb.ToString();
        }

        public Customer Customer
        {
            get
            {
                return m_User;
            }
        }

        /// <summary>
        /// Returns the primary agent named by SessionInfo.AgentId, or null when that id is the
        /// sentinel or no longer present.
        /// </summary>
        public Agent Agent
        {
            get
            {
                Agent ag;
                if (m_Agents.TryGetValue(SessionInfo.AgentId, out ag))
                {
                    return ag;
                }
                else
                    return null;
            }
        }
        public List<Agent> AgentList
        {
            get
            {
                // Returns a new list, so callers can iterate it while agents are added or removed.
                return m_Agents.Values.ToList<Agent>();
            }
        }

        public delegate bool ProcessMessage(MSMsg message, Session session);
        /// <summary>
        /// Receives custom messages from both sides; returning true consumes the message, and
        /// returning false lets it be forwarded.
        /// </summary>
        public ProcessMessage OnProcessAppMessage;
    }
}

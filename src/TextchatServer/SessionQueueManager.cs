/*
 * Keeps the wait queue of chat sessions per VDN and reports changes to it. sessionQueue maps each
 * session id to its VDN and a type character, where 'R' is logged as real and anything else as
 * phantom. VDNSessionQueue keeps each VDN's ids in arrival order, so a list index is a queue
 * position. EnQueue and DeQueue update both maps under _lockQueue and send add or remove messages
 * for real sessions through the ISyncQueue monitor. The Serialize and DeSerialize methods exchange
 * both maps as JSON, and the interface setters must run first because those interfaces are used
 * without null checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Logger;
using Newtonsoft.Json;
using RConfigProvider;
using TpmsInterconnect;

namespace TextchatServer
{
    public class SessionQueueManager
    {
        private static SessionQueueManager m_queueManager = null;

        /// <summary>
        /// When EnableVDNQueue is off, only sessionQueue is kept and every position is reported as
        /// -1.
        /// </summary>
        private ConfigStore.ConfigItem bUseVDNQueue;
        /// <summary>
        /// NotifyQueueChange, which defaults to off, controls whether DeQueue sends the
        /// per-customer position messages.
        /// </summary>
        private ConfigStore.ConfigItem bNotifyClient;

        private static Logger.Logger log = new Logger.Logger(typeof(SessionQueueManager));
        private IGetCustomer _iCust { get; set; }
        private IGetAgentsInSession _iGetAgentList { get; set; }
        private ISyncQueue _syncQueueMonitor { get; set; }
        public void SetCustomerInterface(IGetCustomer cust)
        {
            _iCust = cust;
        }
        public void SetAgentListInterface(IGetAgentsInSession listAgent)
        {
            _iGetAgentList = listAgent;
        }
        public void SetSyncQueueMonitor(ISyncQueue qMonitor)
        {
            _syncQueueMonitor = qMonitor;
        }
        private object _lockQueue = new object();
        private static object _lockGetInstance = new object();

        //Key:SessionId Value:Tuple(VDN, SessionType)
        private ConcurrentDictionary<int, Tuple<string,char>> sessionQueue = new ConcurrentDictionary<int, Tuple<string, char>>();

        //key:VDN Value:SessionList
        private ConcurrentDictionary<string, List<int>> VDNSessionQueue = new ConcurrentDictionary<string, List<int>>();


        private SessionQueueManager()
        {
            bUseVDNQueue = ConfigStore.Instance.GetOrSet("EnableVDNQueue", "true", "bool");
            bNotifyClient = ConfigStore.Instance.GetOrSet("NotifyQueueChange", "false", "bool");
        }

        /// <summary>
        /// Lazy singleton built with double-checked locking. The constructor reads configuration;
        /// if it throws, the error is logged and null is returned.
        /// </summary>
        public static SessionQueueManager GetInstance()
        {
            try
            {
                if (null == m_queueManager)
                {
                    lock (_lockGetInstance)
                    {
                        if (null == m_queueManager)
                        {
                            m_queueManager = new SessionQueueManager();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Error while getting instance of QueueManager", ex);
            }
            return m_queueManager;
        }

        /// <summary>
        /// Returns the session's 1-based position in its VDN list: for example, a list [5, 9] grows
        /// to [5, 9, 12] and 3 is returned. It returns -1 when the VDN queue is off or when any
        /// exception occurs.
        /// </summary>
        public int EnQueue(string vdn, int SessionId, char sessType)
        {
            log.Info("Trying to Add vdn: " + vdn + " SessionId: " + SessionId.ToString() + " into Session Queue with SessionType: " + sessType.ToString());
            
            try
            {
                int queCount = -1;

                lock (_lockQueue)
                {
                    // TryAdd leaves an existing entry for the same id unchanged.
                    sessionQueue.TryAdd(SessionId, new Tuple<string, char>(vdn, sessType));
                    if (bUseVDNQueue.value == "true")
                    {
                        if(!VDNSessionQueue.ContainsKey(vdn))
                        {
                            VDNSessionQueue[vdn] = new List<int>();
                        }
                        VDNSessionQueue[vdn].Add(SessionId);
                        queCount = VDNSessionQueue[vdn].Count;
                    }
                    // The sync message is sent inside the lock, so messages go out in the same
                    // order as the queue changes; with the VDN queue disabled, the position sent
                    // is -1.
                    if (sessType == 'R')
                       _syncQueueMonitor.SendQueueSyncMsg(vdn, SessionId.ToString(), queCount.ToString(), "add"); 

                }

                log.Info("vdn: " + vdn + " SessionID: " + SessionId.ToString() + " added to queueSuccesfully  at position: " + queCount.ToString());

                return queCount;
            }
            catch (Exception ex)
            {
                log.Error("Error while Enqueue SessionQueueManager", ex);

            }
            return -1;
        }
        
        /// <summary>
        /// Removes a session from both maps, then, outside the lock, sends the remove message for
        /// real sessions and can notify the sessions that moved up. The position sent is the
        /// removed session's 0-based index, or -1 when the VDN queue is off or the id was not in
        /// its list.
        /// </summary>
        public void DeQueue(int sessionID)
        {
            try
            {
                List<int> effectedSessionList = null;
                int position = -1;
                log.Debug("Trying to remove SessionID: " + sessionID.ToString() + " From SessionQueue");
                // ("-1", 'P') marks not found: if the id is absent, data keeps this value and no
                // VDN list is touched and no message is sent.
                Tuple<string, char> data = new Tuple<string, char>("-1",'P');
                lock (_lockQueue)
                {
                    if (sessionQueue.ContainsKey(sessionID))
                    {
                        if (!sessionQueue.TryRemove(sessionID, out data))
                            log.Error("Failed to remove session ID: " + sessionID.ToString() + " from session Queue");
                    }
                    log.Info("Removed item: SessionID: " + sessionID.ToString() + " VDN Details: " + data.Item1 + " Type: " + ((data.Item2 == 'R') ? "Real" : "Phantom"));
                    if ((bUseVDNQueue.value == "true") && (data.Item1 != "-1") && VDNSessionQueue.TryGetValue(data.Item1, out List<int> SessionList))
                    {
                        log.Debug("VDN found: " + data.Item1.ToString());

                        log.Debug("VDNSession List count: " + SessionList.Count.ToString() + " for vdn: " + data.Item1.ToString() + " before remove");
                        // The id is removed from SessionList in place, which also updates the
                        // stored VDN list.
                        position = GetEffectedSessionList(SessionList, sessionID, out effectedSessionList);
                        log.Debug("Returned Effected VDNSessionList count: " + effectedSessionList?.Count.ToString() + " for pos: " + position.ToString() + " vdn: " + data.Item1.ToString());

                        log.Debug("After removal, VDNSessionList size is: " + SessionList.Count.ToString() + " for VDN: " + data.Item1.ToString());
                    }
                }

                if (data.Item1 != "-1")
                {
                    if (data.Item2 == 'R')
                    {
                        _syncQueueMonitor.SendQueueSyncMsg(data.Item1, sessionID.ToString(), position.ToString(), "remove");
                    }
                    if (bNotifyClient.value == "true")
                    {
                        NotifyEffectedCustomers(effectedSessionList, position, data.Item1);
                    }
                }
                else
                    log.Info("SessionId is not found in VDNSessionList");
            }catch(Exception ex)
            {
                log.Error("Error while Dequeue SessionID: !" + sessionID.ToString(), ex);
            }

        }

        /// <summary>
        /// Removes sessionID from the list in place, returns its former 0-based index and outputs a
        /// copy of the ids that stood behind it. For example, [4, 7, 9, 11] with id 7 gives count 4
        /// and pos 1; the list becomes [4, 9, 11] and GetRange(1, 4 - 1 - 1) yields [9, 11]. When
        /// the id is absent, the method returns -1 and the output stays null.
        /// </summary>
        public int GetEffectedSessionList(List<int> sessionList, int sessionID, out List<int> effectedSessionList)
        {
            effectedSessionList = null;
            int pos =-1;
            try
            {
                int count = sessionList.Count;
                pos = sessionList.IndexOf(sessionID);
                log.Info(String.Format("Element found at position: {0} for sessionID : {1} in VDNSessionList", pos, sessionID));
                if (pos != -1)
                {
                    sessionList.Remove(sessionID);
                    effectedSessionList = sessionList.GetRange(pos, count - pos-1);
                    log.Debug(String.Format("Effected VDNsessionList count: {0} for sessionID: {1} " , effectedSessionList.Count, sessionID));
                }
            }
            catch (Exception ex)
            {
                log.Error("Error while GetEffectedSessionList", ex);
            }
            return pos;
        }

        /// <summary>
        /// Sends each affected session, and every agent in its conversation, a syncQueueStatus
        /// message with its new position. index starts at the removed session's 0-based position,
        /// which the first affected session now holds, so index + 1 is its 1-based place. With
        /// position 1 and [9, 11], session 9 receives "vdn,2,9,,,5" and session 11 receives
        /// "vdn,3,11,,,5". A null list or a negative position sends nothing.
        /// </summary>
        private void NotifyEffectedCustomers(List<int> effectedSessionList, int position, string vdn)
        {
            log.Info("Notify Effected Customer for position :  " + position.ToString() + " vdn: " + vdn);
            if (effectedSessionList != null)
            {
                log.Debug("effected session count: " + effectedSessionList.Count.ToString());
                int index = position;
                log.Debug("Effected position: " + index.ToString());
                effectedSessionList.ForEach((session) =>
                {
                    Customer recipient = _iCust.GetCustomer(session);
                    if (recipient != null)
                    {
                        if (index >= 0)
                        {
                            MSMsg msg = new MSMsg()
                            {
                                Type = MSMsg.MessageType.syncQueueStatus,
                                StringContent = vdn + "," + (index + 1).ToString(),
                            };
                            msg.StringContent += "," + session.ToString() + ",,,5";
                            msg.SessionId = (uint)session;
                            log.Debug("Notifying queue position " + index.ToString() + " change to session: " + session.ToString());
                            recipient.WriteMessage(msg);
                            //Notify caller agents
                            List<Agent> agents = _iGetAgentList.GetAgentsInConversation(recipient.SessionInfo.SessionId);
                            agents.ForEach(item => item.WriteMessage(msg));
                            index++;
                        }
                    }
                    log.Info(String.Format("Session Queue count:{0} VDNSessionList count for vdn: {1} is {2} ", sessionQueue.Count, vdn, VDNSessionQueue.Count));
                });
            }
        }

        /// <summary>
        /// The key is looked up in the VDN map. Returns the number of waiting sessions, 0 for a
        /// list that has been emptied, or -1 when no list exists for the key.
        /// </summary>
        public int GetQueueCount(string skill)
        {
            if(!VDNSessionQueue.ContainsKey(skill))
            {
                log.Warn("Empty session queue for skill :" + skill);
                return -1;
            }
            int queuePosition = VDNSessionQueue[skill].Count;
            log.Info("QueuePostion for skill:" + skill + "is: " + queuePosition.ToString());
            return queuePosition;
        }

        /// <summary>
        /// Serializes each value as an object with Item1 (the VDN) and Item2 (the type), and
        /// returns "{}" if serialization fails.
        /// </summary>
        public string SerializeSessionQueue()
        {
            try
            {
                return JsonConvert.SerializeObject(sessionQueue);
            }
            catch (Exception ex)
            {
                log.Error("Error while stringify sessionQueue", ex);
                return "{}";
            }
        }

        public string SerializeVDNSessionList()
        {
            try
            {
                return JsonConvert.SerializeObject(VDNSessionQueue);
            }
            catch (Exception ex)
            {
                log.Error("Error while Stringfy VSNSessionList", ex);
                return "{}";
            }
        }

        /// <summary>
        /// Replaces sessionQueue with the received map, then copies the local entries over it, so
        /// for an id present in both the local tuple wins. Text that does not parse throws before
        /// the field is assigned, which leaves the local queue as it was.
        /// </summary>
        public void DeSerializeSessionQueue(string strSessionQueue)
        {
            try
            {
                log.Debug("DeSerializong Session Queue Starts");
                lock (_lockQueue)
                {
                    //merge phantom items from p fwserver with existing one
                    var existingQue = sessionQueue;
                   sessionQueue = JsonConvert.DeserializeObject<ConcurrentDictionary<int, Tuple<string, char>>>(strSessionQueue);
                   sessionQueue.Merge(existingQue);
                    log.Debug("Merged Exisiting queue with received from server");
                }

            }
            catch (Exception ex)
            {
                log.Error("Unexpected error while DeSerializing Session Queue", ex);
            }
        }

        /// <summary>
        /// Merges per VDN by appending local ids after the received ones, keeps VDNs known only
        /// locally, and swaps in the result under the lock. For example, received {"100":[1,2]} and
        /// local {"100":[3],"200":[4]} give {"100":[1,2,3],"200":[4]}. A parse failure throws
        /// before the swap.
        /// </summary>
        public void DeSerializVDNSessionList(string vdnSessionlist)
        {
            try
            {
                log.Debug(" DeSerialize VDN SessionList");
                lock (_lockQueue)
                {
                    var _VDNSessionQueue = JsonConvert.DeserializeObject<ConcurrentDictionary<string, List<int>>>(vdnSessionlist);
                    //merge old items with newly recevied one
                    foreach (string k in VDNSessionQueue.Keys)
                    {
                        if (_VDNSessionQueue.ContainsKey(k))
                            _VDNSessionQueue[k].AddRange(VDNSessionQueue[k]);
                        else
                            _VDNSessionQueue[k] = VDNSessionQueue[k];
                    }
                    //replace the current hold queue with newly merged list
                    VDNSessionQueue = _VDNSessionQueue;
                }
                log.Debug("Updated VDN Session List");
            }
            catch (Exception ex)
            {
                log.Error("Unexpected error while Deserializing VDN Queue", ex);
            }
        }
        /// <summary>
        /// Checks sessionQueue only, without taking _lockQueue, so a session counts as queued even
        /// when the VDN queue is off.
        /// </summary>
        public bool IsSessionIdInQueue(int sessionID)
        {
            if (sessionQueue.ContainsKey(sessionID))
                return true;
            return false;
        }
    }
}

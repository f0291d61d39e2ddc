/*
 * Runs a customer's self-service conversation. Submit queues incoming messages and processes them
 * one at a time on the thread pool, passing each command to the action engine and sending replies
 * back through the Customer. Every exchange is recorded in a history list, which is handed to the
 * Customer when the engine asks to route the chat. MarkToEnd sets a flag that halts processing at
 * the next check.
 */
using TpmsInterconnect;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using TextActionEngine;
using System.Threading;
using Logger;

namespace TextchatServer
{
    class SelfServiceSession
    {
        private Customer m_Cust;
        private List<ChatMessage> m_History = new List<ChatMessage>();
        private ConcurrentQueue<MSMsg> m_Pending = new ConcurrentQueue<MSMsg>();
        private bool m_MarkedToEnd = false;
        public SelfServiceSession(Customer cust)
        {
            m_Cust = cust;
        }




        /// <summary>
        /// The end flag is checked both before and after the action engine call, so a session ended
        /// while the engine was working sends nothing.
        /// </summary>
        private void __performOnThread(object obj)
        {
            m_Cust.logd("[SSS] __performOnThread() )");

            if (m_MarkedToEnd)
            {
                m_Cust.logd("[SSS] __performOnThread() return(1)");
                return;
            }

            var msg = (MSMsg)obj;

            string cmd;

            // Messages from an MSWSConnection lose their first four characters; content from other
            // connections is used whole.
            if (msg.OriginatedConnection is MSWSConnection)
            {
                cmd = msg.StringContent.Substring(4);
            }
            else
            {
                cmd = msg.StringContent;
            }

            m_Cust.logd("[SSS] Processing : '" + cmd + "'");

            // The start token is still passed to the engine but is kept out of the history.
            if (cmd != Customer.s_VaStartToken.value)
            {
                 m_History.Add(new ChatMessage() { Direction = ChatMessage.Dir.CustToSs, Message = cmd });
            }

            //incoming cust request, pass to action engine
            m_Cust.logd("[SSS] Calling External");
            var actionList = ActionEngine.GetInstance().GetActions(Channels.CHANNEL_SELF_SERVICE, cmd, null);
            m_Cust.logd("[SSS] Returned External");
            if (m_MarkedToEnd)
            {
                m_Cust.logd("[SSS] __performOnThread() return(2)");
                return;
            }

            foreach (var act in actionList)
            {
                MSMsg toSend = new MSMsg();

                // A route action ends processing at once. Replies from earlier actions in the list
                // have already been sent, and later actions are skipped.
                if (act.ActionType == ActionTypes.ACTION_ROUTE)
                {
                    m_Cust.logd("[SSS] Route");
                    m_Cust.PostSelfServiceProcess(m_History);
                    m_Cust.logd("[SSS] __performOnThread() return(3)");
                    return;
                }
                else if (act.ActionType == ActionTypes.ACTION_REPLY)
                {
                    toSend.Type = MSMsg.MessageType.SystemMsg;
                    toSend.StringContent = act.Message;

                    m_History.Add(new ChatMessage() { Direction = ChatMessage.Dir.SsToCust, Message = act.Message });
                }

                m_Cust.WriteMessage(toSend);
            }
        }


        public void Submit(MSMsg msg)
        {
            // One message at a time, in the order submitted: each work item takes the oldest pending one
            m_Pending.Enqueue(msg);
            ThreadPool.QueueUserWorkItem(_ => { lock (m_History) { MSMsg next; if (m_Pending.TryDequeue(out next)) __performOnThread(next); } });
        }

        public void MarkToEnd()
        {
            m_MarkedToEnd = true;
        }
    }
}

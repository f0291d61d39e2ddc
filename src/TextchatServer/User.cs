/*
 * Base class for the parties of a session. It wraps an MSConnection, holds the session objects
 * that are set on it from outside, and passes writes and closes on to the connection. Every log
 * line goes through the log the subclass supplies and is prefixed with the connection's logging id
 * in braces.
 */
using System;
using TpmsInterconnect;

namespace TextchatServer
{
    public abstract class User
    {
        public delegate void CustomerMessageDelegate(MSMsg message, Customer customer);
        public delegate void AgentMessageDelegate(MSMsg message, Agent agent);

        protected MSConnection conn;
        protected string m_LoggingId;

        public abstract Logger.Logger log { get; }
        public SessionInfo SessionInfo { get; set; }
        public ExtServiceCalls ExtCall { get; set; }
        public Session Session { get; set; }
        public string LoggingId { get { return m_LoggingId; } }
        /// <summary>
        /// This is read from the connection on each call, unlike LoggingId, which is copied once in
        /// the constructor.
        /// </summary>
        public string ConnectionId { get { return conn.ConnectionId; } }

        protected User(MSConnection connection)
        {
            conn = connection;
            m_LoggingId = connection.LoggingId;
        }

        public virtual void WriteMessage(MSMsg msg)
        {
            try
            {
                // A failed write is logged with the connection id and swallowed, so the caller
                // never sees the exception.
                conn.WriteMessage(msg);
            }
            catch (Exception e)
            {
                loge("Failed to write message to connection " + conn.ConnectionId, e);
            }
        }

        public virtual void Close()
        {
            conn.Close();
        }

        public void logi(string msg)
        {
            log.Info("{" + m_LoggingId + "} " + msg);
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
    }
}

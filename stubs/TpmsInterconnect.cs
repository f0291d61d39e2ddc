// Stand-in for the outside transport library "TpmsInterconnect".
// Wire format: one message is one JSON object with the MSMsg field names, "Type" as the enum name
// (numbers are accepted when read). TCP: one object per line. WebSocket: one object per text frame.
// kai (HttpServer): see HttpServer.cs.
using System;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TpmsInterconnect
{
    public class MSMsg
    {
        public enum MessageType
        {
            SessionStart = 1, SessionEnd = 2, SESSIONEND = 2, ChatHistory = 3, CHATHISTORY = 3,
            CHAT = 4, UserChat = 4, SendingChatText = 4, CREATESIPCALL = 5, SendingCallback = 5,
            CUSTCALLBACK = 6, SendingCallbackAck = 6, JSONControl = 7, CustomMessage = 7,
            APPLICATION = 8, AgentDisconnected = 9, Agent_AgentDisconnected_Ack = 10, CALLAGENTREQUEST = 11,
            CHATQUEUED = 12, ClientDisconnected = 13, ClientMessage = 14, GetSessionDetails = 15,
            GetSessionDetailsResponse = 16, GetSessionDetailsSuccessResponse = 17, MEDIASERVERSTART = 18,
            MenuMetaData = 19, PullQueueRequest = 20, PullQueueResponse = 21, QUEUESTATUSRESPONSE = 22,
            QueueSync = 23, REQUESTQUEUEPOSITION = 24, RemoveSessionMember = 25, RequeueRequest = 26,
            RequeueRequestFail = 27, SYSTEMCALLBACKNOTIFY = 28, SendReQueue = 29, SendingCallbackDone = 30,
            SendingReQueueChatData = 31, SystemMsg = 32, UserReconnect = 33, syncQueueStatus = 34
        }

        private static readonly JsonSerializerSettings s_Settings = new JsonSerializerSettings { Converters = { new StringEnumConverter() } };

        public MessageType Type { get; set; }
        public uint SessionId { get; set; }
        public string StringContent { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string GroupID { get; set; }

        [JsonIgnore]
        public MSConnection OriginatedConnection { get; set; }

        public string ToPrintableString()
        {
            return "[Type=" + Type + " SessionId=" + SessionId + " From=" + From + " To=" + To + " GroupID=" + GroupID + " Content=" + StringContent + "]";
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, s_Settings);
        }

        public static MSMsg FromJson(string json)
        {
            return JsonConvert.DeserializeObject<MSMsg>(json, s_Settings);
        }
    }

    public class MSConnection
    {
        public delegate void OnNewMessageDelegate(MSMsg message, MSConnection connection);
        public delegate void OnConnectionChange(MSConnection connection);

        private static int s_LastId;

        public event OnNewMessageDelegate OnNewMessage;

        public string ConnectionId { get; protected set; }
        public string LoggingId { get; set; }
        public object UserObj { get; set; }
        public Tuple<int, string> IfCommLibCreatedSID { get; protected set; }

        protected MSConnection()
        {
            ConnectionId = Interlocked.Increment(ref s_LastId).ToString();
            LoggingId = ConnectionId;
        }

        public virtual void WriteMessage(MSMsg msg) { }

        public virtual void Close() { }

        public void ClearAllEventHandlers()
        {
            OnNewMessage = null;
        }

        protected void TestMessageInvoke(MSMsg msg)
        {
            msg.OriginatedConnection = this;
            OnNewMessage?.Invoke(msg, this);
        }

        internal void Receive(string json)
        {
            MSMsg msg;
            try
            {
                msg = MSMsg.FromJson(json);
            }
            catch (JsonException)
            {
                return;
            }
            if (msg != null) TestMessageInvoke(msg);
        }
    }

    public class MSTcpConnection : MSConnection
    {
        private readonly TcpClient m_Client;
        private Stream m_Stream;
        private int m_Closed;

        public MSTcpConnection(TcpClient client, int id)
        {
            m_Client = client;
            m_Stream = client?.GetStream();
        }

        internal void Secure(X509Certificate2 cert)
        {
            var ssl = new SslStream(m_Stream, false);
            ssl.AuthenticateAsServer(cert, false, System.Security.Authentication.SslProtocols.Tls12, false);
            m_Stream = ssl;
        }

        internal void SecureAsClient(string host)
        {
            var ssl = new SslStream(m_Stream, false, (s, c, ch, e) => true);
            ssl.AuthenticateAsClient(host);
            m_Stream = ssl;
        }

        // Reads one message a line until the peer goes, then calls onClosed once.
        internal void ReadLoop(OnConnectionChange onClosed)
        {
            try
            {
                var reader = new StreamReader(m_Stream, new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length > 0) Receive(line);
                }
            }
            catch (Exception) { }
            Close();
            onClosed?.Invoke(this);
        }

        public override void WriteMessage(MSMsg msg)
        {
            byte[] data = Encoding.UTF8.GetBytes(msg.ToJson() + "\n");
            lock (this)
            {
                m_Stream.Write(data, 0, data.Length);
                m_Stream.Flush();
            }
        }

        public override void Close()
        {
            if (Interlocked.Exchange(ref m_Closed, 1) == 0) m_Client?.Close();
        }

        internal bool IsOpen { get { return m_Closed == 0; } }
    }

    public abstract class Server
    {
        public abstract bool Initialize();
        public abstract void Stop();

        // The certificate with this thumbprint from the machine's or the user's My store.
        internal static X509Certificate2 FindCertificate(string thumbprint)
        {
            foreach (StoreLocation location in new[] { StoreLocation.LocalMachine, StoreLocation.CurrentUser })
            {
                var store = new X509Store(StoreName.My, location);
                store.Open(OpenFlags.ReadOnly);
                var found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
                store.Close();
                if (found.Count > 0) return found[0];
            }
            throw new InvalidOperationException("Certificate " + thumbprint + " not found in the My stores");
        }
    }

    public class TcpServer : Server
    {
        private static readonly Logger.Logger log = new Logger.Logger(typeof(TcpServer));
        private readonly MSConnection.OnConnectionChange m_OnNew, m_OnClosed;
        private readonly int m_Port;
        private readonly string m_CertThumb;
        private TcpListener m_Listener;

        public TcpServer(MSConnection.OnNewMessageDelegate onMessage, MSConnection.OnConnectionChange onNew,
            MSConnection.OnConnectionChange onClosed, int port, string certThumb, string clientName)
        {
            m_OnNew = onNew;
            m_OnClosed = onClosed;
            m_Port = port;
            m_CertThumb = certThumb;
        }

        public override bool Initialize()
        {
            try
            {
                X509Certificate2 cert = m_CertThumb == null ? null : FindCertificate(m_CertThumb);
                m_Listener = new TcpListener(System.Net.IPAddress.Any, m_Port);
                m_Listener.Start();
                new Thread(() => AcceptLoop(cert)) { IsBackground = true }.Start();
                log.Info("TCP listener on port " + m_Port + (cert != null ? " (TLS)" : ""));
                return true;
            }
            catch (Exception ex)
            {
                log.Error("TCP listener on port " + m_Port + " failed", ex);
                return false;
            }
        }

        private void AcceptLoop(X509Certificate2 cert)
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_Listener.AcceptTcpClient();
                    new Thread(() =>
                    {
                        var conn = new MSTcpConnection(client, 0);
                        try
                        {
                            if (cert != null) conn.Secure(cert);
                        }
                        catch (Exception ex)
                        {
                            log.Warn("TLS handshake failed", ex);
                            conn.Close();
                            return;
                        }
                        m_OnNew?.Invoke(conn);
                        conn.ReadLoop(m_OnClosed);
                    }) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        public override void Stop()
        {
            m_Listener?.Stop();
        }
    }

    public class Client
    {
        private MSTcpConnection m_Conn;

        public event Action OnDisconnect;

        public bool Initialize(string host, int port, Action<MSMsg> onMessage, bool secure)
        {
            try
            {
                var tcp = new TcpClient(host, port);
                var conn = new MSTcpConnection(tcp, 0);
                if (secure) conn.SecureAsClient(host);
                conn.OnNewMessage += (m, c) => onMessage?.Invoke(m);
                m_Conn = conn;
                new Thread(() => conn.ReadLoop(c => OnDisconnect?.Invoke())) { IsBackground = true }.Start();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void SendMessage(MSMsg msg)
        {
            m_Conn.WriteMessage(msg);
        }

        public bool IsConnected()
        {
            return m_Conn != null && m_Conn.IsOpen;
        }
    }
}

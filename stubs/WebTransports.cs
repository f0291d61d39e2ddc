// Stand-in for the WebSocket and kai (HTTP) listeners of the outside transport library "TpmsInterconnect".
// WSServer: one message per text frame, handed on to the websocket-sharp package.
// HttpServer ("kai"): each POST to http(s)://host:PORT/PATH/ carries one message (a JSON object as on TCP) and
// the conversation id in the header "X-Conversation-Id"; a new id opens a new connection, and a SessionEnd
// from the customer closes it. What the server
// writes to that conversation is POSTed, with the same header, to the far-end URL (the config item's current value).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using RConfigProvider;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace TpmsInterconnect
{
    public class MSWSConnection : MSConnection
    {
        private readonly WSServer.Behavior m_Behavior;

        internal MSWSConnection(WSServer.Behavior behavior)
        {
            m_Behavior = behavior;
        }

        public override void WriteMessage(MSMsg msg)
        {
            m_Behavior.SendText(msg.ToJson());
        }

        public override void Close()
        {
            m_Behavior.CloseSocket();
        }
    }

    public class WSServer : Server
    {
        private static readonly Logger.Logger log = new Logger.Logger(typeof(WSServer));
        private readonly MSConnection.OnConnectionChange m_OnNew, m_OnClosed;
        private readonly string m_Url, m_CertThumb;
        private WebSocketServer m_Server;

        public WSServer(MSConnection.OnNewMessageDelegate onMessage, MSConnection.OnConnectionChange onNew,
            MSConnection.OnConnectionChange onClosed, string url, string certThumb)
        {
            m_OnNew = onNew;
            m_OnClosed = onClosed;
            m_Url = url;
            m_CertThumb = certThumb;
        }

        public override bool Initialize()
        {
            try
            {
                var uri = new Uri(m_Url);
                m_Server = new WebSocketServer(IPAddress.Any, uri.Port, uri.Scheme == "wss");
                if (m_CertThumb != null)
                {
                    m_Server.SslConfiguration.ServerCertificate = FindCertificate(m_CertThumb);
                    m_Server.SslConfiguration.EnabledSslProtocols |= System.Security.Authentication.SslProtocols.Tls12;
                }
                m_Server.AddWebSocketService<Behavior>(uri.AbsolutePath, b => b.Owner = this);
                m_Server.Start();
                log.Info("WebSocket listener on " + m_Url);
                return true;
            }
            catch (Exception ex)
            {
                log.Error("WebSocket listener on " + m_Url + " failed", ex);
                return false;
            }
        }

        public override void Stop()
        {
            m_Server?.Stop();
        }

        public class Behavior : WebSocketBehavior
        {
            internal WSServer Owner;
            private MSWSConnection m_Conn;

            protected override void OnOpen()
            {
                m_Conn = new MSWSConnection(this);
                Owner.m_OnNew?.Invoke(m_Conn);
            }

            protected override void OnMessage(MessageEventArgs e)
            {
                if (e.IsText) m_Conn.Receive(e.Data);
            }

            protected override void OnClose(CloseEventArgs e)
            {
                Owner.m_OnClosed?.Invoke(m_Conn);
            }

            internal void SendText(string text)
            {
                Send(text);
            }

            internal void CloseSocket()
            {
                if (State == WebSocketState.Open) Sessions.CloseSession(ID);
            }
        }
    }

    public class HttpServer : Server
    {
        private static readonly Logger.Logger log = new Logger.Logger(typeof(HttpServer));
        private readonly MSConnection.OnConnectionChange m_OnNew, m_OnClosed;
        private readonly string m_Prefix;
        private readonly ConfigStore.ConfigItem m_FarEndUrl;
        private readonly ConcurrentDictionary<string, HttpConnection> m_Conversations = new ConcurrentDictionary<string, HttpConnection>();
        private HttpListener m_Listener;

        public HttpServer(MSConnection.OnConnectionChange onNew, MSConnection.OnConnectionChange onClosed, int port,
            string path, bool isSecure, ConfigStore.ConfigItem farEndUrl)
        {
            m_OnNew = onNew;
            m_OnClosed = onClosed;
            m_Prefix = (isSecure ? "https" : "http") + "://*:" + port + path.TrimEnd('/') + "/";
            m_FarEndUrl = farEndUrl;
        }

        public override bool Initialize()
        {
            try
            {
                m_Listener = new HttpListener();
                m_Listener.Prefixes.Add(m_Prefix);
                m_Listener.Start();
                new Thread(Loop) { IsBackground = true }.Start();
                log.Info("kai listener on " + m_Prefix);
                return true;
            }
            catch (Exception ex)
            {
                log.Error("kai listener on " + m_Prefix + " failed", ex);
                return false;
            }
        }

        private void Loop()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext ctx = m_Listener.GetContext();
                    string id = ctx.Request.Headers["X-Conversation-Id"];
                    string body;
                    using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                    ctx.Response.StatusCode = (ctx.Request.HttpMethod == "POST" && !string.IsNullOrEmpty(id)) ? 200 : 400;
                    ctx.Response.Close();
                    if (ctx.Response.StatusCode != 200) continue;
                    bool added = false;
                    HttpConnection conn = m_Conversations.GetOrAdd(id, k => { added = true; return new HttpConnection(this, k); });
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        lock (conn)
                        {
                            if (added) m_OnNew?.Invoke(conn);
                            conn.Receive(body);
                            try { if (MSMsg.FromJson(body)?.Type == MSMsg.MessageType.SessionEnd) conn.Close(); } catch (JsonException) { }
                        }
                    });
                }
            }
            catch (Exception) { }
        }

        public override void Stop()
        {
            m_Listener?.Close();
        }

        private class HttpConnection : MSConnection
        {
            private readonly HttpServer m_Server;
            private readonly string m_Id;

            public HttpConnection(HttpServer server, string id)
            {
                m_Server = server;
                m_Id = id;
            }

            public override void WriteMessage(MSMsg msg)
            {
                using (var wc = new WebClient())
                {
                    wc.Headers["X-Conversation-Id"] = m_Id;
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    wc.UploadString(m_Server.m_FarEndUrl.value, msg.ToJson());
                }
            }

            public override void Close()
            {
                HttpConnection gone;
                if (m_Server.m_Conversations.TryRemove(m_Id, out gone)) m_Server.m_OnClosed?.Invoke(this);
            }
        }
    }
}

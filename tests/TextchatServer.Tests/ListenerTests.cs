/*
 * Checks that a customer session starts over each listener that is not plain TCP: websocket on
 * 9003, HTTP posts to the kai listener on 9004, TLS over a socket on 9007 and secure websocket on
 * 9008. The kai listener's replies are pushed to a configured far-end URL. Each test sends the
 * same SessionStart JSON built from ChatTests.Params, expects MEDIASERVERSTART back, and sends a
 * SessionEnd so no session stays open.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using RConfigProvider;
using TpmsInterconnect;
using Xunit;

namespace TextchatServer.Tests
{
    // The websocket, kai and TLS listeners.
    [Collection("server")]
    public class ListenerTests
    {
        private static string SessionStart()
        {
            return new MSMsg { Type = MSMsg.MessageType.SessionStart, StringContent = ChatTests.Params("billing").ToString() }.ToJson();
        }

        private static readonly string SessionEnd = new MSMsg { Type = MSMsg.MessageType.SessionEnd, StringContent = "bye" }.ToJson();

        [Fact]
        public void CustomerOverWebSocketStartsASession()
        {
            using (var ws = new ClientWebSocket())
            {
                ws.ConnectAsync(new Uri("ws://127.0.0.1:9003/"), CancellationToken.None).Wait();
                ws.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(SessionStart())), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
                var buffer = new byte[8192];
                // The reply is read as a single receive of at most 8192 bytes.
                var received = ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).Result;
                Assert.Equal(MSMsg.MessageType.MEDIASERVERSTART, MSMsg.FromJson(Encoding.UTF8.GetString(buffer, 0, received.Count)).Type);
                ws.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(SessionEnd)), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
            }
        }

        [Fact]
        public void CustomerOverKaiStartsASessionAfterABodyThatIsNotAMessageAndTheReplyGoesToTheFarEnd()
        {
            // A local HttpListener plays the far end, and the listener's far-end URL item is
            // pointed at it.
            var farEnd = new HttpListener();
            farEnd.Prefixes.Add("http://127.0.0.1:9104/farend/");
            farEnd.Start();
            ConfigStore.Instance.Get("listener-9004.far-end-url").value = "http://127.0.0.1:9104/farend/";
            // The test host lives on when an exception escapes a work item, where the program's own process ends: so a
            // body that is not a message also goes to a kai listener in a process of its own, which must live on.
            var ownProcess = Process.Start(new ProcessStartInfo("csharp", "-r:TextchatServer.Stubs.dll -e 'Console.WriteLine(new TpmsInterconnect.HttpServer(c => {}, c => {}, 9204, \"/livechat/\", false, null).Initialize()); Console.ReadLine();'") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            try
            {
                // The child process prints the result of Initialize and then blocks on its input.
                // Its first output line must be True before any post is made.
                Assert.Equal("True", ownProcess.StandardOutput.ReadLine());
                using (var wc = new WebClient())
                {
                    // The same non-message body goes to both listeners. Half a second later the
                    // child process must still be running.
                    foreach (int port in new[] { 9004, 9204 })
                    {
                        wc.Headers["X-Conversation-Id"] = "c-bad";
                        wc.UploadString("http://127.0.0.1:" + port + "/livechat/", "hello");
                    }
                    Thread.Sleep(500);
                    Assert.False(ownProcess.HasExited);
                    wc.Headers["X-Conversation-Id"] = "conv-1";
                    wc.UploadString("http://127.0.0.1:9004/livechat/", SessionStart());
                }
                // HttpListener queues requests from Start on, so waiting only after the post
                // misses nothing. Within 10 s the far end must get a MEDIASERVERSTART with the
                // same conversation id.
                var ctx = farEnd.GetContextAsync();
                Assert.True(ctx.Wait(10000));
                Assert.Equal("conv-1", ctx.Result.Request.Headers["X-Conversation-Id"]);
                using (var reader = new StreamReader(ctx.Result.Request.InputStream))
                {
                    Assert.Equal(MSMsg.MessageType.MEDIASERVERSTART, MSMsg.FromJson(reader.ReadToEnd()).Type);
                }
                // Closing the response answers the server's push.
                ctx.Result.Response.Close();
                using (var wc = new WebClient())
                {
                    wc.Headers["X-Conversation-Id"] = "conv-1";
                    wc.UploadString("http://127.0.0.1:9004/livechat/", SessionEnd);
                }
            }
            finally
            {
                // The child process is killed and the far end closed whether or not an assertion
                // failed.
                if (!ownProcess.HasExited) ownProcess.Kill();
                farEnd.Close();
            }
        }

        [Fact]
        public void SecureTcpListenerCarriesASessionOverTls()
        {
            using (var client = new TcpClient("127.0.0.1", 9007))
            using (var ssl = new SslStream(client.GetStream(), false, (s, cert, chain, errors) => cert.GetCertHashString() == "9B725CE8C93177BCC10474E6288E6696972D9419"))
            {
                ssl.AuthenticateAsClient("localhost");
                // This listener speaks newline-delimited JSON. AutoFlush makes each WriteLine go
                // out at once, and ReadLine reads one reply.
                var writer = new StreamWriter(ssl) { AutoFlush = true };
                writer.WriteLine(SessionStart());
                Assert.Equal(MSMsg.MessageType.MEDIASERVERSTART, MSMsg.FromJson(new StreamReader(ssl).ReadLine()).Type);
                writer.WriteLine(SessionEnd);
            }
        }

        [Fact]
        public void SecureWebSocketListenerCarriesASessionOverTls12()
        {
            // WebSocketSharp raises OnMessage on its own thread, so replies are handed over
            // through a blocking collection and waited on for up to 10 s.
            var received = new BlockingCollection<string>();
            using (var ws = new WebSocketSharp.WebSocket("wss://127.0.0.1:9008/"))
            {
                // Only TLS 1.2 is offered, so the connection succeeds only if the listener accepts
                // it.
                ws.SslConfiguration.EnabledSslProtocols = SslProtocols.Tls12;
                ws.SslConfiguration.ServerCertificateValidationCallback = (s, cert, chain, errors) => cert.GetCertHashString() == "9B725CE8C93177BCC10474E6288E6696972D9419";
                ws.OnMessage += (s, e) => received.Add(e.Data);
                ws.Connect();
                ws.Send(SessionStart());
                Assert.True(received.TryTake(out var text, 10000));
                Assert.Equal(MSMsg.MessageType.MEDIASERVERSTART, MSMsg.FromJson(text).Type);
                ws.Send(SessionEnd);
            }
        }
    }
}

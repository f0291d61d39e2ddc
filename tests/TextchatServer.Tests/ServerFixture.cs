/*
 * Sets up, once for the "server" collection, everything the tests run against. It starts
 * ExtServices.exe under mono and waits for its first output line, adds a test certificate, and
 * starts a fake peer server on 9106 before Starter.Start so the server's start pull is answered.
 * It then records whether the key file can be opened and starts an OfflineServer allowing
 * MaxSessions. Static helpers change config, send rconfig commands on 9010, poll the log and read
 * callbacks.txt, and Peer is the line-based JSON client the tests use on the server's ports.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using RConfigProvider;
using TpmsInterconnect;
using Xunit;

namespace TextchatServer.Tests
{
    // The server as Starter and Server join it, started behind the licence check.
    public class ServerFixture : IDisposable
    {
        public const int MaxSessions = 6;
        public readonly BlockingCollection<MSMsg> OfflineMessages = new BlockingCollection<MSMsg>();
        public readonly BlockingCollection<MSMsg> PeerQueueSyncs = new BlockingCollection<MSMsg>();
        public readonly Server Server;
        public readonly bool StarterAccepted;
        public readonly bool KeyFileFreed;
        private readonly Process m_ExtServices;

        public ServerFixture()
        {
            // Relative paths for the executable, log, key file and callbacks resolve against the
            // test output directory.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            File.Delete("callbacks.txt");
            // Removing the old log means LogShows and LogCount only find lines from this run.
            File.Delete("logs/textchat.log");
            m_ExtServices = Process.Start(new ProcessStartInfo("mono", "ExtServices.exe 8090") { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until ExtServices writes its first line, which is taken as a sign
            // that it is ready.
            m_ExtServices.StandardOutput.ReadLine();
            Process.Start(new ProcessStartInfo("certmgr", "-add -c -p test My testcert.pfx") { UseShellExecute = false, RedirectStandardOutput = true }).WaitForExit();
            StartQueueSyncPeer();
            StarterAccepted = Starter.Start();
            // KeyFileFreed is true only if the key file opens for read and write after
            // Starter.Start; an IOException leaves it false.
            try { File.Open("textchat.key", FileMode.Open, FileAccess.ReadWrite).Dispose(); KeyFileFreed = true; } catch (IOException) { }
            // The value is set to "300" even when the item already exists, since GetOrSet only
            // supplies the default for a new item.
            ConfigStore.Instance.GetOrSet("agent.timeout", "300", "uint").value = "300";
            Server = new OfflineServer(OfflineMessages);
            // Start must succeed, or no test in the collection can run.
            Assert.True(Server.Start(MaxSessions));
        }

        public void Dispose()
        {
            Server.Stop();
            m_ExtServices.Kill();
        }

        // A peer server on SyncQueueServers: answers the pull at start with one queued session, keeps the QueueSyncs.
        private void StartQueueSyncPeer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 9106);
            listener.Start();
            // The accept loop and each connection run on background threads, so they do not keep
            // the test process alive when the run ends.
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() =>
                    {
                        var reader = new StreamReader(client.GetStream());
                        var writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            MSMsg msg = MSMsg.FromJson(line);
                            if (msg.Type == MSMsg.MessageType.PullQueueRequest)
                            {
                                // Every pull gets the same fixed answer, two JSON parts joined by
                                // '$'; every other message goes to PeerQueueSyncs for PeerGets.
                                writer.WriteLine(new MSMsg { Type = MSMsg.MessageType.PullQueueResponse, StringContent = "{\"777\":{\"Item1\":\"7002\",\"Item2\":\"P\"}}${\"7002\":[777]}" }.ToJson());
                            }
                            else PeerQueueSyncs.Add(msg);
                        }
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        // Sets a config item for the time of an action.
        public static void WithConfig(string key, string value, Action action)
        {
            // The item comes from the shared ConfigStore, so the server sees the change at once,
            // and the finally block restores the old value even when an assertion throws.
            var item = ConfigStore.Instance.Get(key);
            string old = item.value;
            item.value = value;
            try { action(); } finally { item.value = old; }
        }

        // One command to the rconfig listener, and its answer.
        public static string Rconfig(string command)
        {
            // Each command opens a new connection, and the answer is the first line read back.
            using (var client = new TcpClient("127.0.0.1", 9010))
            {
                var writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
                writer.WriteLine(command);
                return new StreamReader(client.GetStream()).ReadLine();
            }
        }

        // True when the log shows this text more than the given times within a few seconds.
        public static bool LogShows(string text, int times = 0)
        {
            // Polls up to 50 times at 100 ms, about 5 seconds; with the default times of 0 one
            // occurrence is enough.
            for (int i = 0; i < 50; i++, Thread.Sleep(100))
            {
                if (LogCount(text) > times) return true;
            }
            return false;
        }

        public static int LogCount(string text)
        {
            // FileShare.ReadWrite allows reading while the server still writes. Splitting on the
            // text gives one more piece than there are occurrences: two occurrences give 3 pieces
            // and a count of 2.
            using (var stream = new FileStream("logs/textchat.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(stream).ReadToEnd().Split(new[] { text }, StringSplitOptions.None).Length - 1;
        }

        // The callbacks the dialer stand-in recorded, one line each.
        public static string[] Callbacks()
        {
            // Returns an empty array when no callback has been recorded yet.
            return File.Exists("callbacks.txt") ? File.ReadAllLines("callbacks.txt") : new string[0];
        }

        private class OfflineServer : Server
        {
            private readonly BlockingCollection<MSMsg> m_Received;
            public OfflineServer(BlockingCollection<MSMsg> received) { m_Received = received; }
            /// <summary>
            /// Messages passed to Alt_Customer_OnMessage are collected in OfflineMessages instead
            /// of being handled.
            /// </summary>
            public override void Alt_Customer_OnMessage(MSMsg message, MSConnection conn) { m_Received.Add(message); }
        }
    }

    /// <summary>
    /// Every class marked Collection("server") shares the one ServerFixture, and xUnit does not run
    /// those classes in parallel with each other.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }

    // A test client on one of the server's TCP listeners: one JSON message a line.
    public class Peer : IDisposable
    {
        private readonly TcpClient m_Client;
        private readonly StreamReader m_Reader;
        private readonly StreamWriter m_Writer;

        public Peer(int port)
        {
            m_Client = new TcpClient("127.0.0.1", port);
            // A read that waits 15 seconds without data throws IOException, so Expect fails
            // instead of hanging.
            m_Client.ReceiveTimeout = 15000;
            m_Reader = new StreamReader(m_Client.GetStream(), Encoding.UTF8);
            // UTF-8 without a byte order mark, so the first JSON line is not preceded by extra
            // bytes.
            m_Writer = new StreamWriter(m_Client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
        }

        public static Peer Customer(object parameters, out int shortSid)
        {
            var peer = new Peer(9001);
            // The session starts with sid 0, and the server replies with MEDIASERVERSTART, whose
            // SessionId is the short sid.
            peer.Send(MSMsg.MessageType.SessionStart, 0, JsonConvert.SerializeObject(parameters));
            shortSid = (int)peer.Expect(MSMsg.MessageType.MEDIASERVERSTART).SessionId;
            return peer;
        }

        public static Peer Agent(int shortSid, string id)
        {
            var peer = new Peer(9002);
            // Nothing is awaited here, so callers must Expect the agent's messages themselves.
            peer.Send(MSMsg.MessageType.SessionStart, (uint)shortSid, JsonConvert.SerializeObject(new { name = "Agent " + id, id = id }));
            return peer;
        }

        public void Send(MSMsg.MessageType type, uint sid, string content)
        {
            Send(new MSMsg { Type = type, SessionId = sid, StringContent = content });
        }

        public void Send(MSMsg msg)
        {
            m_Writer.WriteLine(msg.ToJson());
        }

        // The next message of this type; the ones before it are passed over.
        public MSMsg Expect(params MSMsg.MessageType[] types)
        {
            while (true)
            {
                string line = m_Reader.ReadLine();
                // A null line means the server closed the connection; types[0] only labels the
                // failure.
                Assert.True(line != null, "connection closed while waiting for " + types[0]);
                MSMsg msg = MSMsg.FromJson(line);
                // Messages of other types are dropped, so a message passed over here cannot be
                // expected later.
                if (Array.IndexOf(types, msg.Type) >= 0) return msg;
            }
        }

        // True when the server closes the connection (within the receive timeout).
        public bool Closed()
        {
            try
            {
                // Reads until end of stream; if the receive timeout runs out first, the
                // IOException gives false.
                while (m_Reader.ReadLine() != null) { }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public void End()
        {
            // After the SessionEnd, the send half is shut and the connection drained until the
            // server closes it, so the server has handled the end before the socket closes.
            Send(MSMsg.MessageType.SessionEnd, 0, "bye");
            m_Client.Client.Shutdown(SocketShutdown.Send);
            Closed();
            Dispose();
        }

        public void Dispose()
        {
            m_Client.Close();
        }
    }
}

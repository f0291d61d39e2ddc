/*
 * Exercises the chat server end to end through one shared fixture. Each test opens plain TCP peers
 * on the customer port 9001 or the supervisor port 9002, sends typed messages and waits for typed
 * replies. Params builds a customer's session-start parameters, which tests either send raw or
 * pass to Peer.Customer to get the session id that later messages are addressed to. Server state
 * is read back through m_Fixture.Server.GetCustomer. Live configuration changed through
 * ConfigStore is put back in a finally block, so later tests on the same server see the defaults.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using RConfigProvider;
using TpmsInterconnect;
using Xunit;

namespace TextchatServer.Tests
{
    /// <summary>
    /// Joining the "server" collection makes xUnit hand every class in it the same ServerFixture
    /// and run those classes one after another, so tests that change configuration or count
    /// sessions never overlap.
    /// </summary>
    [Collection("server")]
    public class ChatTests
    {
        /// <summary>
        /// The shared fixture injected by xUnit: the running server plus the flags and queues the
        /// tests check.
        /// </summary>
        private readonly ServerFixture m_Fixture;

        public ChatTests(ServerFixture fixture)
        {
            m_Fixture = fixture;
        }

        /// <summary>
        /// Builds plain, unencrypted parameters with the CSO check off. Extra is turned into JSON
        /// and merged over these defaults, so an anonymous object can add keys or replace existing
        /// values. For example, new { comm_path = "smm" } adds a key, and ExtServiceTests passes
        /// enable_csocheck = true to turn the check back on.
        /// </summary>
        internal static JObject Params(string intent, string cif = "C1", object extra = null)
        {
            var job = new JObject { ["plainParams"] = true, ["Name"] = "Ann", ["Cif"] = cif, ["Intent"] = intent, ["RegNo1"] = "5550100", ["enable_csocheck"] = false };
            if (extra != null) job.Merge(JObject.FromObject(extra));
            return job;
        }

        [Fact]
        public void StartIsRefusedWithoutLicenceAndEveryListenerIsUpBehindIt()
        {
            // The starter must have refused, yet each listed port must still accept a connection.
            // A failed connect throws in the TcpClient constructor, so reaching the assertion
            // already shows the listener is up.
            Assert.False(m_Fixture.StarterAccepted);
            foreach (int port in new[] { 9001, 9002, 9003, 9004, 9005, 9006, 9010 })
            {
                using (var client = new TcpClient("127.0.0.1", port)) Assert.True(client.Connected);
            }
        }

        [Fact]
        public void ShippedKeyEncryptsAndDecryptsStringsAndFiles()
        {
            string enc = Crypt.Instance.Encrypt("S1234567A");
            Assert.Equal("S1234567A", Crypt.Instance.Decrypt(enc));
            // The ciphertext is also written to a file and read back as text, to show it survives
            // a text round trip.
            File.WriteAllText("enc.txt", enc);
            Assert.Equal("S1234567A", Crypt.Instance.Decrypt(File.ReadAllText("enc.txt")));
            // Input that is not valid ciphertext must throw rather than return something; any
            // exception type passes.
            Assert.ThrowsAny<System.Exception>(() => Crypt.Instance.Decrypt("not-base64"));
            // A non-ASCII character checks that text is encoded and decoded with the same
            // character set.
            Assert.Equal("Zoë", Crypt.Instance.Decrypt(Crypt.Instance.Encrypt("Zoë")));
            Assert.True(m_Fixture.KeyFileFreed);
        }

        [Fact]
        public void CustomerWithEncryptedParametersIsQueuedOnTheSkillOfItsIntent()
        {
            // Cif and Intent arrive encrypted and without plainParams, so the server must decrypt
            // both. The customer id read back shows that, and so does the skill chosen from the
            // decrypted intent.
            var parameters = new JObject { ["Cif"] = Crypt.Instance.Encrypt("C42"), ["Intent"] = Crypt.Instance.Encrypt("billing"), ["enable_csocheck"] = false };
            int sid;
            using (var customer = Peer.Customer(parameters, out sid))
            {
                customer.Send(MSMsg.MessageType.CALLAGENTREQUEST, (uint)sid, "");
                // CHATQUEUED content is comma-separated: field 0 is the skill, 6002 for billing,
                // and field 2 echoes the session id.
                string[] queued = customer.Expect(MSMsg.MessageType.CHATQUEUED).StringContent.Split(',');
                Assert.Equal("6002", queued[0]);
                Assert.Equal(sid.ToString(), queued[2]);
                Assert.Equal("C42", m_Fixture.Server.GetCustomer(sid).SessionInfo.GetCustomerId());
                customer.End();
            }
        }

        [Fact]
        public void BadParametersAndTooManySessionsEndTheSession()
        {
            using (var bad = new Peer(9001))
            {
                // Malformed JSON as session-start content must end the session with
                // InvalidParameters.
                bad.Send(MSMsg.MessageType.SessionStart, 0, "{ not json");
                Assert.Equal("InvalidParameters", bad.Expect(MSMsg.MessageType.SessionEnd).StringContent);
            }
            var customers = new List<Peer>();
            try
            {
                // Opens customers until the server refuses one. Each accepted start answers
                // MEDIASERVERSTART. The first refusal answers SessionEnd with
                // MaxSessionCountExceeded and closes the socket.
                while (true)
                {
                    var peer = new Peer(9001);
                    customers.Add(peer);
                    peer.Send(MSMsg.MessageType.SessionStart, 0, Params("default").ToString());
                    var reply = peer.Expect(MSMsg.MessageType.MEDIASERVERSTART, MSMsg.MessageType.SessionEnd);
                    if (reply.Type == MSMsg.MessageType.SessionEnd)
                    {
                        Assert.Equal("MaxSessionCountExceeded", reply.StringContent);
                        Assert.True(peer.Closed());
                        break;
                    }
                    // Bounds the loop. With MaxSessions 3, peers 1 to 3 may be accepted, and a 4th
                    // accepted peer fails here instead of looping on.
                    Assert.True(customers.Count <= ServerFixture.MaxSessions, "no refusal past the licensed count");
                }
            }
            finally
            {
                // Every peer opened, the refused one included, is ended even when an assertion
                // fails, so later tests start from a lower session count.
                customers.ForEach(c => c.End());
            }
        }

        [Fact]
        public void AgentAnswersAndTheChatIsRelayedUntilTheAgentEndsIt()
        {
            int sid;
            using (var customer = Peer.Customer(Params("billing"), out sid))
            {
                customer.Send(MSMsg.MessageType.CALLAGENTREQUEST, (uint)sid, "");
                customer.Expect(MSMsg.MessageType.CHATQUEUED);
                // History sent while the customer is still queued must reach the agent right after
                // the agent's SessionStart.
                customer.Send(MSMsg.MessageType.ChatHistory, (uint)sid, "history-1");
                using (var agent = Peer.Agent(sid, "a1"))
                {
                    // The agent gets the customer's parameters, then the history. The customer
                    // gets a SessionStart naming the agent by the id given to Peer.Agent.
                    Assert.Equal("billing", JObject.Parse(agent.Expect(MSMsg.MessageType.SessionStart).StringContent)["Intent"]);
                    Assert.Equal("history-1", agent.Expect(MSMsg.MessageType.ChatHistory).StringContent);
                    Assert.Equal("a1", JObject.Parse(customer.Expect(MSMsg.MessageType.SessionStart).StringContent)["id"]);

                    customer.Send(MSMsg.MessageType.CHAT, (uint)sid, "hello");
                    var text = agent.Expect(MSMsg.MessageType.SendingChatText);
                    // Customer CHAT reaches the agent as SendingChatText with From "0". Agent text
                    // returns to the customer as CHAT.
                    Assert.Equal(new[] { "hello", "0" }, new[] { text.StringContent, text.From });
                    agent.Send(MSMsg.MessageType.SendingChatText, (uint)sid, "hi there");
                    Assert.Equal("hi there", customer.Expect(MSMsg.MessageType.CHAT).StringContent);

                    // A supervisor on 9002 looks the session up by sid. The success reply carries
                    // the customer's SessionId in GroupID.
                    using (var supervisor = new Peer(9002))
                    {
                        supervisor.Send(MSMsg.MessageType.GetSessionDetails, (uint)sid, "");
                        var details = supervisor.Expect(MSMsg.MessageType.GetSessionDetailsSuccessResponse, MSMsg.MessageType.GetSessionDetailsResponse);
                        Assert.Equal(MSMsg.MessageType.GetSessionDetailsSuccessResponse, details.Type);
                        Assert.Equal(m_Fixture.Server.GetCustomer(sid).SessionId, details.GroupID);
                    }

                    // The agent's SessionEnd text reaches the customer unchanged. Leaving the
                    // inner using then drops the agent, after which the customer is told all
                    // agents are gone and is closed.
                    agent.Send(MSMsg.MessageType.SessionEnd, (uint)sid, "done");
                    Assert.Equal("done", customer.Expect(MSMsg.MessageType.SessionEnd).StringContent);
                }
                Assert.Equal("All agents disconnected", customer.Expect(MSMsg.MessageType.ClientDisconnected).StringContent);
                Assert.True(customer.Closed());
            }
        }

        [Fact]
        public void CustomerEndingTheSessionClosesTheAgent()
        {
            int sid;
            // Not in a using, because the customer's End is the step under test.
            var customer = Peer.Customer(Params("default"), out sid);
            customer.Send(MSMsg.MessageType.CALLAGENTREQUEST, (uint)sid, "");
            customer.Expect(MSMsg.MessageType.CHATQUEUED);
            using (var agent = Peer.Agent(sid, "a2"))
            {
                customer.Expect(MSMsg.MessageType.SessionStart);
                customer.End();
                // The customer ending the session must reach the agent as SessionEnd with "bye",
                // and the agent's socket must close.
                Assert.Equal("bye", agent.Expect(MSMsg.MessageType.SessionEnd).StringContent);
                Assert.True(agent.Closed());
            }
        }

        [Fact]
        public void OfflineModeHandsCustomerTrafficToTheAltHooks()
        {
            // Offline mode is switched on through the live configuration item and switched off
            // again in finally.
            var offline = ConfigStore.Instance.Get("enable.offlinemode");
            offline.value = "true";
            try
            {
                using (var customer = new Peer(9001))
                {
                    customer.Send(MSMsg.MessageType.SessionStart, 0, Params("default").ToString());
                    MSMsg received;
                    // With offline mode on, the customer's SessionStart must appear in the
                    // fixture's OfflineMessages queue within 5000 ms.
                    Assert.True(m_Fixture.OfflineMessages.TryTake(out received, 5000));
                    Assert.Equal(MSMsg.MessageType.SessionStart, received.Type);
                }
            }
            finally
            {
                offline.value = "false";
            }
        }

        [Fact]
        public void SocialMediaSessionUsesTheSocialMediaHandler()
        {
            int sid;
            using (var customer = Peer.Customer(Params("billing", extra: new { comm_path = "smm" }), out sid))
            {
                // comm_path merged into the parameters must be kept as the session's CommPath.
                Assert.Equal("smm", m_Fixture.Server.GetCustomer(sid).SessionInfo.CommPath);
                customer.End();
            }
        }
    }
}

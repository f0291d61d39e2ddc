/*
 * Drives a session through conference, transfer, agent drop, customer reconnect and timeout.
 * RoutingTests.Bridged returns a customer peer bridged to a first agent, with that agent and the
 * session id as out values. Tests that depend on a timer set it through ServerFixture.WithConfig
 * and then sleep past it. A session that still relays afterwards shows the timer did not end it.
 */
using System.Threading;
using Newtonsoft.Json.Linq;
using TpmsInterconnect;
using Xunit;

namespace TextchatServer.Tests
{
    // Conference, transfer, the wait for a dropped agent, reconnect and timeout.
    [Collection("server")]
    public class LifecycleTests
    {
        private readonly ServerFixture m_Fixture;

        public LifecycleTests(ServerFixture fixture)
        {
            m_Fixture = fixture;
        }

        [Fact]
        public void SecondAgentJoinsAndAnAgentThatLeavesIsAnnounced()
        {
            Peer first;
            int sid;
            var customer = RoutingTests.Bridged("billing", "conf-1", out first, out sid);
            using (var second = Peer.Agent(sid, "conf-2"))
            {
                // A joining agent gets the customer's parameters and the history, then a
                // SessionStart for the agent already present. The first agent and the customer
                // each get a SessionStart naming the newcomer.
                Assert.Equal("billing", (string)JObject.Parse(second.Expect(MSMsg.MessageType.SessionStart).StringContent)["Intent"]);
                second.Expect(MSMsg.MessageType.ChatHistory);
                Assert.Equal("conf-1", (string)JObject.Parse(second.Expect(MSMsg.MessageType.SessionStart).StringContent)["id"]);
                Assert.Equal("conf-2", (string)JObject.Parse(first.Expect(MSMsg.MessageType.SessionStart).StringContent)["id"]);
                Assert.Equal("conf-2", (string)JObject.Parse(customer.Expect(MSMsg.MessageType.SessionStart).StringContent)["id"]);

                // ClientDisconnected from one agent removes only that agent. The others get
                // RemoveSessionMember with its reason and From set to its id, and the leaving
                // agent is closed.
                first.Send(MSMsg.MessageType.ClientDisconnected, (uint)sid, "left");
                var removed = second.Expect(MSMsg.MessageType.RemoveSessionMember);
                Assert.Equal(new[] { "left", "conf-1" }, new[] { removed.StringContent, removed.From });
                Assert.Equal("left", customer.Expect(MSMsg.MessageType.RemoveSessionMember).StringContent);
                Assert.True(first.Closed());
                customer.End();
            }
        }

        [Fact]
        public void BlindTransferToAQueueKeepsTheCustomerForTheNextAgent()
        {
            // A 1000 ms transfer timeout against the 1500 ms sleep below: the timer must not close
            // a session a new agent has taken.
            ServerFixture.WithConfig("blindtransfer.timeout", "1000", () =>
            {
                Peer first;
                int sid;
                var customer = RoutingTests.Bridged("billing", "bt-1", out first, out sid);
                string sessionId = m_Fixture.Server.GetCustomer(sid).SessionId;
                // The content asks for a requeue to 7001. For sid 12 and session id "s", the
                // customer's SendReQueue must read 7001,4,12,s,,4.
                first.Send(MSMsg.MessageType.ClientDisconnected, (uint)sid, "BLIND_TRANSFER_Q|7001|3");
                Assert.Equal("7001,4," + sid + "," + sessionId + ",,4", customer.Expect(MSMsg.MessageType.SendReQueue).StringContent);
                Assert.Equal("BLIND_TRANSFER_Q", customer.Expect(MSMsg.MessageType.RemoveSessionMember).StringContent);
                using (var next = Peer.Agent(sid, "bt-2"))
                {
                    Assert.Equal("bt-2", (string)JObject.Parse(customer.Expect(MSMsg.MessageType.SessionStart).StringContent)["id"]);
                    Thread.Sleep(1500);
                    customer.Send(MSMsg.MessageType.CHAT, (uint)sid, "still here");
                    Assert.Equal("still here", next.Expect(MSMsg.MessageType.SendingChatText).StringContent);
                    customer.End();
                }
            });
        }

        [Fact]
        public void DroppedAgentThatComesBackInTimeKeepsTheSession()
        {
            // The agent reconnects under the same id well inside 1500 ms. After a 2000 ms sleep,
            // past that timeout, the session must still relay.
            ServerFixture.WithConfig("agent.timeout", "1500", () =>
            {
                Peer agent;
                int sid;
                var customer = RoutingTests.Bridged("billing", "drop-1", out agent, out sid);
                // The first agent's connection is dropped, and a new peer connects with the same
                // agent id.
                agent.Dispose();
                using (var back = Peer.Agent(sid, "drop-1"))
                {
                    // The returning agent is sent the history again.
                    back.Expect(MSMsg.MessageType.ChatHistory);
                    Thread.Sleep(2000);
                    customer.Send(MSMsg.MessageType.CHAT, (uint)sid, "welcome back");
                    Assert.Equal("welcome back", back.Expect(MSMsg.MessageType.SendingChatText).StringContent);
                    customer.End();
                }
            });
        }

        [Fact]
        public void CustomerReconnectsWithItsIdAndGetsWhatWasBuffered()
        {
            Peer agent;
            int sid;
            var customer = RoutingTests.Bridged("billing", "rc-agent", out agent, out sid);
            // The customer disappears. After a short pause the agent writes text, which must be
            // held for the customer's return.
            customer.Dispose();
            Thread.Sleep(300);
            agent.Send(MSMsg.MessageType.SendingChatText, (uint)sid, "while you were away");

            using (var wrong = new Peer(9001))
            {
                // UserReconnect carries an encrypted customer id. One that does not match the
                // session ends the attempt with "Param does not match" and closes the socket.
                wrong.Send(MSMsg.MessageType.UserReconnect, (uint)sid, Crypt.Instance.Encrypt("someone else"));
                Assert.Equal("Param does not match", wrong.Expect(MSMsg.MessageType.SessionEnd).StringContent);
                Assert.True(wrong.Closed());
            }
            var again = new Peer(9001);
            // C1 is the cif Params used, so this reconnect resumes the session and first replays
            // the held text as CHAT.
            again.Send(MSMsg.MessageType.UserReconnect, (uint)sid, Crypt.Instance.Encrypt("C1"));
            Assert.Equal("while you were away", again.Expect(MSMsg.MessageType.CHAT).StringContent);
            again.Send(MSMsg.MessageType.CHAT, (uint)sid, "I am back");
            Assert.Equal("I am back", agent.Expect(MSMsg.MessageType.SendingChatText).StringContent);
            again.End();
            agent.Dispose();
        }

        [Fact]
        public void CustomerThatDoesNotComeBackIsClosedWithItsAgents()
        {
            // With session.timeout set to 1, the disconnected customer does not return in time.
            // Its agent is closed and the customer entry is removed.
            ServerFixture.WithConfig("session.timeout", "1", () =>
            {
                Peer agent;
                int sid;
                var customer = RoutingTests.Bridged("billing", "to-agent", out agent, out sid);
                customer.Dispose();
                Assert.True(agent.Closed());
                Assert.Null(m_Fixture.Server.GetCustomer(sid));
            });
        }
    }
}

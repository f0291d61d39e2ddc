/*
 * Check self-service turned on by enable_autoresp in the session parameters: the greeting, the
 * answers to known texts, the handover to an agent with the whole exchange as chat history, the
 * order of replies to texts sent before the greeting is read, and an "assist" intent being
 * answered by the in-built agent with no agent client connected.
 */
using Newtonsoft.Json.Linq;
using TpmsInterconnect;
using Xunit;

namespace TextchatServer.Tests
{
    // Self-service through the action engine, and the in-built agent.
    [Collection("server")]
    public class SelfServiceTests
    {
        [Fact]
        public void SelfServiceRepliesUntilARoutingTextThenAnAgentGetsTheHistory()
        {
            int sid;
            using (var customer = Peer.Customer(ChatTests.Params("billing", extra: new { enable_autoresp = true }), out sid))
            {
                // The greeting arrives as SystemMsg before any text is sent, and every CHAT is
                // acknowledged by an APPLICATION message holding textRecvdAck before its reply.
                Assert.StartsWith("Hello, I am the virtual assistant.", customer.Expect(MSMsg.MessageType.SystemMsg).StringContent);
                customer.Send(MSMsg.MessageType.CHAT, (uint)sid, "what are your hours?");
                Assert.Contains("textRecvdAck", customer.Expect(MSMsg.MessageType.APPLICATION).StringContent);
                Assert.Equal("We are open from 8am to 8pm, Monday to Saturday.", customer.Expect(MSMsg.MessageType.SystemMsg).StringContent);
                customer.Send(MSMsg.MessageType.CHAT, (uint)sid, "I want an agent");
                Assert.Contains("textRecvdAck", customer.Expect(MSMsg.MessageType.APPLICATION).StringContent);
                Assert.StartsWith("6002,", customer.Expect(MSMsg.MessageType.CHATQUEUED).StringContent);
                using (var agent = Peer.Agent(sid, "ss-agent"))
                {
                    // The agent's SessionStart carries chathistory as lines prefixed "Self
                    // service: " or "Customer: ", in the order they were exchanged, the greeting
                    // included.
                    var history = JObject.Parse(agent.Expect(MSMsg.MessageType.SessionStart).StringContent)["chathistory"];
                    Assert.Equal(new[] { "Self service: Hello, I am the virtual assistant. Ask me about opening hours or balance, or say agent.",
                        "Customer: what are your hours?", "Self service: We are open from 8am to 8pm, Monday to Saturday.", "Customer: I want an agent" },
                        history.ToObject<string[]>());
                    customer.Expect(MSMsg.MessageType.SessionStart);
                    customer.End();
                }
            }
        }

        [Fact]
        public void TextsSentAtOnceAreAnsweredInTheirOrder()
        {
            // The texts race the greeting to the thread pool: a few rounds show a lost order
            for (int i = 0; i < 25; i++)
            {
                int sid;
                // Both texts are sent before the greeting is read, and the replies must still
                // follow the greeting in the order the texts were sent.
                using (var customer = Peer.Customer(ChatTests.Params("billing", extra: new { enable_autoresp = true }), out sid))
                {
                    customer.Send(MSMsg.MessageType.CHAT, (uint)sid, "what are your hours?");
                    customer.Send(MSMsg.MessageType.CHAT, (uint)sid, "my balance?");
                    Assert.StartsWith("Hello, I am the virtual assistant.", customer.Expect(MSMsg.MessageType.SystemMsg).StringContent);
                    Assert.StartsWith("We are open", customer.Expect(MSMsg.MessageType.SystemMsg).StringContent);
                    Assert.StartsWith("You can see your balance", customer.Expect(MSMsg.MessageType.SystemMsg).StringContent);
                    customer.End();
                }
            }
        }

        [Fact]
        public void InBuiltAgentAnswersACustomerWhoseIntentMapsToIt()
        {
            int sid;
            using (var customer = Peer.Customer(ChatTests.Params("assist"), out sid))
            {
                customer.Send(MSMsg.MessageType.CALLAGENTREQUEST, (uint)sid, "");
                // SessionStart arrives with id "inbuilt-<sid>" without any agent connecting, and
                // the in-built agent's reply comes as CHAT, not SystemMsg.
                Assert.Equal("inbuilt-" + sid, (string)JObject.Parse(customer.Expect(MSMsg.MessageType.SessionStart).StringContent)["id"]);
                customer.Send(MSMsg.MessageType.CHAT, (uint)sid, "my balance?");
                Assert.Equal("You can see your balance in the app under Accounts.", customer.Expect(MSMsg.MessageType.CHAT).StringContent);
                customer.End();
            }
        }
    }
}

/*
 * Checks how replies from outside services shape routing and callbacks. Queued starts a customer
 * with the given parameters, asks for an agent and returns the reply type name and content: either
 * the CHATQUEUED skill list or a SYSTEMCALLBACKNOTIFY reason. ServerFixture.WithConfig runs a
 * delegate with a configuration item set, here pointing service URLs at an unreachable port.
 * ServerFixture.Callbacks returns the recorded callback lines, which the tests match by substring.
 */
using TpmsInterconnect;
using Xunit;

namespace TextchatServer.Tests
{
    // VDN lookup, CSO checks and callback recording against the outside-services stand-in.
    [Collection("server")]
    public class ExtServiceTests
    {
        /// <summary>
        /// Without extra, the CSO check is turned on. Any extra replaces that default entirely, so
        /// new { chatmode = "VIDEO" } runs with the check off, the Params default. The customer is
        /// ended before either reply is returned.
        /// </summary>
        private static string[] Queued(string intent, object extra = null)
        {
            int sid;
            using (var customer = Peer.Customer(ChatTests.Params(intent, extra: extra ?? new { enable_csocheck = true }), out sid))
            {
                customer.Send(MSMsg.MessageType.CALLAGENTREQUEST, (uint)sid, "");
                var reply = customer.Expect(MSMsg.MessageType.CHATQUEUED, MSMsg.MessageType.SYSTEMCALLBACKNOTIFY);
                customer.End();
                return new[] { reply.Type.ToString(), reply.StringContent };
            }
        }

        [Fact]
        public void VdnFromTheServiceBecomesTheSkillAndFailuresKeepTheMappedSkill()
        {
            // Billing maps to 6002, or 6012 with chatmode VIDEO. The unknown and garbled intents
            // both end on 5001.
            Assert.StartsWith("6002,", Queued("billing")[1]);
            Assert.StartsWith("6012,", Queued("billing", new { chatmode = "VIDEO" })[1]);
            Assert.StartsWith("5001,", Queued("unknown", new { enable_csocheck = false })[1]);
            Assert.StartsWith("5001,", Queued("garbled", new { enable_csocheck = false })[1]);
            // With only the first VDN URL unreachable, billing still gets 6002. With both
            // unreachable, it falls back to 5002.
            ServerFixture.WithConfig("vdnsrv.url.1", "http://127.0.0.1:1/vdn", () => Assert.StartsWith("6002,", Queued("billing")[1]));
            ServerFixture.WithConfig("vdnsrv.url.1", "http://127.0.0.1:1/vdn", () => ServerFixture.WithConfig("vdnsrv.url.2", "http://127.0.0.1:1/vdn",
                () => Assert.StartsWith("5002,", Queued("billing")[1])));
        }

        [Fact]
        public void CsoCheckRoutesOnStaffedQueuesAndOtherwiseRecordsASystemCallback()
        {
            // With the CSO check on, only tmaconly is queued. The others get a system callback
            // notice whose content names the reason.
            Assert.Equal("CHATQUEUED", Queued("tmaconly")[0]);
            Assert.Equal(new[] { "SYSTEMCALLBACKNOTIFY", "NoStaffedAgents" }, Queued("default"));
            Assert.Equal(new[] { "SYSTEMCALLBACKNOTIFY", "QueueIsTooBig" }, Queued("busy"));
            Assert.Equal(new[] { "SYSTEMCALLBACKNOTIFY", "ErrorInGetAgentDetails" }, Queued("nodata"));
            // The refusal for default is also recorded as a system callback line on skill 5001.
            Assert.Contains(ServerFixture.Callbacks(), line => line.Contains(";system|5001|default|"));
        }

        [Fact]
        public void CustomerCallbackInQueueIsRecordedOrRefused()
        {
            int sid;
            using (var customer = Peer.Customer(ChatTests.Params("billing", cif: "CB1"), out sid))
            {
                // CREATESIPCALL asks for a callback at a time and number. CUSTCALLBACK content "0"
                // means recorded, "1" refused.
                customer.Send(MSMsg.MessageType.CREATESIPCALL, (uint)sid, "{ \"time\": \"18:00\", \"number\": \"5550111\" }");
                Assert.Equal("0", customer.Expect(MSMsg.MessageType.CUSTCALLBACK).StringContent);
                // The line carries the number twice, user origin on skill 5002 with the intent,
                // and ends with the cif CB1 twice.
                Assert.Contains(ServerFixture.Callbacks(), line => line.Contains(";5550111;5550111;textchatserver;user|5002|billing|") && line.EndsWith(";CB1;CB1;na"));

                // With both dialer URLs unreachable, the request is refused with "1".
                ServerFixture.WithConfig("dialer.url.1", "http://127.0.0.1:1/dialer", () => ServerFixture.WithConfig("dialer.url.2", "http://127.0.0.1:1/dialer", () =>
                {
                    customer.Send(MSMsg.MessageType.CREATESIPCALL, (uint)sid, "{ \"time\": \"18:00\", \"number\": \"5550112\" }");
                    Assert.Equal("1", customer.Expect(MSMsg.MessageType.CUSTCALLBACK).StringContent);
                }));
                // With bypass.callback on, the answer is still "0", but no line is written, as the
                // DoesNotContain check below confirms for 5550113.
                ServerFixture.WithConfig("bypass.callback", "true", () =>
                {
                    customer.Send(MSMsg.MessageType.CREATESIPCALL, (uint)sid, "{ \"time\": \"18:00\", \"number\": \"5550113\" }");
                    Assert.Equal("0", customer.Expect(MSMsg.MessageType.CUSTCALLBACK).StringContent);
                });
                Assert.DoesNotContain(ServerFixture.Callbacks(), line => line.Contains("5550113"));
                customer.End();
            }
        }

        [Fact]
        public void CallbackInSessionFromCustomerOrAgentReachesBothSides()
        {
            int sid;
            using (var customer = Peer.Customer(ChatTests.Params("billing"), out sid))
            {
                customer.Send(MSMsg.MessageType.CALLAGENTREQUEST, (uint)sid, "");
                customer.Expect(MSMsg.MessageType.CHATQUEUED);
                using (var agent = Peer.Agent(sid, "cb-agent"))
                {
                    customer.Expect(MSMsg.MessageType.SessionStart);
                    // A callback asked for by the customer in a live session is acknowledged to
                    // both sides with SendingCallbackAck. One asked for by the agent is confirmed
                    // to both with SendingCallbackDone.
                    customer.Send(MSMsg.MessageType.SendingCallback, (uint)sid, "{ \"time\": \"now\", \"number\": \"5550121\" }");
                    Assert.Equal("0", customer.Expect(MSMsg.MessageType.SendingCallbackAck).StringContent);
                    Assert.Equal("0", agent.Expect(MSMsg.MessageType.SendingCallbackAck).StringContent);
                    agent.Send(MSMsg.MessageType.SendingCallback, (uint)sid, "{ \"time\": \"now\", \"number\": \"5550122\" }");
                    Assert.Equal("0", customer.Expect(MSMsg.MessageType.SendingCallbackDone).StringContent);
                    Assert.Equal("0", agent.Expect(MSMsg.MessageType.SendingCallbackDone).StringContent);
                    // The agent's request is recorded with agent origin, skill 6002, the intent
                    // and the agent id.
                    Assert.Contains(ServerFixture.Callbacks(), line => line.Contains("5550122") && line.Contains(";agent|6002|billing|cb-agent|"));
                    customer.End();
                }
            }
        }
    }
}

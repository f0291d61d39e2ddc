/*
 * Drives a running chat server over TCP through Peer clients and checks how a customer who asks
 * for an agent is routed. The tests cover work-queue add and remove logging, the sip and ms route
 * paths, the monitor on port 9005 that relays JSON control messages, agent requeue requests, queue
 * positions, and QueueSync traffic with peer servers. Every class in the "server" collection
 * shares one server, so config is changed only through ServerFixture.WithConfig or rconfig
 * commands that are undone in finally blocks. Queued and Bridged set up the customer, and
 * Peer.Expect reads forward to the next message of a type.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using TpmsInterconnect;
using Xunit;

namespace TextchatServer.Tests
{
    // Routing paths, media-server monitors, requeue, queue positions and queue sync.
    [Collection("server")]
    public class RoutingTests
    {
        /// <summary>
        /// The one fixture xUnit builds for the "server" collection; it holds the server whose
        /// customer records the tests read.
        /// </summary>
        private readonly ServerFixture m_Fixture;

        public RoutingTests(ServerFixture fixture)
        {
            m_Fixture = fixture;
        }

        private static Peer Queued(string intent, out int sid, out string queued)
        {
            // Peer.Customer returns once the server has answered with MEDIASERVERSTART, and sid is
            // the short session id taken from that answer.
            var customer = Peer.Customer(ChatTests.Params(intent), out sid);
            customer.Send(MSMsg.MessageType.CALLAGENTREQUEST, (uint)sid, "");
            // The content is a comma-separated string whose fields the tests check; on the sip
            // path it has the form "6002,-1,<sid>,...,1".
            queued = customer.Expect(MSMsg.MessageType.CHATQUEUED).StringContent;
            return customer;
        }

        /// <summary>
        /// Connecting an agent with the short sid makes the server send that agent ChatHistory and
        /// the customer SessionStart, and waiting for both ensures the bridge is complete before
        /// the caller sends anything; internal so that other test classes can use it.
        /// </summary>
        internal static Peer Bridged(string intent, string agentId, out Peer agent, out int sid)
        {
            string queued;
            var customer = Queued(intent, out sid, out queued);
            agent = Peer.Agent(sid, agentId);
            agent.Expect(MSMsg.MessageType.ChatHistory);
            customer.Expect(MSMsg.MessageType.SessionStart);
            return customer;
        }

        private static MSMsg Control(object json, string to = null)
        {
            // Serializes the anonymous object with JObject.FromObject; To stays null unless the
            // caller names a recipient.
            return new MSMsg { Type = MSMsg.MessageType.JSONControl, StringContent = JObject.FromObject(json).ToString(), To = to };
        }

        [Fact]
        public void WorkQueueItemIsAddedAndRemovedOnTimeoutOrDisconnect()
        {
            // A timeout of "1" makes the queued customer time out while the test waits, and it
            // ends with SYSTEMCALLBACKNOTIFY "TimedOutInQueue".
            ServerFixture.WithConfig("workqueue.timeout", "1", () =>
            {
                int sid;
                string queued;
                using (var customer = Queued("unknown", out sid, out queued))
                {
                    // The log lines use the server's own session id, not the short sid, so it is
                    // read from the server's customer record.
                    string sessionId = m_Fixture.Server.GetCustomer(sid).SessionId;
                    Assert.Equal("TimedOutInQueue", customer.Expect(MSMsg.MessageType.SYSTEMCALLBACKNOTIFY).StringContent);
                    Assert.True(ServerFixture.LogShows("Work item added: textchat skill=5001 id=" + sessionId));
                    Assert.True(ServerFixture.LogShows("Work item removed: textchat id=" + sessionId + " channel=chatserver reason=QueueTimedout"));
                    customer.End();
                }
            });
            // This part runs after the timeout is restored, so only End removes the work item, and
            // the log gives the reason CustomerDisconnected.
            int sid2;
            string queued2;
            var gone = Queued("unknown", out sid2, out queued2);
            string sessionId2 = m_Fixture.Server.GetCustomer(sid2).SessionId;
            gone.End();
            Assert.True(ServerFixture.LogShows("Work item removed: textchat id=" + sessionId2 + " channel=chatserver reason=CustomerDisconnected"));
        }

        [Fact]
        public void SipRoutePlacesTheCallAndFailsWithoutAPbxAddress()
        {
            ServerFixture.WithConfig("routepath", "sip", () =>
            {
                int sid;
                string queued;
                using (var customer = Queued("billing", out sid, out queued))
                {
                    Assert.StartsWith("6002,-1," + sid + ",", queued);
                    Assert.EndsWith(",,1", queued);
                    Assert.True(ServerFixture.LogShows("Call placed to 127.0.0.1:5060: sid=" + sid + " ext=6002"));
                    customer.End();
                }
                // Clearing both pbx addresses leaves nowhere to place the call, so the next
                // request ends with InternalServerError; the finally block sets both back so that
                // later tests still have an address.
                Assert.Equal("OK", ServerFixture.Rconfig("set pbx1.addr"));
                Assert.Equal("OK", ServerFixture.Rconfig("set pbx2.addr"));
                try
                {
                    // Peer.Customer is used here instead of Queued because no CHATQUEUED arrives
                    // on this path.
                    using (var customer = Peer.Customer(ChatTests.Params("billing"), out sid))
                    {
                        customer.Send(MSMsg.MessageType.CALLAGENTREQUEST, (uint)sid, "");
                        Assert.Equal("InternalServerError", customer.Expect(MSMsg.MessageType.SYSTEMCALLBACKNOTIFY).StringContent);
                        customer.End();
                    }
                }
                finally
                {
                    ServerFixture.Rconfig("set pbx1.addr 127.0.0.1");
                    ServerFixture.Rconfig("set pbx2.addr 127.0.0.1");
                }
            });
        }

        [Fact]
        public void MediaServerRouteAsksTheMonitorWhoseAnswerDecides()
        {
            ServerFixture.WithConfig("routepath", "ms", () =>
            {
                int sid;
                string queued;
                using (var customer = Queued("billing", out sid, out queued))
                {
                    // With the monitor disabled, the ms path logs the failure, sends SessionEnd
                    // "closed" and then closes the connection.
                    Assert.True(ServerFixture.LogShows("{" + sid + "} Failed to make SIP call via Media Server. Media Server disabled"));
                    Assert.Equal("closed", customer.Expect(MSMsg.MessageType.SessionEnd).StringContent);
                    Assert.True(customer.Closed());
                }
                Assert.Equal("OK", ServerFixture.Rconfig("set enable.avmonitor true"));
                try
                {
                    // Once enable.avmonitor is true, the server sends its bridge requests to the
                    // client on port 9005, and this Peer plays that monitor.
                    using (var monitor = new Peer(9005))
                    {
                        // Each status the monitor answers with maps to the notice the customer
                        // should get: timeout and end give TimedOutInQueue, and failed gives
                        // InternalServerError.
                        foreach (var answer in new Dictionary<string, string> { ["timeout"] = "TimedOutInQueue", ["failed"] = "InternalServerError", ["end"] = "TimedOutInQueue" })
                        {
                            using (var customer = Queued("billing", out sid, out queued))
                            {
                                JObject bridge;
                                // A bye for the customer of the previous round can come first, so
                                // messages are read until one is not a bye.
                                do bridge = JObject.Parse(monitor.Expect(MSMsg.MessageType.JSONControl).StringContent);
                                while ((string)bridge["type"] == "bye");
                                Assert.Equal(new[] { "bridge", sid.ToString(), "6002" }, new[] { (string)bridge["type"], (string)bridge["ani"], (string)bridge["vdn"] });
                                // The answer repeats the bridge id so the server can match it to
                                // the request it sent.
                                monitor.Send(Control(new { type = "bridge", id = bridge["id"], status = answer.Key }));
                                Assert.Equal(answer.Value, customer.Expect(MSMsg.MessageType.SYSTEMCALLBACKNOTIFY).StringContent);
                                customer.End();
                            }
                        }
                    }
                }
                finally
                {
                    ServerFixture.Rconfig("set enable.avmonitor false");
                }
            });
        }

        [Fact]
        public void MonitorTakesControlMessagesOfASessionAndSendsItsOwn()
        {
            // The monitor stays enabled for the whole test, and the finally block switches it off
            // again.
            Assert.Equal("OK", ServerFixture.Rconfig("set enable.avmonitor true"));
            try
            {
                using (var monitor = new Peer(9005))
                {
                    Peer agent;
                    int sid;
                    var customer = Bridged("billing", "m-agent", out agent, out sid);
                    string sessionId = m_Fixture.Server.GetCustomer(sid).SessionId;

                    customer.Send(Control(new { type = "offer", sdp = "v=0" }));
                    // The customer's offer goes to the monitor instead of the agent, with from set
                    // to "0" and the server's session id added; holdav, next, reaches both the
                    // monitor and the agent.
                    var redirected = JObject.Parse(monitor.Expect(MSMsg.MessageType.JSONControl).StringContent);
                    Assert.Equal(new[] { "offer", "0", sessionId }, new[] { (string)redirected["type"], (string)redirected["from"], (string)redirected["session"] });
                    customer.Send(Control(new { type = "holdav" }));
                    Assert.Equal("holdav", (string)JObject.Parse(monitor.Expect(MSMsg.MessageType.JSONControl).StringContent)["type"]);
                    Assert.Equal("holdav", (string)JObject.Parse(agent.Expect(MSMsg.MessageType.JSONControl).StringContent)["type"]);

                    // The monitor names a recipient with to ("customer", "agent" or "all") and the
                    // session id; "all" delivers to both sides.
                    monitor.Send(Control(new { type = "status", to = "customer", session = sessionId }));
                    Assert.Equal("status", (string)JObject.Parse(customer.Expect(MSMsg.MessageType.JSONControl).StringContent)["type"]);
                    monitor.Send(Control(new { type = "mute", to = "agent", session = sessionId }));
                    Assert.Equal("mute", (string)JObject.Parse(agent.Expect(MSMsg.MessageType.JSONControl).StringContent)["type"]);
                    monitor.Send(Control(new { type = "notice", to = "all", session = sessionId }));
                    Assert.Equal("notice", (string)JObject.Parse(customer.Expect(MSMsg.MessageType.JSONControl).StringContent)["type"]);
                    Assert.Equal("notice", (string)JObject.Parse(agent.Expect(MSMsg.MessageType.JSONControl).StringContent)["type"]);

                    customer.End();
                    agent.Dispose();
                    // After the customer ends and the agent disconnects, the monitor receives a
                    // bye.
                    Assert.Equal("bye", (string)JObject.Parse(monitor.Expect(MSMsg.MessageType.JSONControl).StringContent)["type"]);
                }
            }
            finally
            {
                ServerFixture.Rconfig("set enable.avmonitor false");
            }
        }

        [Fact]
        public void AgentRequeuesBySipWorkQueueOrMediaServer()
        {
            Peer agent;
            int sid;
            var customer = Bridged("billing", "rq-agent", out agent, out sid);
            string sessionId = m_Fixture.Server.GetCustomer(sid).SessionId;
            // Only ReQueueType changes between requests; every request carries ReQueueValue "7001"
            // and the chat history that is checked on the customer record later.
            Func<string, string> request = type => JObject.FromObject(new { ReQueueType = type, ReQueueValue = "7001", ChatHistory = "agent: hello", eCustDetails = "" }).ToString();

            agent.Send(MSMsg.MessageType.RequeueRequest, (uint)sid, request("sip"));
            // A sip requeue sends the customer "7001,NA,<sid>,<sessionId>,,3", and a wq requeue,
            // next, ends with ",,2".
            Assert.Equal("7001,NA," + sid + "," + sessionId + ",,3", customer.Expect(MSMsg.MessageType.SendReQueue).StringContent);
            agent.Send(MSMsg.MessageType.RequeueRequest, (uint)sid, request("wq"));
            Assert.EndsWith("," + sid + "," + sessionId + ",,2", customer.Expect(MSMsg.MessageType.SendReQueue).StringContent);
            agent.Send(MSMsg.MessageType.RequeueRequest, (uint)sid, request("ms"));
            // An ms requeue fails back to the agent with "Unexpected Error", yet the server has
            // already stored the chat history from the request on the customer record.
            Assert.Equal("Unexpected Error", agent.Expect(MSMsg.MessageType.RequeueRequestFail).StringContent);
            Assert.Equal("agent: hello", m_Fixture.Server.GetCustomer(sid).ChatHistoryMsg.StringContent);
            customer.End();
            agent.Dispose();
        }

        [Fact]
        public void QueuePositionIsAnsweredAndTheCustomersBehindAreToldWhenItChanges()
        {
            // Both settings are nested, so they are restored in reverse order when the action
            // returns or throws.
            ServerFixture.WithConfig("Enable.SessionQueue", "true", () => ServerFixture.WithConfig("NotifyQueueChange", "true", () =>
            {
                int first, second;
                string queued;
                var front = Queued("billing", out first, out queued);
                var behind = Queued("billing", out second, out queued);
                behind.Send(MSMsg.MessageType.REQUESTQUEUEPOSITION, (uint)second, "");
                var position = JObject.Parse(behind.Expect(MSMsg.MessageType.QUEUESTATUSRESPONSE).StringContent);
                // The second customer is at qpos "2" for skill "6002", and the peer server
                // receives an add for it with position "2".
                Assert.Equal(new[] { "2", "6002" }, new[] { (string)position["qpos"], (string)position["skill"] });
                PeerGets("\"sessionId\":\"" + second + "\",\"position\":\"2\",\"action\":\"add\"");

                using (var agent = Peer.Agent(first, "q-agent"))
                {
                    // Once an agent takes the first customer, the one behind is moved to position
                    // 1 by syncQueueStatus, and the peer receives a remove for the first with
                    // position "0".
                    Assert.Equal("6002,1," + second + ",,,5", behind.Expect(MSMsg.MessageType.syncQueueStatus).StringContent);
                    PeerGets("\"sessionId\":\"" + first + "\",\"position\":\"0\",\"action\":\"remove\"");
                    front.End();
                }
                behind.End();

                int outside = 0;
                Peer unlisted = null;
                // With EnableVDNQueue off, the customer is queued with "-1" in place of a
                // position, and ending it sends the peer a remove with position "-1".
                ServerFixture.WithConfig("EnableVDNQueue", "false", () => unlisted = Queued("billing", out outside, out queued));
                Assert.StartsWith("6002,-1,", queued);
                var listed = Queued("billing", out second, out queued);
                unlisted.End();
                PeerGets("\"sessionId\":\"" + outside + "\",\"position\":\"-1\",\"action\":\"remove\"");
                listed.End();
            }));
        }

        // The peer server on SyncQueueServers gets a QueueSync with this content.
        private void PeerGets(string content)
        {
            MSMsg sync;
            // Each take waits up to 5 seconds and fails the test if nothing comes; QueueSyncs
            // without the text are dropped, so a later call cannot see them.
            do Assert.True(m_Fixture.PeerQueueSyncs.TryTake(out sync, 5000), "no QueueSync " + content);
            while (!sync.StringContent.Contains(content));
        }

        [Fact]
        public void QueueIsSyncedWithPeerServers()
        {
            using (var peer = new Peer(9006))
            {
                // The peer on 9006 adds session 888 to queue 7003. The pull answer holds two JSON
                // parts split at '$': session to queue and "P", then queue to sessions. Session
                // 777 comes from the pull the server made at start to the fixture's peer on 9106.
                peer.Send(new MSMsg { Type = MSMsg.MessageType.QueueSync, StringContent = "{\"qid\":\"7003\",\"sessionId\":\"888\",\"position\":\"1\",\"action\":\"add\"}" });
                peer.Send(new MSMsg { Type = MSMsg.MessageType.PullQueueRequest });
                string[] queues = peer.Expect(MSMsg.MessageType.PullQueueResponse).StringContent.Split('$');
                Assert.Contains("\"777\":{\"Item1\":\"7002\",\"Item2\":\"P\"}", queues[0]);
                Assert.Contains("\"888\":{\"Item1\":\"7003\",\"Item2\":\"P\"}", queues[0]);
                Assert.Contains("\"7003\":[888]", queues[1]);
            }
        }
    }
}

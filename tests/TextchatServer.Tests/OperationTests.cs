/*
 * Covers running the server as a service under mono-service, the remote configuration channel
 * through ServerFixture.Rconfig, and statistics triggered by a named event. Log checks go through
 * ServerFixture.LogCount and LogShows. The count of matching lines is taken before acting and
 * passed along, so a line logged earlier does not satisfy the check.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using TpmsInterconnect;
using Xunit;

namespace TextchatServer.Tests
{
    // Service mode, remote configuration and statistics.
    [Collection("server")]
    public class OperationTests
    {
        [Fact]
        public void ServiceStartIsRefusedWithoutLicenceAndStopsCleanly()
        {
            int refusals = ServerFixture.LogCount("Valid License is not found ! Stopping Service");
            // Deleting the lock file first means the PID read below, and the file's later
            // disappearance, belong to this run.
            File.Delete("service.lock");
            Process.Start("mono-service", "-l:service.lock -d:" + Directory.GetCurrentDirectory() + " TextchatServer.exe").WaitForExit();
            Assert.True(ServerFixture.LogShows("Valid License is not found ! Stopping Service", refusals));
            string pid = File.ReadAllText("service.lock").Trim();
            // mono-service catches SIGTERM only once OnStart has returned; before that the signal kills it and leaves the lock
            for (int i = 0; i < 50 && (Convert.ToUInt64(File.ReadAllLines("/proc/" + pid + "/status").First(l => l.StartsWith("SigCgt:")).Substring(7).Trim(), 16) & 0x4000) == 0; i++) Thread.Sleep(100);
            // kill without an option sends SIGTERM. The lock file vanishing within 5 s shows the
            // service stopped itself.
            Process.Start("kill", pid).WaitForExit();
            for (int i = 0; i < 50 && File.Exists("service.lock"); i++) System.Threading.Thread.Sleep(100);
            Assert.False(File.Exists("service.lock"), "the service did not stop");
        }

        [Fact]
        public void RemoteConfigurationReadsAndChangesItemsAndReportsARefusal()
        {
            // A get answers name=value. A refused set answers ERR with the reason, here a value of
            // the wrong type or an unknown item name.
            Assert.Equal("rqdrop.limit=10", ServerFixture.Rconfig("get rqdrop.limit"));
            Assert.Equal("ERR value must be a bool", ServerFixture.Rconfig("set enable.avmonitor maybe"));
            Assert.Equal("ERR no such item", ServerFixture.Rconfig("set no.such.item 1"));
        }

        [Fact]
        public void StatEventLogsTheCustomersAndSessions()
        {
            int sid;
            using (var customer = Peer.Customer(ChatTests.Params("billing"), out sid))
            {
                // Setting the named global event asks the server for statistics. The log must then
                // list this customer as sip:<sid> =>.
                EventWaitHandle.OpenExisting(@"Global\textchat1_textchat_stat_event").Set();
                Assert.True(ServerFixture.LogShows("sip:" + sid + " => "));
                customer.End();
            }
        }
    }
}

using System.Reflection;
using System.ServiceProcess;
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
            var service = new Service();
            typeof(ServiceBase).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { new string[0] });
            typeof(ServiceBase).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, null);
            Assert.Contains("Valid License is not found ! Stopping Service", ServerFixture.Log());
        }

        [Fact]
        public void RemoteConfigurationReadsAndChangesItemsAndReportsARefusal()
        {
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
                EventWaitHandle.OpenExisting(@"Global\textchat1_textchat_stat_event").Set();
                Thread.Sleep(500);
                Assert.Contains("sip:" + sid + " => ", ServerFixture.Log());
                customer.End();
            }
        }
    }
}

/*
 * Test connection that overrides WriteMessage to print each message's content, session id and type
 * to the console. It can also feed a message in through the inherited TestMessageInvoke.
 */
using System;
using TpmsInterconnect;
using Logger;
using System.Net.Sockets;


namespace TextchatServer
{
    class TestMSConnection : MSTcpConnection
    {
        public TestMSConnection() : base(null, 0)
        {           
        }

        public void TestSendMessage(MSMsg msg)
        {
            TestMessageInvoke(msg);
        }

        public override void WriteMessage(MSMsg msg)
        {
            Console.WriteLine("TestMSConnection Received : \n"+ msg.StringContent + " From : " + msg.SessionId.ToString() + " Type : " + msg.Type.ToString() + "\n");
        }
    }
}

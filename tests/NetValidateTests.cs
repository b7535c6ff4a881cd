/*
 * Starts the refusing NetValidate server on a free loopback port. Checks that the client raises a
 * SoapException for both the synchronous call and the Begin/End pair. Each message must repeat the
 * a and b values that were sent.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using Quavano.NetValidate.Client;
using Xunit;

namespace Tests
{
    public class NetValidateTests
    {
        [Fact]
        public void StandInRefusesBothFormsNamingAAndB()
        {
            // Port 0 makes the system pick a free port. The listener is stopped at once, so
            // HttpListener can take that port; the prefix must end with a slash.
            TcpListener m_Free = new TcpListener(IPAddress.Loopback, 0);
            m_Free.Start();
            int m_Port = ((IPEndPoint)m_Free.LocalEndpoint).Port;
            m_Free.Stop();
            string m_Url = "http://127.0.0.1:" + m_Port + "/";
            HttpListener m_Server = NetValidateServer.Program.Start(m_Url);
            try
            {
                NetValidate m_Client = new NetValidate();
                m_Client.Url = m_Url;
                SoapException m_Sync = Assert.Throws<SoapException>(() => m_Client.SoftValidate(11, 22, new byte[] { 1 }));
                Assert.Contains("a=11, b=22", m_Sync.Message);
                IAsyncResult m_Result = m_Client.BeginSoftValidate(33, 44, new byte[] { 2 }, null, null);
                SoapException m_Async = Assert.Throws<SoapException>(() => m_Client.EndSoftValidate(m_Result));
                Assert.Contains("a=33, b=44", m_Async.Message);
            }
            finally
            {
                // Closing the listener stops it. Its accept loop runs on a background thread, so
                // it cannot keep the test process alive.
                m_Server.Close();
            }
        }
    }
}

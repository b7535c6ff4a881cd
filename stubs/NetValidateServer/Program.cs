// 许可证验证服务的替身(stand-in): the licence validation service that NetValidate calls cannot
// be had here. This HttpListener reads the SoftValidate call and, as a licence-server stand-in
// must, always refuses it with a SOAP 1.1 fault that names the a and b it read.
using System;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace NetValidateServer
{
    public static class Program
    {
        public static void Main(string[] v_Args)
        {
            Start(v_Args[0]);
            Console.WriteLine("NetValidateServer: " + v_Args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string v_Prefix)
        {
            HttpListener m_Listener = new HttpListener();
            m_Listener.Prefixes.Add(v_Prefix);
            m_Listener.Start();
            Thread m_Thread = new Thread(delegate ()
            {
                while (m_Listener.IsListening)
                {
                    Refuse(m_Listener.GetContext());
                }
            });
            m_Thread.IsBackground = true;
            m_Thread.Start();
            return m_Listener;
        }

        private static void Refuse(HttpListenerContext v_Context)
        {
            string m_A = "", m_B = "";
            try
            {
                XmlDocument m_Doc = new XmlDocument();
                m_Doc.Load(v_Context.Request.InputStream);
                m_A = m_Doc.GetElementsByTagName("a", "http://www.quavano.example")[0].InnerText;
                m_B = m_Doc.GetElementsByTagName("b", "http://www.quavano.example")[0].InnerText;
            }
            catch (Exception)
            {
                // 不是 SoftValidate 调用: 照样拒绝
            }
            byte[] m_Body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Client</faultcode><faultstring>"
                + SecurityElement.Escape("许可证被拒绝: a=" + m_A + ", b=" + m_B)
                + "</faultstring><detail /></soap:Fault></soap:Body></soap:Envelope>");
            v_Context.Response.StatusCode = 500;
            v_Context.Response.ContentType = "text/xml; charset=utf-8";
            v_Context.Response.OutputStream.Write(m_Body, 0, m_Body.Length);
            v_Context.Response.Close();
        }
    }
}

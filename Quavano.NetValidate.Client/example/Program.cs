/*
 * Calls a NetValidate SOAP service at the URL given as the first argument, once synchronously and
 * once through the Begin/End pair. It prints the returned bytes as Base64, or the message of a
 * SOAP fault.
 */
using System;
using System.Web.Services.Protocols;
using Quavano.NetValidate.Client;

namespace NetValidateExample
{
    class Program
    {
        static void Main(string[] v_Args)
        {
            NetValidate m_Client = new NetValidate();
            m_Client.Url = v_Args[0];
            Show("SoftValidate", delegate { return m_Client.SoftValidate(1001, 2002, new byte[] { 1, 2, 3 }); });
            // Begin only starts the call. EndSoftValidate inside Show waits for it, so a fault
            // surfaces within Show's try block.
            IAsyncResult m_Result = m_Client.BeginSoftValidate(3003, 4004, new byte[] { 4, 5, 6 }, null, null);
            Show("BeginSoftValidate/EndSoftValidate", delegate { return m_Client.EndSoftValidate(m_Result); });
        }

        static void Show(string v_Call, Func<byte[]> v_Validate)
        {
            try
            {
                Console.WriteLine(v_Call + " 通过: " + Convert.ToBase64String(v_Validate()));
            }
            catch (SoapException e)
            {
                Console.WriteLine(v_Call + " 被拒绝: " + e.Message);
            }
        }
    }
}

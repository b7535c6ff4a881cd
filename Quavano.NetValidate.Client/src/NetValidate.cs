/*
 * Calls a remote SOAP operation over HTTP, sending two unsigned 64-bit values and a byte array and
 * getting a byte array back. The synchronous method and the Begin/End pair share the serialization
 * path inherited from SoapHttpClientProtocol, and all of them call the same endpoint held in Url.
 */
namespace Quavano.NetValidate.Client {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="NetValidateSoap", Namespace="http://www.quavano.example")]
    public class NetValidate : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Sets the default endpoint. Callers can assign Url afterwards to target another server
        /// before making any call.
        /// </summary>
        public NetValidate() {
            this.Url = "http://service.quavano.example/netvalidate/NetValidate.asmx";
        }
        
        /// <summary>
        /// With wrapped literal style, the parameters become child elements of one wrapper element
        /// named after the method. The first string is sent as the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quavano.example/SoftValidate", RequestNamespace="http://www.quavano.example", ResponseNamespace="http://www.quavano.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SoftValidate(ulong a, ulong b, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] val) {
            // Invoke matches this array to the parameters of the method named "SoftValidate", so
            // the string and the argument order must match the signature.
            object[] results = this.Invoke("SoftValidate", new object[] {
                        a,
                        b,
                        val});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The callback runs on completion, and
        /// asyncState is returned unchanged to it.
        /// </summary>
        public System.IAsyncResult BeginSoftValidate(ulong a, ulong b, byte[] val, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SoftValidate", new object[] {
                        a,
                        b,
                        val}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginSoftValidate finishes, so it must receive that
        /// IAsyncResult.
        /// </summary>
        public byte[] EndSoftValidate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
    }
}

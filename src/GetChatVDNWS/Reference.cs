using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace TextchatServer.GetChatVDNWS {
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="BasicHttpBinding_ISOI_Callback_Service", Namespace="http://tempuri.org/")]
    public partial class SOI_Callback_Service : SoapHttpClientProtocol {
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/ISOI_Callback_Service/GetChatVDN", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute(IsNullable=true)]
        public string GetChatVDN([XmlElementAttribute(IsNullable=true)] string intent, [XmlElementAttribute(IsNullable=true)] string segment, [XmlElementAttribute(IsNullable=true)] string subSegment, [XmlElementAttribute(IsNullable=true)] string language, [XmlElementAttribute(IsNullable=true)] string custEntType) {
            object[] results = this.Invoke("GetChatVDN", new object[] {
                        intent,
                        segment,
                        subSegment,
                        language,
                        custEntType});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/ISOI_Callback_Service/GetChatVDNEx", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute(IsNullable=true)]
        public VdnDetails GetChatVDNEx([XmlElementAttribute(IsNullable=true)] string intent, [XmlElementAttribute(IsNullable=true)] string segment, [XmlElementAttribute(IsNullable=true)] string subSegment, [XmlElementAttribute(IsNullable=true)] string language, [XmlElementAttribute(IsNullable=true)] string custEntType, [XmlElementAttribute(IsNullable=true)] string chatMode) {
            object[] results = this.Invoke("GetChatVDNEx", new object[] {
                        intent,
                        segment,
                        subSegment,
                        language,
                        custEntType,
                        chatMode});
            return ((VdnDetails)(results[0]));
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SOI_Callback_Service")]
    public partial class VdnDetails {
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        public string Vdn { get; set; }
        
        /// <remarks/>
        public int VdnTimeout { get; set; }
    }
}

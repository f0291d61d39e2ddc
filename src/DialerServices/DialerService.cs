using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace TextchatServer.DialerServices {
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="BasicHttpBinding_IDialerService", Namespace="http://tempuri.org/")]
    public partial class DialerService : SoapHttpClientProtocol {
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/IDialerService/RegisterRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void RegisterRequest([XmlElementAttribute(IsNullable=true)] string sessionID, [XmlElementAttribute(IsNullable=true)] string callerID, [XmlElementAttribute(IsNullable=true)] string phoneNumber, [XmlElementAttribute(IsNullable=true)] string app, [XmlElementAttribute(IsNullable=true)] string para1, [XmlElementAttribute(IsNullable=true)] string para2, [XmlElementAttribute(IsNullable=true)] string para3, [XmlElementAttribute(IsNullable=true)] string uUI, out int RegisterRequestResult, [XmlIgnoreAttribute()] out bool RegisterRequestResultSpecified) {
            object[] results = this.Invoke("RegisterRequest", new object[] {
                        sessionID,
                        callerID,
                        phoneNumber,
                        app,
                        para1,
                        para2,
                        para3,
                        uUI});
            RegisterRequestResult = ((int)(results[0]));
            RegisterRequestResultSpecified = ((bool)(results[1]));
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/RequestQueue")]
    public enum CallBackRequestStatus {
    }
}

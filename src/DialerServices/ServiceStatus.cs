using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
namespace TextchatServer.DialerServices {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dialer")]
    public class ServiceStatus {
        
        private string mainQueueNameField;
        
        private string mainQueueNumberField;
        
        private string mainVDNNameField;
        
        private string mainVDNNumberField;
        
        private QueueStatusModel queueStatusField;
        
        private string serviceNameField;
        
        private string statusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MainQueueName {
            get {
                return this.mainQueueNameField;
            }
            set {
                this.mainQueueNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MainQueueNumber {
            get {
                return this.mainQueueNumberField;
            }
            set {
                this.mainQueueNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MainVDNName {
            get {
                return this.mainVDNNameField;
            }
            set {
                this.mainVDNNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MainVDNNumber {
            get {
                return this.mainVDNNumberField;
            }
            set {
                this.mainVDNNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public QueueStatusModel QueueStatus {
            get {
                return this.queueStatusField;
            }
            set {
                this.queueStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
}

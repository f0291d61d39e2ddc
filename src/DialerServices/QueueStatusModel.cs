using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TextchatServer.DialerServices
{

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/VoiceLibrary")]
    public class QueueStatusModel
    {

        private int availableAgentCountField;

        private bool availableAgentCountFieldSpecified;

        private int cIQField;

        private bool cIQFieldSpecified;

        private string queueIDField;

        private int staffedAgentCountField;

        private bool staffedAgentCountFieldSpecified;

        /// <remarks/>
        public int AvailableAgentCount
        {
            get
            {
                return this.availableAgentCountField;
            }
            set
            {
                this.availableAgentCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvailableAgentCountSpecified
        {
            get
            {
                return this.availableAgentCountFieldSpecified;
            }
            set
            {
                this.availableAgentCountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int CIQ
        {
            get
            {
                return this.cIQField;
            }
            set
            {
                this.cIQField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CIQSpecified
        {
            get
            {
                return this.cIQFieldSpecified;
            }
            set
            {
                this.cIQFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string QueueID
        {
            get
            {
                return this.queueIDField;
            }
            set
            {
                this.queueIDField = value;
            }
        }

        /// <remarks/>
        public int StaffedAgentCount
        {
            get
            {
                return this.staffedAgentCountField;
            }
            set
            {
                this.staffedAgentCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaffedAgentCountSpecified
        {
            get
            {
                return this.staffedAgentCountFieldSpecified;
            }
            set
            {
                this.staffedAgentCountFieldSpecified = value;
            }
        }
    }
}

using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;
using System.Diagnostics;

namespace TextchatServer.DialerServices
{

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/RequestQueue")]
    public class CallBackRequest
    {
        private string appField;

        private string callerIDField;

        private System.DateTime nextDialTimeField;

        private bool nextDialTimeFieldSpecified;

        private string para1Field;

        private string para2Field;

        private string para3Field;

        private string phoneNumberField;

        private System.DateTime requestDateField;

        private bool requestDateFieldSpecified;

        private int sessionIDField;

        private bool sessionIDFieldSpecified;

        private CallBackRequestStatus statusField;

        private bool statusFieldSpecified;

        private string typeField;

        private string uCIDField;

        private string uUIField;

        /// <remarks/>
        [XmlElementAttribute(IsNullable = true)]
        public string App
        {
            get
            {
                return this.appField;
            }
            set
            {
                this.appField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable = true)]
        public string CallerID
        {
            get
            {
                return this.callerIDField;
            }
            set
            {
                this.callerIDField = value;
            }
        }

        /// <remarks/>
        public System.DateTime NextDialTime
        {
            get
            {
                return this.nextDialTimeField;
            }
            set
            {
                this.nextDialTimeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool NextDialTimeSpecified
        {
            get
            {
                return this.nextDialTimeFieldSpecified;
            }
            set
            {
                this.nextDialTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable = true)]
        public string Para1
        {
            get
            {
                return this.para1Field;
            }
            set
            {
                this.para1Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable = true)]
        public string Para2
        {
            get
            {
                return this.para2Field;
            }
            set
            {
                this.para2Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable = true)]
        public string Para3
        {
            get
            {
                return this.para3Field;
            }
            set
            {
                this.para3Field = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable = true)]
        public string PhoneNumber
        {
            get
            {
                return this.phoneNumberField;
            }
            set
            {
                this.phoneNumberField = value;
            }
        }

        /// <remarks/>
        public System.DateTime RequestDate
        {
            get
            {
                return this.requestDateField;
            }
            set
            {
                this.requestDateField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool RequestDateSpecified
        {
            get
            {
                return this.requestDateFieldSpecified;
            }
            set
            {
                this.requestDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int SessionID
        {
            get
            {
                return this.sessionIDField;
            }
            set
            {
                this.sessionIDField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool SessionIDSpecified
        {
            get
            {
                return this.sessionIDFieldSpecified;
            }
            set
            {
                this.sessionIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CallBackRequestStatus Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool StatusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable = true)]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable = true)]
        public string UCID
        {
            get
            {
                return this.uCIDField;
            }
            set
            {
                this.uCIDField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable = true)]
        public string UUI
        {
            get
            {
                return this.uUIField;
            }
            set
            {
                this.uUIField = value;
            }
        }
    }
}

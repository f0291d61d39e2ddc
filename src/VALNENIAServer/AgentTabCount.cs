using System;

namespace TextchatServer.VALNENIAServer
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/DataModel")]
    public class AgentTabCount
    {
        private string channelField;
        private int countField;
        private bool countFieldSpecified;
        private string interactionTypeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Channel
        {
            get
            {
                return this.channelField;
            }
            set
            {
                this.channelField = value;
            }
        }

        public int Count
        {
            get
            {
                return this.countField;
            }
            set
            {
                this.countField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CountSpecified
        {
            get
            {
                return this.countFieldSpecified;
            }
            set
            {
                this.countFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string InteractionType
        {
            get
            {
                return this.interactionTypeField;
            }
            set
            {
                this.interactionTypeField = value;
            }
        }
    }
}

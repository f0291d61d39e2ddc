using System;

namespace TextchatServer.VALNENIAServer
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/DataModel")]
    public class VoiceSkillData
	{

        private int agentAvailableField;

        private bool agentAvailableFieldSpecified;

        private int agentsStaffedField;

        private bool agentsStaffedFieldSpecified;

        private int cIQ_TSField;

        private bool cIQ_TSFieldSpecified;

        private bool cIQ_TS_AchievedField;

        private bool cIQ_TS_AchievedFieldSpecified;

        private int callsInQueueField;

        private bool callsInQueueFieldSpecified;

        private string nameField;

        private string skillField;

        private string skillGroupIdField;

        private int skillLevelField;

        private bool skillLevelFieldSpecified;

        public int AgentAvailable
        {
            get
            {
                return this.agentAvailableField;
            }
            set
            {
                this.agentAvailableField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentAvailableSpecified
        {
            get
            {
                return this.agentAvailableFieldSpecified;
            }
            set
            {
                this.agentAvailableFieldSpecified = value;
            }
        }

        public int AgentsStaffed
        {
            get
            {
                return this.agentsStaffedField;
            }
            set
            {
                this.agentsStaffedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentsStaffedSpecified
        {
            get
            {
                return this.agentsStaffedFieldSpecified;
            }
            set
            {
                this.agentsStaffedFieldSpecified = value;
            }
        }

        public int CIQ_TS
        {
            get
            {
                return this.cIQ_TSField;
            }
            set
            {
                this.cIQ_TSField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CIQ_TSSpecified
        {
            get
            {
                return this.cIQ_TSFieldSpecified;
            }
            set
            {
                this.cIQ_TSFieldSpecified = value;
            }
        }

        public bool CIQ_TS_Achieved
        {
            get
            {
                return this.cIQ_TS_AchievedField;
            }
            set
            {
                this.cIQ_TS_AchievedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CIQ_TS_AchievedSpecified
        {
            get
            {
                return this.cIQ_TS_AchievedFieldSpecified;
            }
            set
            {
                this.cIQ_TS_AchievedFieldSpecified = value;
            }
        }

        public int CallsInQueue
        {
            get
            {
                return this.callsInQueueField;
            }
            set
            {
                this.callsInQueueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CallsInQueueSpecified
        {
            get
            {
                return this.callsInQueueFieldSpecified;
            }
            set
            {
                this.callsInQueueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Skill
        {
            get
            {
                return this.skillField;
            }
            set
            {
                this.skillField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SkillGroupId
        {
            get
            {
                return this.skillGroupIdField;
            }
            set
            {
                this.skillGroupIdField = value;
            }
        }

        public int SkillLevel
        {
            get
            {
                return this.skillLevelField;
            }
            set
            {
                this.skillLevelField = value;
            }
        }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SkillLevelSpecified
		{
			get
			{
				return this.skillLevelFieldSpecified;
			}
			set
			{
				this.skillLevelFieldSpecified = value;
			}
		}
	}
}

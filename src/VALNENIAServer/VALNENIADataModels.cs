namespace TextchatServer.VALNENIAServer
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/DataModel")]
    public class InteractionData
    {

        private int activeTimeField;

        private bool activeTimeFieldSpecified;

        private int acwTimeField;

        private bool acwTimeFieldSpecified;

        private string agentCommentField;

        private string agentIdField;

        private int agentWaitTimeForResponseField;

        private bool agentWaitTimeForResponseFieldSpecified;

        private int agentWaitTimeForResponseCounterField;

        private bool agentWaitTimeForResponseCounterFieldSpecified;

        private System.DateTime callConnectedTimeField;

        private bool callConnectedTimeFieldSpecified;

        private System.DateTime callDisconnectedTimeField;

        private bool callDisconnectedTimeFieldSpecified;

        private string callTypeField;

        private string channelField;

        private System.DateTime closedDateTimeField;

        private bool closedDateTimeFieldSpecified;

        private string closedReasonField;

        private int conferenceCountField;

        private bool conferenceCountFieldSpecified;

        private string conferenceToField;

        private System.DateTime createdDateTimeField;

        private bool createdDateTimeFieldSpecified;

        private string createdReasonField;

        private string directionField;

        private string disconnectReasonField;

        private string dnisField;

        private string dnisNameField;

        private int holdTimeField;

        private bool holdTimeFieldSpecified;

        private string intentField;

        private InteractionAction[] interactionActionsField;

        private string interactionIdField;

        private bool isConferencedField;

        private bool isConferencedFieldSpecified;

        private bool isReconnectedField;

        private bool isReconnectedFieldSpecified;

        private bool isTransferedField;

        private bool isTransferedFieldSpecified;

        private string loginInstanceIDField;

        private string otherDataField;

        private int queueTimeField;

        private bool queueTimeFieldSpecified;

        private string sessionIdField;

        private string skillField;

        private string subChannelField;

        private string subSessionIdField;

        private int transferCountField;

        private bool transferCountFieldSpecified;

        private string transferToField;

        private string trasnferConferenceFromAgentField;

        private string trasnferConferenceFromInteractionField;

        private string userField;

        private InteractionUserData userDataField;

        private string userNameField;

        private int userWaitTimeForResponseField;

        private bool userWaitTimeForResponseFieldSpecified;

        private int userWaitTimeForResponseCounterField;

        private bool userWaitTimeForResponseCounterFieldSpecified;

        /// <remarks/>
        public int ActiveTime
        {
            get
            {
                return this.activeTimeField;
            }
            set
            {
                this.activeTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActiveTimeSpecified
        {
            get
            {
                return this.activeTimeFieldSpecified;
            }
            set
            {
                this.activeTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int AcwTime
        {
            get
            {
                return this.acwTimeField;
            }
            set
            {
                this.acwTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AcwTimeSpecified
        {
            get
            {
                return this.acwTimeFieldSpecified;
            }
            set
            {
                this.acwTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AgentComment
        {
            get
            {
                return this.agentCommentField;
            }
            set
            {
                this.agentCommentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AgentId
        {
            get
            {
                return this.agentIdField;
            }
            set
            {
                this.agentIdField = value;
            }
        }

        /// <remarks/>
        public int AgentWaitTimeForResponse
        {
            get
            {
                return this.agentWaitTimeForResponseField;
            }
            set
            {
                this.agentWaitTimeForResponseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentWaitTimeForResponseSpecified
        {
            get
            {
                return this.agentWaitTimeForResponseFieldSpecified;
            }
            set
            {
                this.agentWaitTimeForResponseFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int AgentWaitTimeForResponseCounter
        {
            get
            {
                return this.agentWaitTimeForResponseCounterField;
            }
            set
            {
                this.agentWaitTimeForResponseCounterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentWaitTimeForResponseCounterSpecified
        {
            get
            {
                return this.agentWaitTimeForResponseCounterFieldSpecified;
            }
            set
            {
                this.agentWaitTimeForResponseCounterFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime CallConnectedTime
        {
            get
            {
                return this.callConnectedTimeField;
            }
            set
            {
                this.callConnectedTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CallConnectedTimeSpecified
        {
            get
            {
                return this.callConnectedTimeFieldSpecified;
            }
            set
            {
                this.callConnectedTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime CallDisconnectedTime
        {
            get
            {
                return this.callDisconnectedTimeField;
            }
            set
            {
                this.callDisconnectedTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CallDisconnectedTimeSpecified
        {
            get
            {
                return this.callDisconnectedTimeFieldSpecified;
            }
            set
            {
                this.callDisconnectedTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CallType
        {
            get
            {
                return this.callTypeField;
            }
            set
            {
                this.callTypeField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public System.DateTime ClosedDateTime
        {
            get
            {
                return this.closedDateTimeField;
            }
            set
            {
                this.closedDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClosedDateTimeSpecified
        {
            get
            {
                return this.closedDateTimeFieldSpecified;
            }
            set
            {
                this.closedDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ClosedReason
        {
            get
            {
                return this.closedReasonField;
            }
            set
            {
                this.closedReasonField = value;
            }
        }

        /// <remarks/>
        public int ConferenceCount
        {
            get
            {
                return this.conferenceCountField;
            }
            set
            {
                this.conferenceCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConferenceCountSpecified
        {
            get
            {
                return this.conferenceCountFieldSpecified;
            }
            set
            {
                this.conferenceCountFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ConferenceTo
        {
            get
            {
                return this.conferenceToField;
            }
            set
            {
                this.conferenceToField = value;
            }
        }

        /// <remarks/>
        public System.DateTime CreatedDateTime
        {
            get
            {
                return this.createdDateTimeField;
            }
            set
            {
                this.createdDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateTimeSpecified
        {
            get
            {
                return this.createdDateTimeFieldSpecified;
            }
            set
            {
                this.createdDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CreatedReason
        {
            get
            {
                return this.createdReasonField;
            }
            set
            {
                this.createdReasonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Direction
        {
            get
            {
                return this.directionField;
            }
            set
            {
                this.directionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DisconnectReason
        {
            get
            {
                return this.disconnectReasonField;
            }
            set
            {
                this.disconnectReasonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Dnis
        {
            get
            {
                return this.dnisField;
            }
            set
            {
                this.dnisField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DnisName
        {
            get
            {
                return this.dnisNameField;
            }
            set
            {
                this.dnisNameField = value;
            }
        }

        /// <remarks/>
        public int HoldTime
        {
            get
            {
                return this.holdTimeField;
            }
            set
            {
                this.holdTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoldTimeSpecified
        {
            get
            {
                return this.holdTimeFieldSpecified;
            }
            set
            {
                this.holdTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Intent
        {
            get
            {
                return this.intentField;
            }
            set
            {
                this.intentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public InteractionAction[] InteractionActions
        {
            get
            {
                return this.interactionActionsField;
            }
            set
            {
                this.interactionActionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string InteractionId
        {
            get
            {
                return this.interactionIdField;
            }
            set
            {
                this.interactionIdField = value;
            }
        }

        /// <remarks/>
        public bool IsConferenced
        {
            get
            {
                return this.isConferencedField;
            }
            set
            {
                this.isConferencedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsConferencedSpecified
        {
            get
            {
                return this.isConferencedFieldSpecified;
            }
            set
            {
                this.isConferencedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool IsReconnected
        {
            get
            {
                return this.isReconnectedField;
            }
            set
            {
                this.isReconnectedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsReconnectedSpecified
        {
            get
            {
                return this.isReconnectedFieldSpecified;
            }
            set
            {
                this.isReconnectedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool IsTransfered
        {
            get
            {
                return this.isTransferedField;
            }
            set
            {
                this.isTransferedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsTransferedSpecified
        {
            get
            {
                return this.isTransferedFieldSpecified;
            }
            set
            {
                this.isTransferedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string LoginInstanceID
        {
            get
            {
                return this.loginInstanceIDField;
            }
            set
            {
                this.loginInstanceIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string OtherData
        {
            get
            {
                return this.otherDataField;
            }
            set
            {
                this.otherDataField = value;
            }
        }

        /// <remarks/>
        public int QueueTime
        {
            get
            {
                return this.queueTimeField;
            }
            set
            {
                this.queueTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QueueTimeSpecified
        {
            get
            {
                return this.queueTimeFieldSpecified;
            }
            set
            {
                this.queueTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SessionId
        {
            get
            {
                return this.sessionIdField;
            }
            set
            {
                this.sessionIdField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SubChannel
        {
            get
            {
                return this.subChannelField;
            }
            set
            {
                this.subChannelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SubSessionId
        {
            get
            {
                return this.subSessionIdField;
            }
            set
            {
                this.subSessionIdField = value;
            }
        }

        /// <remarks/>
        public int TransferCount
        {
            get
            {
                return this.transferCountField;
            }
            set
            {
                this.transferCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransferCountSpecified
        {
            get
            {
                return this.transferCountFieldSpecified;
            }
            set
            {
                this.transferCountFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TransferTo
        {
            get
            {
                return this.transferToField;
            }
            set
            {
                this.transferToField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TrasnferConferenceFromAgent
        {
            get
            {
                return this.trasnferConferenceFromAgentField;
            }
            set
            {
                this.trasnferConferenceFromAgentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TrasnferConferenceFromInteraction
        {
            get
            {
                return this.trasnferConferenceFromInteractionField;
            }
            set
            {
                this.trasnferConferenceFromInteractionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string User
        {
            get
            {
                return this.userField;
            }
            set
            {
                this.userField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public InteractionUserData UserData
        {
            get
            {
                return this.userDataField;
            }
            set
            {
                this.userDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }

        /// <remarks/>
        public int UserWaitTimeForResponse
        {
            get
            {
                return this.userWaitTimeForResponseField;
            }
            set
            {
                this.userWaitTimeForResponseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserWaitTimeForResponseSpecified
        {
            get
            {
                return this.userWaitTimeForResponseFieldSpecified;
            }
            set
            {
                this.userWaitTimeForResponseFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int UserWaitTimeForResponseCounter
        {
            get
            {
                return this.userWaitTimeForResponseCounterField;
            }
            set
            {
                this.userWaitTimeForResponseCounterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserWaitTimeForResponseCounterSpecified
        {
            get
            {
                return this.userWaitTimeForResponseCounterFieldSpecified;
            }
            set
            {
                this.userWaitTimeForResponseCounterFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/DataModel")]
    public class InteractionUserData
    {
        private string cIFField;

        private string chatIdField;

        private string emailIdField;

        private string facebookIdField;

        private string mobileNumberField;

        private string mobileNumber2Field;

        private string nameField;

        private string nricField;

        private string phoneNumberField;

        private string phoneNumber2Field;

        private string salutationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CIF
        {
            get
            {
                return this.cIFField;
            }
            set
            {
                this.cIFField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ChatId
        {
            get
            {
                return this.chatIdField;
            }
            set
            {
                this.chatIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string EmailId
        {
            get
            {
                return this.emailIdField;
            }
            set
            {
                this.emailIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string FacebookId
        {
            get
            {
                return this.facebookIdField;
            }
            set
            {
                this.facebookIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string MobileNumber
        {
            get
            {
                return this.mobileNumberField;
            }
            set
            {
                this.mobileNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string MobileNumber2
        {
            get
            {
                return this.mobileNumber2Field;
            }
            set
            {
                this.mobileNumber2Field = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Nric
        {
            get
            {
                return this.nricField;
            }
            set
            {
                this.nricField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string PhoneNumber2
        {
            get
            {
                return this.phoneNumber2Field;
            }
            set
            {
                this.phoneNumber2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Salutation
        {
            get
            {
                return this.salutationField;
            }
            set
            {
                this.salutationField = value;
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/DataModel")]
    public class AgentStatusModel
    {

        private string agentIDField;

        private string agentStatusField;

        private string deviceIDField;

        private int reasonCodeField;

        private bool reasonCodeFieldSpecified;

        private int returnCodeField;

        private bool returnCodeFieldSpecified;

        private string talkStatusField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AgentID
        {
            get
            {
                return this.agentIDField;
            }
            set
            {
                this.agentIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AgentStatus
        {
            get
            {
                return this.agentStatusField;
            }
            set
            {
                this.agentStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DeviceID
        {
            get
            {
                return this.deviceIDField;
            }
            set
            {
                this.deviceIDField = value;
            }
        }

        /// <remarks/>
        public int ReasonCode
        {
            get
            {
                return this.reasonCodeField;
            }
            set
            {
                this.reasonCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReasonCodeSpecified
        {
            get
            {
                return this.reasonCodeFieldSpecified;
            }
            set
            {
                this.reasonCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int ReturnCode
        {
            get
            {
                return this.returnCodeField;
            }
            set
            {
                this.returnCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturnCodeSpecified
        {
            get
            {
                return this.returnCodeFieldSpecified;
            }
            set
            {
                this.returnCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TalkStatus
        {
            get
            {
                return this.talkStatusField;
            }
            set
            {
                this.talkStatusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/DataModel")]
    public class AgentSessionDataModel
    {

        private string agentIPField;

        private string agentLANIDField;

        private string agentLoginIDField;

        private string agentNameField;

        private string agentSessionKeyField;

        private string agentVoiceSkillLevelsAsStringField;

        private VoiceSkillData[] agentVoiceSkillsField;

        private string agentVoiceSkillsAsStringField;

        private AgentTabCount[] allowedChannelCountField;

        private int chatIntCountField;

        private bool chatIntCountFieldSpecified;

        private string currentAgentStatusField;

        private AgentStatusModel currentAgentStatusModelField;

        private AgentTabCount[] currentChannelCountField;

        private double currentStatusDurationField;

        private bool currentStatusDurationFieldSpecified;

        private System.DateTime currentStatusStartTimeField;

        private bool currentStatusStartTimeFieldSpecified;

        private int emailIntCountField;

        private bool emailIntCountFieldSpecified;

        private IUIEvent[] eventListField;

        private int facebookIntCountField;

        private bool facebookIntCountFieldSpecified;

        private string firstNameField;

        private InteractionDataModel[] interactionListField;

        private System.DateTime lastCommandDateTimeField;

        private bool lastCommandDateTimeFieldSpecified;

        private System.DateTime lastInteractionCreatedTimeField;

        private bool lastInteractionCreatedTimeFieldSpecified;

        private string lastNameField;

        private System.DateTime lastNonRealtimeInteractionCreatedTimeField;

        private bool lastNonRealtimeInteractionCreatedTimeFieldSpecified;

        private string loginInstanceIDField;

        private AgentProfile profileField;

        private System.DateTime sessionCreatedTimeField;

        private bool sessionCreatedTimeFieldSpecified;

        private int smsIntCountField;

        private bool smsIntCountFieldSpecified;

        private string stationIDField;

        private string supervisorAvayaLoginIDField;

        private string supervisorLanIDField;

        private string supervisorNameField;

        private bool syncLoginField;

        private bool syncLoginFieldSpecified;

        private string teamIDField;

        private string teamNameField;

        private string tmacServerField;

        private string userProfileForAgentField;

        private int voiceIntCountField;

        private bool voiceIntCountFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AgentIP
        {
            get
            {
                return this.agentIPField;
            }
            set
            {
                this.agentIPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AgentLANID
        {
            get
            {
                return this.agentLANIDField;
            }
            set
            {
                this.agentLANIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AgentLoginID
        {
            get
            {
                return this.agentLoginIDField;
            }
            set
            {
                this.agentLoginIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AgentName
        {
            get
            {
                return this.agentNameField;
            }
            set
            {
                this.agentNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AgentSessionKey
        {
            get
            {
                return this.agentSessionKeyField;
            }
            set
            {
                this.agentSessionKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AgentVoiceSkillLevelsAsString
        {
            get
            {
                return this.agentVoiceSkillLevelsAsStringField;
            }
            set
            {
                this.agentVoiceSkillLevelsAsStringField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public VoiceSkillData[] AgentVoiceSkills
        {
            get
            {
                return this.agentVoiceSkillsField;
            }
            set
            {
                this.agentVoiceSkillsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AgentVoiceSkillsAsString
        {
            get
            {
                return this.agentVoiceSkillsAsStringField;
            }
            set
            {
                this.agentVoiceSkillsAsStringField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public AgentTabCount[] AllowedChannelCount
        {
            get
            {
                return this.allowedChannelCountField;
            }
            set
            {
                this.allowedChannelCountField = value;
            }
        }

        /// <remarks/>
        public int ChatIntCount
        {
            get
            {
                return this.chatIntCountField;
            }
            set
            {
                this.chatIntCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChatIntCountSpecified
        {
            get
            {
                return this.chatIntCountFieldSpecified;
            }
            set
            {
                this.chatIntCountFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CurrentAgentStatus
        {
            get
            {
                return this.currentAgentStatusField;
            }
            set
            {
                this.currentAgentStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public AgentStatusModel CurrentAgentStatusModel
        {
            get
            {
                return this.currentAgentStatusModelField;
            }
            set
            {
                this.currentAgentStatusModelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public AgentTabCount[] CurrentChannelCount
        {
            get
            {
                return this.currentChannelCountField;
            }
            set
            {
                this.currentChannelCountField = value;
            }
        }

        /// <remarks/>
        public double CurrentStatusDuration
        {
            get
            {
                return this.currentStatusDurationField;
            }
            set
            {
                this.currentStatusDurationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrentStatusDurationSpecified
        {
            get
            {
                return this.currentStatusDurationFieldSpecified;
            }
            set
            {
                this.currentStatusDurationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime CurrentStatusStartTime
        {
            get
            {
                return this.currentStatusStartTimeField;
            }
            set
            {
                this.currentStatusStartTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrentStatusStartTimeSpecified
        {
            get
            {
                return this.currentStatusStartTimeFieldSpecified;
            }
            set
            {
                this.currentStatusStartTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int EmailIntCount
        {
            get
            {
                return this.emailIntCountField;
            }
            set
            {
                this.emailIntCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmailIntCountSpecified
        {
            get
            {
                return this.emailIntCountFieldSpecified;
            }
            set
            {
                this.emailIntCountFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public IUIEvent[] EventList
        {
            get
            {
                return this.eventListField;
            }
            set
            {
                this.eventListField = value;
            }
        }

        /// <remarks/>
        public int FacebookIntCount
        {
            get
            {
                return this.facebookIntCountField;
            }
            set
            {
                this.facebookIntCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FacebookIntCountSpecified
        {
            get
            {
                return this.facebookIntCountFieldSpecified;
            }
            set
            {
                this.facebookIntCountFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string FirstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                this.firstNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public InteractionDataModel[] InteractionList
        {
            get
            {
                return this.interactionListField;
            }
            set
            {
                this.interactionListField = value;
            }
        }

        /// <remarks/>
        public System.DateTime LastCommandDateTime
        {
            get
            {
                return this.lastCommandDateTimeField;
            }
            set
            {
                this.lastCommandDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastCommandDateTimeSpecified
        {
            get
            {
                return this.lastCommandDateTimeFieldSpecified;
            }
            set
            {
                this.lastCommandDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime LastInteractionCreatedTime
        {
            get
            {
                return this.lastInteractionCreatedTimeField;
            }
            set
            {
                this.lastInteractionCreatedTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastInteractionCreatedTimeSpecified
        {
            get
            {
                return this.lastInteractionCreatedTimeFieldSpecified;
            }
            set
            {
                this.lastInteractionCreatedTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string LastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                this.lastNameField = value;
            }
        }

        /// <remarks/>
        public System.DateTime LastNonRealtimeInteractionCreatedTime
        {
            get
            {
                return this.lastNonRealtimeInteractionCreatedTimeField;
            }
            set
            {
                this.lastNonRealtimeInteractionCreatedTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastNonRealtimeInteractionCreatedTimeSpecified
        {
            get
            {
                return this.lastNonRealtimeInteractionCreatedTimeFieldSpecified;
            }
            set
            {
                this.lastNonRealtimeInteractionCreatedTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string LoginInstanceID
        {
            get
            {
                return this.loginInstanceIDField;
            }
            set
            {
                this.loginInstanceIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public AgentProfile Profile
        {
            get
            {
                return this.profileField;
            }
            set
            {
                this.profileField = value;
            }
        }

        /// <remarks/>
        public System.DateTime SessionCreatedTime
        {
            get
            {
                return this.sessionCreatedTimeField;
            }
            set
            {
                this.sessionCreatedTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SessionCreatedTimeSpecified
        {
            get
            {
                return this.sessionCreatedTimeFieldSpecified;
            }
            set
            {
                this.sessionCreatedTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int SmsIntCount
        {
            get
            {
                return this.smsIntCountField;
            }
            set
            {
                this.smsIntCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SmsIntCountSpecified
        {
            get
            {
                return this.smsIntCountFieldSpecified;
            }
            set
            {
                this.smsIntCountFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string StationID
        {
            get
            {
                return this.stationIDField;
            }
            set
            {
                this.stationIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SupervisorAvayaLoginID
        {
            get
            {
                return this.supervisorAvayaLoginIDField;
            }
            set
            {
                this.supervisorAvayaLoginIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SupervisorLanID
        {
            get
            {
                return this.supervisorLanIDField;
            }
            set
            {
                this.supervisorLanIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SupervisorName
        {
            get
            {
                return this.supervisorNameField;
            }
            set
            {
                this.supervisorNameField = value;
            }
        }

        /// <remarks/>
        public bool SyncLogin
        {
            get
            {
                return this.syncLoginField;
            }
            set
            {
                this.syncLoginField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SyncLoginSpecified
        {
            get
            {
                return this.syncLoginFieldSpecified;
            }
            set
            {
                this.syncLoginFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TeamID
        {
            get
            {
                return this.teamIDField;
            }
            set
            {
                this.teamIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TeamName
        {
            get
            {
                return this.teamNameField;
            }
            set
            {
                this.teamNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TmacServer
        {
            get
            {
                return this.tmacServerField;
            }
            set
            {
                this.tmacServerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string UserProfileForAgent
        {
            get
            {
                return this.userProfileForAgentField;
            }
            set
            {
                this.userProfileForAgentField = value;
            }
        }

        /// <remarks/>
        public int VoiceIntCount
        {
            get
            {
                return this.voiceIntCountField;
            }
            set
            {
                this.voiceIntCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VoiceIntCountSpecified
        {
            get
            {
                return this.voiceIntCountFieldSpecified;
            }
            set
            {
                this.voiceIntCountFieldSpecified = value;
            }
        }
    }
}

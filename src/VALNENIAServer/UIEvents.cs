using System;

namespace TextchatServer.VALNENIAServer
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatMessageSentEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AVControlMessageReceivedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaxReceivedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AgentCommandEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatAgentMessageReceivedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatAgentDisconnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatAgentConnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForwadableEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatUserMessageWaitTimerEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InteractionClosedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VoiceBargeinEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SMSSendFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmsSurveyResultEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EMC_UpdateEmailEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EMC_IncomingEmailEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OutgoingCallUCIDEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SMSOutgoingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NewEmailComposeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnotherAgentConferencedCallToMeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnotherAgentTransferedCallToMeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OutgoingEmailEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateEmailEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncomingEmailEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericInteractionEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SMSSentEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SMSReceivedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SMSIncomingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VoiceCallRecorderEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FacebookMessageEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VoiceCallInitiatingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AgentReminderEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Email_LoadMakerDraftEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Email_LoadMakerQueueEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CheckerRejectedEmailEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NewCheckerEmailEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MakerEmailReplySentOutEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NewMakerEmailEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatTranscriptForTransferEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AgentForcedLogoffEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatTypingStateChangedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatUserMessageForBargeinEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatDisconnectForBargeinEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatAgentMessageForBargeinEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AESStatusEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatTransferNotificationResponseEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatTransferNotificationEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatUserRequestedCallbackEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatMessageReceivedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatDisconnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatRemoteUserConnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatFailureEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextChatIncomingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomLayerRepeatablePriorityEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomLayerPriorityEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomLayerRepeatableEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomLayerEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HoldTimerEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScreenPopEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WallboardRefreshEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UUIDataEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueueStatusEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IVRDataEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InteractionHistoryEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MoreInteractionHistoryEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChatIncomingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChatCallConnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CCLDataEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallTransferRemoteConnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallTransferLineDisconnectEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallTransferInitiatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallHoldReconnectEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallHoldEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallerIntentEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallDisconnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OutgoingCallEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncomingCallEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncomingCallUpdateEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallConnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallConferenceRemoteConnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallConferenceLineDisconnectEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallConferenceInitiatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallConferenceCompletedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AUXTimerEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AgentStatusChangeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AgentNotificaitonEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CommandResultEvent))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/DataModel")]
    public class IUIEvent
    {
        private System.DateTime createdTimeField;
        private bool createdTimeFieldSpecified;
        private string eventIdField;
        private string eventNameField;
        private int interactionIDField;
        private bool interactionIDFieldSpecified;
        private bool isInteractionConstructEventField;
        private bool isInteractionConstructEventFieldSpecified;
        private bool isInteractionDisposeEventField;
        private bool isInteractionDisposeEventFieldSpecified;
        private bool recoveryEventField;
        private bool recoveryEventFieldSpecified;

        public System.DateTime CreatedTime
        {
            get
            {
                return this.createdTimeField;
            }
            set
            {
                this.createdTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedTimeSpecified
        {
            get
            {
                return this.createdTimeFieldSpecified;
            }
            set
            {
                this.createdTimeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string EventId
        {
            get
            {
                return this.eventIdField;
            }
            set
            {
                this.eventIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string EventName
        {
            get
            {
                return this.eventNameField;
            }
            set
            {
                this.eventNameField = value;
            }
        }

        public int InteractionID
        {
            get
            {
                return this.interactionIDField;
            }
            set
            {
                this.interactionIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InteractionIDSpecified
        {
            get
            {
                return this.interactionIDFieldSpecified;
            }
            set
            {
                this.interactionIDFieldSpecified = value;
            }
        }

        public bool IsInteractionConstructEvent
        {
            get
            {
                return this.isInteractionConstructEventField;
            }
            set
            {
                this.isInteractionConstructEventField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsInteractionConstructEventSpecified
        {
            get
            {
                return this.isInteractionConstructEventFieldSpecified;
            }
            set
            {
                this.isInteractionConstructEventFieldSpecified = value;
            }
        }

        public bool IsInteractionDisposeEvent
        {
            get
            {
                return this.isInteractionDisposeEventField;
            }
            set
            {
                this.isInteractionDisposeEventField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsInteractionDisposeEventSpecified
        {
            get
            {
                return this.isInteractionDisposeEventFieldSpecified;
            }
            set
            {
                this.isInteractionDisposeEventFieldSpecified = value;
            }
        }

        public bool RecoveryEvent
        {
            get
            {
                return this.recoveryEventField;
            }
            set
            {
                this.recoveryEventField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecoveryEventSpecified
        {
            get
            {
                return this.recoveryEventFieldSpecified;
            }
            set
            {
                this.recoveryEventFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/DataModel")]
    public class TextChatMessageSentEvent : IUIEvent
    {

        private string chatIntIdField;

        private string conferenceTypeField;

        private string dateTimeField;

        private bool isAppMessageField;

        private bool isAppMessageFieldSpecified;

        private bool isOfflineMessageField;

        private bool isOfflineMessageFieldSpecified;

        private bool isRelayMessageField;

        private bool isRelayMessageFieldSpecified;

        private string messageField;

        private bool resultField;

        private bool resultFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ChatIntId
        {
            get
            {
                return this.chatIntIdField;
            }
            set
            {
                this.chatIntIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ConferenceType
        {
            get
            {
                return this.conferenceTypeField;
            }
            set
            {
                this.conferenceTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DateTime
        {
            get
            {
                return this.dateTimeField;
            }
            set
            {
                this.dateTimeField = value;
            }
        }

        public bool IsAppMessage
        {
            get
            {
                return this.isAppMessageField;
            }
            set
            {
                this.isAppMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAppMessageSpecified
        {
            get
            {
                return this.isAppMessageFieldSpecified;
            }
            set
            {
                this.isAppMessageFieldSpecified = value;
            }
        }

        public bool IsOfflineMessage
        {
            get
            {
                return this.isOfflineMessageField;
            }
            set
            {
                this.isOfflineMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsOfflineMessageSpecified
        {
            get
            {
                return this.isOfflineMessageFieldSpecified;
            }
            set
            {
                this.isOfflineMessageFieldSpecified = value;
            }
        }

        public bool IsRelayMessage
        {
            get
            {
                return this.isRelayMessageField;
            }
            set
            {
                this.isRelayMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsRelayMessageSpecified
        {
            get
            {
                return this.isRelayMessageFieldSpecified;
            }
            set
            {
                this.isRelayMessageFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        public bool Result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResultSpecified
        {
            get
            {
                return this.resultFieldSpecified;
            }
            set
            {
                this.resultFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/DataModel")]
    public class AVControlMessageReceivedEvent : IUIEvent
    {

        private string messageField;

        private string typeField;

        private string userField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/DataModel")]
    public class FaxReceivedEvent : IUIEvent
    {

        private string dNISField;

        private string faxNumberField;

        private string fileField;

        private string otherDataField;

        private int queueTimeField;

        private bool queueTimeFieldSpecified;

        private InteractionRecoveryDataModel recoveryDataField;

        private string sessionIDField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DNIS
        {
            get
            {
                return this.dNISField;
            }
            set
            {
                this.dNISField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string FaxNumber
        {
            get
            {
                return this.faxNumberField;
            }
            set
            {
                this.faxNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string File
        {
            get
            {
                return this.fileField;
            }
            set
            {
                this.fileField = value;
            }
        }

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public InteractionRecoveryDataModel RecoveryData
        {
            get
            {
                return this.recoveryDataField;
            }
            set
            {
                this.recoveryDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SessionID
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/DataModel")]
    public class InteractionRecoveryDataModel
    {

        private string callTypeField;

        private string calledDeviceField;

        private string connectionHandleField;

        private string dNISField;

        private string email_AddressField;

        private string email_IntentField;

        private string email_MailboxField;

        private string email_MainOutSesisonIdField;

        private string email_MainRouteIdField;

        private string email_MainSesisonIdField;

        private string email_OriginalSubjectField;

        private string email_SkillField;

        private string email_ToField;

        private string email_TypeField;

        private string fB_FeedFromIdField;

        private string fB_FeedFromNameField;

        private string fB_FeedIdField;

        private string fB_SkillField;

        private string faxNumberField;

        private string fileField;

        private GenericQueueItem genericDataField;

        private int interactionIdField;

        private bool interactionIdFieldSpecified;

        private string interactionTypeField;

        private string phoneNumberField;

        private string sMS_PhoneNumberField;

        private string sMS_SessionIDField;

        private bool tChat_IsTransferedField;

        private bool tChat_IsTransferedFieldSpecified;

        private string textChatDataField;

        private string uUIField;

        private bool vChat_IsTransferedField;

        private bool vChat_IsTransferedFieldSpecified;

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CalledDevice
        {
            get
            {
                return this.calledDeviceField;
            }
            set
            {
                this.calledDeviceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ConnectionHandle
        {
            get
            {
                return this.connectionHandleField;
            }
            set
            {
                this.connectionHandleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DNIS
        {
            get
            {
                return this.dNISField;
            }
            set
            {
                this.dNISField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Email_Address
        {
            get
            {
                return this.email_AddressField;
            }
            set
            {
                this.email_AddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Email_Intent
        {
            get
            {
                return this.email_IntentField;
            }
            set
            {
                this.email_IntentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Email_Mailbox
        {
            get
            {
                return this.email_MailboxField;
            }
            set
            {
                this.email_MailboxField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Email_MainOutSesisonId
        {
            get
            {
                return this.email_MainOutSesisonIdField;
            }
            set
            {
                this.email_MainOutSesisonIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Email_MainRouteId
        {
            get
            {
                return this.email_MainRouteIdField;
            }
            set
            {
                this.email_MainRouteIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Email_MainSesisonId
        {
            get
            {
                return this.email_MainSesisonIdField;
            }
            set
            {
                this.email_MainSesisonIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Email_OriginalSubject
        {
            get
            {
                return this.email_OriginalSubjectField;
            }
            set
            {
                this.email_OriginalSubjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Email_Skill
        {
            get
            {
                return this.email_SkillField;
            }
            set
            {
                this.email_SkillField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Email_To
        {
            get
            {
                return this.email_ToField;
            }
            set
            {
                this.email_ToField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Email_Type
        {
            get
            {
                return this.email_TypeField;
            }
            set
            {
                this.email_TypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string FB_FeedFromId
        {
            get
            {
                return this.fB_FeedFromIdField;
            }
            set
            {
                this.fB_FeedFromIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string FB_FeedFromName
        {
            get
            {
                return this.fB_FeedFromNameField;
            }
            set
            {
                this.fB_FeedFromNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string FB_FeedId
        {
            get
            {
                return this.fB_FeedIdField;
            }
            set
            {
                this.fB_FeedIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string FB_Skill
        {
            get
            {
                return this.fB_SkillField;
            }
            set
            {
                this.fB_SkillField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string FaxNumber
        {
            get
            {
                return this.faxNumberField;
            }
            set
            {
                this.faxNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string File
        {
            get
            {
                return this.fileField;
            }
            set
            {
                this.fileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public GenericQueueItem GenericData
        {
            get
            {
                return this.genericDataField;
            }
            set
            {
                this.genericDataField = value;
            }
        }

        public int InteractionId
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InteractionIdSpecified
        {
            get
            {
                return this.interactionIdFieldSpecified;
            }
            set
            {
                this.interactionIdFieldSpecified = value;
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SMS_PhoneNumber
        {
            get
            {
                return this.sMS_PhoneNumberField;
            }
            set
            {
                this.sMS_PhoneNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SMS_SessionID
        {
            get
            {
                return this.sMS_SessionIDField;
            }
            set
            {
                this.sMS_SessionIDField = value;
            }
        }

        public bool TChat_IsTransfered
        {
            get
            {
                return this.tChat_IsTransferedField;
            }
            set
            {
                this.tChat_IsTransferedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TChat_IsTransferedSpecified
        {
            get
            {
                return this.tChat_IsTransferedFieldSpecified;
            }
            set
            {
                this.tChat_IsTransferedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TextChatData
        {
            get
            {
                return this.textChatDataField;
            }
            set
            {
                this.textChatDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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

        public bool VChat_IsTransfered
        {
            get
            {
                return this.vChat_IsTransferedField;
            }
            set
            {
                this.vChat_IsTransferedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VChat_IsTransferedSpecified
        {
            get
            {
                return this.vChat_IsTransferedFieldSpecified;
            }
            set
            {
                this.vChat_IsTransferedFieldSpecified = value;
            }
        }
    }
}

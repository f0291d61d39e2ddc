namespace TextchatServer.VALNENIAServer {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/EMC_DataModel")]
    public partial class EmailItemData : object {
        
        private string cLIDField;
        
        private string dataField;
        
        private string agentNameField;
        
        private string channelField;
        
        private string closedReasonCodeField;
        
        private string contactIDField;
        
        private string currentStatusField;
        
        private int emailIndexField;
        
        private bool emailIndexFieldSpecified;
        
        private string emailInsertDateTimeField;
        
        private string insertedByField;
        
        private string intentField;
        
        private bool interimReplyStatusField;
        
        private bool interimReplyStatusFieldSpecified;
        
        private bool isCheckerRouteField;
        
        private bool isCheckerRouteFieldSpecified;
        
        private bool isEmailRejectedByCheckerField;
        
        private bool isEmailRejectedByCheckerFieldSpecified;
        
        private bool isItemPulledFromDraftField;
        
        private bool isItemPulledFromDraftFieldSpecified;
        
        private bool isItemPulledFromInboxField;
        
        private bool isItemPulledFromInboxFieldSpecified;
        
        private bool isItemPulledFromQueueField;
        
        private bool isItemPulledFromQueueFieldSpecified;
        
        private bool isItemPulledFromSentItemsField;
        
        private bool isItemPulledFromSentItemsFieldSpecified;
        
        private string recDateTimeField;
        
        private string routeTypeField;
        
        private string sentDateTimeField;
        
        private string sentFailedReasonField;
        
        private string sentStatusField;
        
        private string skillField;
        
        private string skillNameField;
        
        private string subChannelField;
        
        private string subjectField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CLID {
            get {
                return this.cLIDField;
            }
            set {
                this.cLIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string agentName {
            get {
                return this.agentNameField;
            }
            set {
                this.agentNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string channel {
            get {
                return this.channelField;
            }
            set {
                this.channelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string closedReasonCode {
            get {
                return this.closedReasonCodeField;
            }
            set {
                this.closedReasonCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string contactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string currentStatus {
            get {
                return this.currentStatusField;
            }
            set {
                this.currentStatusField = value;
            }
        }
        
        public int emailIndex {
            get {
                return this.emailIndexField;
            }
            set {
                this.emailIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emailIndexSpecified {
            get {
                return this.emailIndexFieldSpecified;
            }
            set {
                this.emailIndexFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string emailInsertDateTime {
            get {
                return this.emailInsertDateTimeField;
            }
            set {
                this.emailInsertDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string insertedBy {
            get {
                return this.insertedByField;
            }
            set {
                this.insertedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string intent {
            get {
                return this.intentField;
            }
            set {
                this.intentField = value;
            }
        }
        
        public bool interimReplyStatus {
            get {
                return this.interimReplyStatusField;
            }
            set {
                this.interimReplyStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interimReplyStatusSpecified {
            get {
                return this.interimReplyStatusFieldSpecified;
            }
            set {
                this.interimReplyStatusFieldSpecified = value;
            }
        }
        
        public bool isCheckerRoute {
            get {
                return this.isCheckerRouteField;
            }
            set {
                this.isCheckerRouteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCheckerRouteSpecified {
            get {
                return this.isCheckerRouteFieldSpecified;
            }
            set {
                this.isCheckerRouteFieldSpecified = value;
            }
        }
        
        public bool isEmailRejectedByChecker {
            get {
                return this.isEmailRejectedByCheckerField;
            }
            set {
                this.isEmailRejectedByCheckerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEmailRejectedByCheckerSpecified {
            get {
                return this.isEmailRejectedByCheckerFieldSpecified;
            }
            set {
                this.isEmailRejectedByCheckerFieldSpecified = value;
            }
        }
        
        public bool isItemPulledFromDraft {
            get {
                return this.isItemPulledFromDraftField;
            }
            set {
                this.isItemPulledFromDraftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isItemPulledFromDraftSpecified {
            get {
                return this.isItemPulledFromDraftFieldSpecified;
            }
            set {
                this.isItemPulledFromDraftFieldSpecified = value;
            }
        }
        
        public bool isItemPulledFromInbox {
            get {
                return this.isItemPulledFromInboxField;
            }
            set {
                this.isItemPulledFromInboxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isItemPulledFromInboxSpecified {
            get {
                return this.isItemPulledFromInboxFieldSpecified;
            }
            set {
                this.isItemPulledFromInboxFieldSpecified = value;
            }
        }
        
        public bool isItemPulledFromQueue {
            get {
                return this.isItemPulledFromQueueField;
            }
            set {
                this.isItemPulledFromQueueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isItemPulledFromQueueSpecified {
            get {
                return this.isItemPulledFromQueueFieldSpecified;
            }
            set {
                this.isItemPulledFromQueueFieldSpecified = value;
            }
        }
        
        public bool isItemPulledFromSentItems {
            get {
                return this.isItemPulledFromSentItemsField;
            }
            set {
                this.isItemPulledFromSentItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isItemPulledFromSentItemsSpecified {
            get {
                return this.isItemPulledFromSentItemsFieldSpecified;
            }
            set {
                this.isItemPulledFromSentItemsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recDateTime {
            get {
                return this.recDateTimeField;
            }
            set {
                this.recDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string routeType {
            get {
                return this.routeTypeField;
            }
            set {
                this.routeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sentDateTime {
            get {
                return this.sentDateTimeField;
            }
            set {
                this.sentDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sentFailedReason {
            get {
                return this.sentFailedReasonField;
            }
            set {
                this.sentFailedReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sentStatus {
            get {
                return this.sentStatusField;
            }
            set {
                this.sentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string skill {
            get {
                return this.skillField;
            }
            set {
                this.skillField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string skillName {
            get {
                return this.skillNameField;
            }
            set {
                this.skillNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string subChannel {
            get {
                return this.subChannelField;
            }
            set {
                this.subChannelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/EmailManager.DataModels")]
    public partial class Email_InboxModel : object {
        
        private string agentNameField;
        
        private string assignedDateField;
        
        private string assignedTimeField;
        
        private string assignedToField;
        
        private Email_AttachmentModel[] attachmentsField;
        
        private string attachmetListField;
        
        private string bodyField;
        
        private string cCListField;
        
        private string checkerSkillField;
        
        private string checkerSkillNameField;
        
        private string closedByField;
        
        private string closedDateField;
        
        private string closedReasonCodeField;
        
        private string closedTimeField;
        
        private string conversationIDField;
        
        private string currentServicePointField;
        
        private string currentStatusField;
        
        private string currentStatusDateField;
        
        private string currentStatusTimeField;
        
        private string deletedField;
        
        private string deletedByField;
        
        private string deletedOnField;
        
        private string deletedSourceField;
        
        private bool dequeuedField;
        
        private bool dequeuedFieldSpecified;
        
        private bool dummyField;
        
        private bool dummyFieldSpecified;
        
        private bool forDirectAgentField;
        
        private bool forDirectAgentFieldSpecified;
        
        private string fromField;
        
        private bool hasAttachmentsField;
        
        private bool hasAttachmentsFieldSpecified;
        
        private string intentField;
        
        private bool isHtmlField;
        
        private bool isHtmlFieldSpecified;
        
        private string mailboxField;
        
        private string makerSkillField;
        
        private string makerSkillNameField;
        
        private string otherSentimentDataField;
        
        private float overallSentimentScoreField;
        
        private bool overallSentimentScoreFieldSpecified;
        
        private string pop3MessageIDField;
        
        private string priorityField;
        
        private string receivedDateField;
        
        private string receivedTimeField;
        
        private string repliedByField;
        
        private string repliedDateField;
        
        private string repliedStatusField;
        
        private string repliedTimeField;
        
        private string routeIdField;
        
        private string sentDateField;
        
        private string sentTimeField;
        
        private string sessionIDField;
        
        private string subjectField;
        
        private string toListField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentName {
            get {
                return this.agentNameField;
            }
            set {
                this.agentNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AssignedDate {
            get {
                return this.assignedDateField;
            }
            set {
                this.assignedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AssignedTime {
            get {
                return this.assignedTimeField;
            }
            set {
                this.assignedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AssignedTo {
            get {
                return this.assignedToField;
            }
            set {
                this.assignedToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Email_AttachmentModel[] Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AttachmetList {
            get {
                return this.attachmetListField;
            }
            set {
                this.attachmetListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CCList {
            get {
                return this.cCListField;
            }
            set {
                this.cCListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CheckerSkill {
            get {
                return this.checkerSkillField;
            }
            set {
                this.checkerSkillField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CheckerSkillName {
            get {
                return this.checkerSkillNameField;
            }
            set {
                this.checkerSkillNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClosedBy {
            get {
                return this.closedByField;
            }
            set {
                this.closedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClosedDate {
            get {
                return this.closedDateField;
            }
            set {
                this.closedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClosedReasonCode {
            get {
                return this.closedReasonCodeField;
            }
            set {
                this.closedReasonCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClosedTime {
            get {
                return this.closedTimeField;
            }
            set {
                this.closedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConversationID {
            get {
                return this.conversationIDField;
            }
            set {
                this.conversationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CurrentServicePoint {
            get {
                return this.currentServicePointField;
            }
            set {
                this.currentServicePointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CurrentStatus {
            get {
                return this.currentStatusField;
            }
            set {
                this.currentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CurrentStatusDate {
            get {
                return this.currentStatusDateField;
            }
            set {
                this.currentStatusDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CurrentStatusTime {
            get {
                return this.currentStatusTimeField;
            }
            set {
                this.currentStatusTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeletedBy {
            get {
                return this.deletedByField;
            }
            set {
                this.deletedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeletedOn {
            get {
                return this.deletedOnField;
            }
            set {
                this.deletedOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeletedSource {
            get {
                return this.deletedSourceField;
            }
            set {
                this.deletedSourceField = value;
            }
        }
        
        public bool Dequeued {
            get {
                return this.dequeuedField;
            }
            set {
                this.dequeuedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DequeuedSpecified {
            get {
                return this.dequeuedFieldSpecified;
            }
            set {
                this.dequeuedFieldSpecified = value;
            }
        }
        
        public bool Dummy {
            get {
                return this.dummyField;
            }
            set {
                this.dummyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DummySpecified {
            get {
                return this.dummyFieldSpecified;
            }
            set {
                this.dummyFieldSpecified = value;
            }
        }
        
        public bool ForDirectAgent {
            get {
                return this.forDirectAgentField;
            }
            set {
                this.forDirectAgentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForDirectAgentSpecified {
            get {
                return this.forDirectAgentFieldSpecified;
            }
            set {
                this.forDirectAgentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string From {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }
        
        public bool HasAttachments {
            get {
                return this.hasAttachmentsField;
            }
            set {
                this.hasAttachmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasAttachmentsSpecified {
            get {
                return this.hasAttachmentsFieldSpecified;
            }
            set {
                this.hasAttachmentsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Intent {
            get {
                return this.intentField;
            }
            set {
                this.intentField = value;
            }
        }
        
        public bool IsHtml {
            get {
                return this.isHtmlField;
            }
            set {
                this.isHtmlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsHtmlSpecified {
            get {
                return this.isHtmlFieldSpecified;
            }
            set {
                this.isHtmlFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Mailbox {
            get {
                return this.mailboxField;
            }
            set {
                this.mailboxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MakerSkill {
            get {
                return this.makerSkillField;
            }
            set {
                this.makerSkillField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MakerSkillName {
            get {
                return this.makerSkillNameField;
            }
            set {
                this.makerSkillNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OtherSentimentData {
            get {
                return this.otherSentimentDataField;
            }
            set {
                this.otherSentimentDataField = value;
            }
        }
        
        public float OverallSentimentScore {
            get {
                return this.overallSentimentScoreField;
            }
            set {
                this.overallSentimentScoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverallSentimentScoreSpecified {
            get {
                return this.overallSentimentScoreFieldSpecified;
            }
            set {
                this.overallSentimentScoreFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Pop3MessageID {
            get {
                return this.pop3MessageIDField;
            }
            set {
                this.pop3MessageIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReceivedDate {
            get {
                return this.receivedDateField;
            }
            set {
                this.receivedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReceivedTime {
            get {
                return this.receivedTimeField;
            }
            set {
                this.receivedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RepliedBy {
            get {
                return this.repliedByField;
            }
            set {
                this.repliedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RepliedDate {
            get {
                return this.repliedDateField;
            }
            set {
                this.repliedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RepliedStatus {
            get {
                return this.repliedStatusField;
            }
            set {
                this.repliedStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RepliedTime {
            get {
                return this.repliedTimeField;
            }
            set {
                this.repliedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RouteId {
            get {
                return this.routeIdField;
            }
            set {
                this.routeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SentDate {
            get {
                return this.sentDateField;
            }
            set {
                this.sentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SentTime {
            get {
                return this.sentTimeField;
            }
            set {
                this.sentTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ToList {
            get {
                return this.toListField;
            }
            set {
                this.toListField = value;
            }
        }
    }
}

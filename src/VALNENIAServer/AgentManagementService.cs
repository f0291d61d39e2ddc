#pragma warning disable 1591

namespace TextchatServer.VALNENIAServer {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DataModel")]
    public class AgentProfile {
        
        private string accessRoleField;
        
        private string agentIDField;
        
        private string agentNameField;
        
        private AgentTabCount[] agentTabCountsField;
        
        private AgentProfileModel agtAgentProfileModelField;
        
        private string cRMNameField;
        
        private int hasChatSkillsField;
        
        private bool hasChatSkillsFieldSpecified;
        
        private int hasEmailSkillsField;
        
        private bool hasEmailSkillsFieldSpecified;
        
        private int hasFacebookSkillsField;
        
        private bool hasFacebookSkillsFieldSpecified;
        
        private int hasSmsSkillsField;
        
        private bool hasSmsSkillsFieldSpecified;
        
        private int hasVoiceSkillsField;
        
        private bool hasVoiceSkillsFieldSpecified;
        
        private int isCRMEnabledField;
        
        private bool isCRMEnabledFieldSpecified;
        
        private bool isHoldVoiceCallOnChatCallField;
        
        private bool isHoldVoiceCallOnChatCallFieldSpecified;
        
        private bool isManualInEnabledField;
        
        private bool isManualInEnabledFieldSpecified;
        
        private bool isSecondTextChatAutoAnswerField;
        
        private bool isSecondTextChatAutoAnswerFieldSpecified;
        
        private bool isTextChatAutoACWEnabledField;
        
        private bool isTextChatAutoACWEnabledFieldSpecified;
        
        private bool isTextChatAutoAnswerField;
        
        private bool isTextChatAutoAnswerFieldSpecified;
        
        private bool isVoiceACDAutoACWEnabledField;
        
        private bool isVoiceACDAutoACWEnabledFieldSpecified;
        
        private bool isVoiceACDAutoAnswerEnabledField;
        
        private bool isVoiceACDAutoAnswerEnabledFieldSpecified;
        
        private bool isVoiceAllAutoACWEnabledField;
        
        private bool isVoiceAllAutoACWEnabledFieldSpecified;
        
        private bool limitCallsOnACDVoiceCallField;
        
        private bool limitCallsOnACDVoiceCallFieldSpecified;
        
        private bool limitCallsOnAllIncomingVoiceCallField;
        
        private bool limitCallsOnAllIncomingVoiceCallFieldSpecified;
        
        private bool limitCallsOnAllOutgoingVoiceCallField;
        
        private bool limitCallsOnAllOutgoingVoiceCallFieldSpecified;
        
        private string stationIDField;
        
        private string stationTypeField;
        
        private string teamIDField;
        
        private string teamNameField;
        
        private string textChatGreetingTemplateIDField;
        
        private string textChatGreetingTextField;
        
        private int totalChatTabsAllowedField;
        
        private bool totalChatTabsAllowedFieldSpecified;
        
        private int totalEmailTabsAllowedField;
        
        private bool totalEmailTabsAllowedFieldSpecified;
        
        private int totalTabsAllowedField;
        
        private bool totalTabsAllowedFieldSpecified;
        
        private int totalVoiceTabsAllowedField;
        
        private bool totalVoiceTabsAllowedFieldSpecified;
        
        private string userProfileForAgentField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AccessRole {
            get {
                return this.accessRoleField;
            }
            set {
                this.accessRoleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentName {
            get {
                return this.agentNameField;
            }
            set {
                this.agentNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public AgentTabCount[] AgentTabCounts {
            get {
                return this.agentTabCountsField;
            }
            set {
                this.agentTabCountsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AgentProfileModel AgtAgentProfileModel {
            get {
                return this.agtAgentProfileModelField;
            }
            set {
                this.agtAgentProfileModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CRMName {
            get {
                return this.cRMNameField;
            }
            set {
                this.cRMNameField = value;
            }
        }
        
        public int HasChatSkills {
            get {
                return this.hasChatSkillsField;
            }
            set {
                this.hasChatSkillsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasChatSkillsSpecified {
            get {
                return this.hasChatSkillsFieldSpecified;
            }
            set {
                this.hasChatSkillsFieldSpecified = value;
            }
        }
        
        public int HasEmailSkills {
            get {
                return this.hasEmailSkillsField;
            }
            set {
                this.hasEmailSkillsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasEmailSkillsSpecified {
            get {
                return this.hasEmailSkillsFieldSpecified;
            }
            set {
                this.hasEmailSkillsFieldSpecified = value;
            }
        }
        
        public int HasFacebookSkills {
            get {
                return this.hasFacebookSkillsField;
            }
            set {
                this.hasFacebookSkillsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasFacebookSkillsSpecified {
            get {
                return this.hasFacebookSkillsFieldSpecified;
            }
            set {
                this.hasFacebookSkillsFieldSpecified = value;
            }
        }
        
        public int HasSmsSkills {
            get {
                return this.hasSmsSkillsField;
            }
            set {
                this.hasSmsSkillsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasSmsSkillsSpecified {
            get {
                return this.hasSmsSkillsFieldSpecified;
            }
            set {
                this.hasSmsSkillsFieldSpecified = value;
            }
        }
        
        public int HasVoiceSkills {
            get {
                return this.hasVoiceSkillsField;
            }
            set {
                this.hasVoiceSkillsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasVoiceSkillsSpecified {
            get {
                return this.hasVoiceSkillsFieldSpecified;
            }
            set {
                this.hasVoiceSkillsFieldSpecified = value;
            }
        }
        
        public int IsCRMEnabled {
            get {
                return this.isCRMEnabledField;
            }
            set {
                this.isCRMEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCRMEnabledSpecified {
            get {
                return this.isCRMEnabledFieldSpecified;
            }
            set {
                this.isCRMEnabledFieldSpecified = value;
            }
        }
        
        public bool IsHoldVoiceCallOnChatCall {
            get {
                return this.isHoldVoiceCallOnChatCallField;
            }
            set {
                this.isHoldVoiceCallOnChatCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsHoldVoiceCallOnChatCallSpecified {
            get {
                return this.isHoldVoiceCallOnChatCallFieldSpecified;
            }
            set {
                this.isHoldVoiceCallOnChatCallFieldSpecified = value;
            }
        }
        
        public bool IsManualInEnabled {
            get {
                return this.isManualInEnabledField;
            }
            set {
                this.isManualInEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsManualInEnabledSpecified {
            get {
                return this.isManualInEnabledFieldSpecified;
            }
            set {
                this.isManualInEnabledFieldSpecified = value;
            }
        }
        
        public bool IsSecondTextChatAutoAnswer {
            get {
                return this.isSecondTextChatAutoAnswerField;
            }
            set {
                this.isSecondTextChatAutoAnswerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSecondTextChatAutoAnswerSpecified {
            get {
                return this.isSecondTextChatAutoAnswerFieldSpecified;
            }
            set {
                this.isSecondTextChatAutoAnswerFieldSpecified = value;
            }
        }
        
        public bool IsTextChatAutoACWEnabled {
            get {
                return this.isTextChatAutoACWEnabledField;
            }
            set {
                this.isTextChatAutoACWEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsTextChatAutoACWEnabledSpecified {
            get {
                return this.isTextChatAutoACWEnabledFieldSpecified;
            }
            set {
                this.isTextChatAutoACWEnabledFieldSpecified = value;
            }
        }
        
        public bool IsTextChatAutoAnswer {
            get {
                return this.isTextChatAutoAnswerField;
            }
            set {
                this.isTextChatAutoAnswerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsTextChatAutoAnswerSpecified {
            get {
                return this.isTextChatAutoAnswerFieldSpecified;
            }
            set {
                this.isTextChatAutoAnswerFieldSpecified = value;
            }
        }
        
        public bool IsVoiceACDAutoACWEnabled {
            get {
                return this.isVoiceACDAutoACWEnabledField;
            }
            set {
                this.isVoiceACDAutoACWEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsVoiceACDAutoACWEnabledSpecified {
            get {
                return this.isVoiceACDAutoACWEnabledFieldSpecified;
            }
            set {
                this.isVoiceACDAutoACWEnabledFieldSpecified = value;
            }
        }
        
        public bool IsVoiceACDAutoAnswerEnabled {
            get {
                return this.isVoiceACDAutoAnswerEnabledField;
            }
            set {
                this.isVoiceACDAutoAnswerEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsVoiceACDAutoAnswerEnabledSpecified {
            get {
                return this.isVoiceACDAutoAnswerEnabledFieldSpecified;
            }
            set {
                this.isVoiceACDAutoAnswerEnabledFieldSpecified = value;
            }
        }
        
        public bool IsVoiceAllAutoACWEnabled {
            get {
                return this.isVoiceAllAutoACWEnabledField;
            }
            set {
                this.isVoiceAllAutoACWEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsVoiceAllAutoACWEnabledSpecified {
            get {
                return this.isVoiceAllAutoACWEnabledFieldSpecified;
            }
            set {
                this.isVoiceAllAutoACWEnabledFieldSpecified = value;
            }
        }
        
        public bool LimitCallsOnACDVoiceCall {
            get {
                return this.limitCallsOnACDVoiceCallField;
            }
            set {
                this.limitCallsOnACDVoiceCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LimitCallsOnACDVoiceCallSpecified {
            get {
                return this.limitCallsOnACDVoiceCallFieldSpecified;
            }
            set {
                this.limitCallsOnACDVoiceCallFieldSpecified = value;
            }
        }
        
        public bool LimitCallsOnAllIncomingVoiceCall {
            get {
                return this.limitCallsOnAllIncomingVoiceCallField;
            }
            set {
                this.limitCallsOnAllIncomingVoiceCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LimitCallsOnAllIncomingVoiceCallSpecified {
            get {
                return this.limitCallsOnAllIncomingVoiceCallFieldSpecified;
            }
            set {
                this.limitCallsOnAllIncomingVoiceCallFieldSpecified = value;
            }
        }
        
        public bool LimitCallsOnAllOutgoingVoiceCall {
            get {
                return this.limitCallsOnAllOutgoingVoiceCallField;
            }
            set {
                this.limitCallsOnAllOutgoingVoiceCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LimitCallsOnAllOutgoingVoiceCallSpecified {
            get {
                return this.limitCallsOnAllOutgoingVoiceCallFieldSpecified;
            }
            set {
                this.limitCallsOnAllOutgoingVoiceCallFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StationID {
            get {
                return this.stationIDField;
            }
            set {
                this.stationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StationType {
            get {
                return this.stationTypeField;
            }
            set {
                this.stationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TeamID {
            get {
                return this.teamIDField;
            }
            set {
                this.teamIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TeamName {
            get {
                return this.teamNameField;
            }
            set {
                this.teamNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TextChatGreetingTemplateID {
            get {
                return this.textChatGreetingTemplateIDField;
            }
            set {
                this.textChatGreetingTemplateIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TextChatGreetingText {
            get {
                return this.textChatGreetingTextField;
            }
            set {
                this.textChatGreetingTextField = value;
            }
        }
        
        public int TotalChatTabsAllowed {
            get {
                return this.totalChatTabsAllowedField;
            }
            set {
                this.totalChatTabsAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalChatTabsAllowedSpecified {
            get {
                return this.totalChatTabsAllowedFieldSpecified;
            }
            set {
                this.totalChatTabsAllowedFieldSpecified = value;
            }
        }
        
        public int TotalEmailTabsAllowed {
            get {
                return this.totalEmailTabsAllowedField;
            }
            set {
                this.totalEmailTabsAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalEmailTabsAllowedSpecified {
            get {
                return this.totalEmailTabsAllowedFieldSpecified;
            }
            set {
                this.totalEmailTabsAllowedFieldSpecified = value;
            }
        }
        
        public int TotalTabsAllowed {
            get {
                return this.totalTabsAllowedField;
            }
            set {
                this.totalTabsAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalTabsAllowedSpecified {
            get {
                return this.totalTabsAllowedFieldSpecified;
            }
            set {
                this.totalTabsAllowedFieldSpecified = value;
            }
        }
        
        public int TotalVoiceTabsAllowed {
            get {
                return this.totalVoiceTabsAllowedField;
            }
            set {
                this.totalVoiceTabsAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalVoiceTabsAllowedSpecified {
            get {
                return this.totalVoiceTabsAllowedFieldSpecified;
            }
            set {
                this.totalVoiceTabsAllowedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserProfileForAgent {
            get {
                return this.userProfileForAgentField;
            }
            set {
                this.userProfileForAgentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DataModel")]
    public class AgentProfileModel {
        
        private string agentIDField;
        
        private int emailField;
        
        private bool emailFieldSpecified;
        
        private string isVettingRequiredField;
        
        private string roleField;
        
        private int sMSField;
        
        private bool sMSFieldSpecified;
        
        private int textChatField;
        
        private bool textChatFieldSpecified;
        
        private int videoChatField;
        
        private bool videoChatFieldSpecified;
        
        private int voiceField;
        
        private bool voiceFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }
        
        public int Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmailSpecified {
            get {
                return this.emailFieldSpecified;
            }
            set {
                this.emailFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IsVettingRequired {
            get {
                return this.isVettingRequiredField;
            }
            set {
                this.isVettingRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        public int SMS {
            get {
                return this.sMSField;
            }
            set {
                this.sMSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SMSSpecified {
            get {
                return this.sMSFieldSpecified;
            }
            set {
                this.sMSFieldSpecified = value;
            }
        }
        
        public int TextChat {
            get {
                return this.textChatField;
            }
            set {
                this.textChatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextChatSpecified {
            get {
                return this.textChatFieldSpecified;
            }
            set {
                this.textChatFieldSpecified = value;
            }
        }
        
        public int VideoChat {
            get {
                return this.videoChatField;
            }
            set {
                this.videoChatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VideoChatSpecified {
            get {
                return this.videoChatFieldSpecified;
            }
            set {
                this.videoChatFieldSpecified = value;
            }
        }
        
        public int Voice {
            get {
                return this.voiceField;
            }
            set {
                this.voiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VoiceSpecified {
            get {
                return this.voiceFieldSpecified;
            }
            set {
                this.voiceFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DataModel")]
    public class SMSTemplate {
        
        private string endTimeField;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private string nameField;
        
        private string startTimeField;
        
        private string textField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DataModel")]
    public class SMSTemplateGroup {
        
        private int departmentIDField;
        
        private bool departmentIDFieldSpecified;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private string nameField;
        
        public int DepartmentID {
            get {
                return this.departmentIDField;
            }
            set {
                this.departmentIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartmentIDSpecified {
            get {
                return this.departmentIDFieldSpecified;
            }
            set {
                this.departmentIDFieldSpecified = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DataModel")]
    public class AgentModel {
        
        private string agentIPField;
        
        private AgentProfile agentProfileField;
        
        private string agentSessionKeyField;
        
        private string agentStatusInPbxField;
        
        private string agentVoiceSkillsAsStringField;
        
        private int allTabsCountField;
        
        private bool allTabsCountFieldSpecified;
        
        private string currentAgentStatusField;
        
        private int currentEmcTabCountField;
        
        private bool currentEmcTabCountFieldSpecified;
        
        private bool emcTabCountReachedField;
        
        private bool emcTabCountReachedFieldSpecified;
        
        private string firstNameField;
        
        private string idField;
        
        private bool isLocalField;
        
        private bool isLocalFieldSpecified;
        
        private string lastNameField;
        
        private string loginIDField;
        
        private string profileField;
        
        private System.DateTime sessionCreatedTimeField;
        
        private bool sessionCreatedTimeFieldSpecified;
        
        private string stationIDField;
        
        private AgentStationInfoModel stationInfoField;
        
        private string supervisorAvayaLoginIDField;
        
        private string supervisorLanIDField;
        
        private string supervisorNameField;
        
        private string teamIDField;
        
        private string teamNameField;
        
        private string tmacServerField;
        
        private string userNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentIP {
            get {
                return this.agentIPField;
            }
            set {
                this.agentIPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AgentProfile AgentProfile {
            get {
                return this.agentProfileField;
            }
            set {
                this.agentProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentSessionKey {
            get {
                return this.agentSessionKeyField;
            }
            set {
                this.agentSessionKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentStatusInPbx {
            get {
                return this.agentStatusInPbxField;
            }
            set {
                this.agentStatusInPbxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentVoiceSkillsAsString {
            get {
                return this.agentVoiceSkillsAsStringField;
            }
            set {
                this.agentVoiceSkillsAsStringField = value;
            }
        }
        
        public int AllTabsCount {
            get {
                return this.allTabsCountField;
            }
            set {
                this.allTabsCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllTabsCountSpecified {
            get {
                return this.allTabsCountFieldSpecified;
            }
            set {
                this.allTabsCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CurrentAgentStatus {
            get {
                return this.currentAgentStatusField;
            }
            set {
                this.currentAgentStatusField = value;
            }
        }
        
        public int CurrentEmcTabCount {
            get {
                return this.currentEmcTabCountField;
            }
            set {
                this.currentEmcTabCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrentEmcTabCountSpecified {
            get {
                return this.currentEmcTabCountFieldSpecified;
            }
            set {
                this.currentEmcTabCountFieldSpecified = value;
            }
        }
        
        public bool EmcTabCountReached {
            get {
                return this.emcTabCountReachedField;
            }
            set {
                this.emcTabCountReachedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmcTabCountReachedSpecified {
            get {
                return this.emcTabCountReachedFieldSpecified;
            }
            set {
                this.emcTabCountReachedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public bool IsLocal {
            get {
                return this.isLocalField;
            }
            set {
                this.isLocalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsLocalSpecified {
            get {
                return this.isLocalFieldSpecified;
            }
            set {
                this.isLocalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LoginID {
            get {
                return this.loginIDField;
            }
            set {
                this.loginIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        public System.DateTime SessionCreatedTime {
            get {
                return this.sessionCreatedTimeField;
            }
            set {
                this.sessionCreatedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SessionCreatedTimeSpecified {
            get {
                return this.sessionCreatedTimeFieldSpecified;
            }
            set {
                this.sessionCreatedTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StationID {
            get {
                return this.stationIDField;
            }
            set {
                this.stationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AgentStationInfoModel StationInfo {
            get {
                return this.stationInfoField;
            }
            set {
                this.stationInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SupervisorAvayaLoginID {
            get {
                return this.supervisorAvayaLoginIDField;
            }
            set {
                this.supervisorAvayaLoginIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SupervisorLanID {
            get {
                return this.supervisorLanIDField;
            }
            set {
                this.supervisorLanIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SupervisorName {
            get {
                return this.supervisorNameField;
            }
            set {
                this.supervisorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TeamID {
            get {
                return this.teamIDField;
            }
            set {
                this.teamIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TeamName {
            get {
                return this.teamNameField;
            }
            set {
                this.teamNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TmacServer {
            get {
                return this.tmacServerField;
            }
            set {
                this.tmacServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/DataModel")]
    public class AgentStationInfoModel {
        
        private string administeredTypeField;
        
        private string extensionField;
        
        private string iPEndpointDataPortField;
        
        private string iPSignalingSetEndIPAddressField;
        
        private string iPSignalingSetEndPortField;
        
        private string iPSignalingSwitchEndIPAddressField;
        
        private string iPSignalingSwitchEndPortField;
        
        private string productIDReleaseField;
        
        private string registrationStatusField;
        
        private string tcpSignalStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdministeredType {
            get {
                return this.administeredTypeField;
            }
            set {
                this.administeredTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPEndpointDataPort {
            get {
                return this.iPEndpointDataPortField;
            }
            set {
                this.iPEndpointDataPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPSignalingSetEndIPAddress {
            get {
                return this.iPSignalingSetEndIPAddressField;
            }
            set {
                this.iPSignalingSetEndIPAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPSignalingSetEndPort {
            get {
                return this.iPSignalingSetEndPortField;
            }
            set {
                this.iPSignalingSetEndPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPSignalingSwitchEndIPAddress {
            get {
                return this.iPSignalingSwitchEndIPAddressField;
            }
            set {
                this.iPSignalingSwitchEndIPAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPSignalingSwitchEndPort {
            get {
                return this.iPSignalingSwitchEndPortField;
            }
            set {
                this.iPSignalingSwitchEndPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductIDRelease {
            get {
                return this.productIDReleaseField;
            }
            set {
                this.productIDReleaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegistrationStatus {
            get {
                return this.registrationStatusField;
            }
            set {
                this.registrationStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TcpSignalStatus {
            get {
                return this.tcpSignalStatusField;
            }
            set {
                this.tcpSignalStatusField = value;
            }
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace TextchatServer.VALNENIAServer {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IService", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HistoryLoaderParametersModel))]
    public partial class CommandManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback StartTextChatFromAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendAppMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadAUXCodesForAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback TransferTextChatToServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback TextChat_GetDataForBargeinOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserDomainListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenericChannel_GetAssignedAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenericChannel_AssignOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenericChannel_GetAssignedAgent_ByCustIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQueueTimeColorCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback OfflineChat_GetCustomerHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback OfflineChat_GetOnlineStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback OfflineChat_SelectCustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendFaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFaxTemplateNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendGenericCTICommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback HealthCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendAVControlMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWallboardOperationCompleted;
        
        private System.Threading.SendOrPostCallback TextChat_GetDataTransferOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenericInteractionReceivedOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInteractionDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentSessionForDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExternalConnect_GenericCommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssignWorkItemToAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssignWorkItemToAgentByGlobalKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SMS_GetAssignedAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SMS_RouteToAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback WorkQueueUpdatedOperationCompleted;
        
        private System.Threading.SendOrPostCallback Facebook_Feed_GetAssignedAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback Facebook_Feed_RouteToAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback Facebook_PM_GetAssignedAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback Facebook_PM_RouteToAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SMS_ComposeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentListStaffedOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendCommandToVoiceProcessOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmailChannel_GetAssignedAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmailChannel_RouteToAgentOperationCompleted;

        private System.Threading.SendOrPostCallback EmailChannel_ComposingNewEmailOperationCompleted;

        private System.Threading.SendOrPostCallback EMM_Email_IsEmailMaxTabCountReachedOperationCompleted;

        private System.Threading.SendOrPostCallback SendIMToAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendCommandToAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadInteractionHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMC_GetAssignedAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMC_RouteToAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMC_CanTransferEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback TransferBlindOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConferenceBlindOperationCompleted;
        
        private System.Threading.SendOrPostCallback SmsSurvey_ChangeNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback SmsSurvey_SupressSurveyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SmsSurvey_SendManualSurveyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SmsSurvey_SetSMSSurveySubscriptionStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SmsSurvey_GetSMSSurveySubscriptionStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SMS_GetSMSTemplateGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SMS_GetSMSTemplateDepartmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SMS_GetSMSTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback Voice_SendMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback Voice_BargeinOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentSessionsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentWallboardOperationCompleted;
        
        private System.Threading.SendOrPostCallback Config_VerifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback Config_ReloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecoverInteractionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback Voice_Get_ConferencePartiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback Voice_Conference_MuteOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsAgentLoggedInOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentByLanIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback DataCache_InsertIvrDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback DataCache_InsertIntentDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFavouriteTextSkillsByChannelOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmailChannel_AutoCloseTabOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmailChannel_SendOutlookRepliedEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmailChannel_FindAssignedAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback Chat_GetTranscriptOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetBroadcastMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendIMToAgentInteractionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateDummyVoiceInteractionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventsExtraOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckIfAgentLoggedInOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentListForAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeCallWithLanIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback InitiateCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback InitiateCallWithLanIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback Stat_GetSkillDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback Interaction_SaveCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback Change_SslVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback Manage_ChangeEventLogStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback Manage_ChangeRoutingLogStatusOperationCompleted;

        private System.Threading.SendOrPostCallback ReloadConfigurationOperationCompleted;


        private System.Threading.SendOrPostCallback SendTextChatTransferNotificationResponseToServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendTextChatTransferNotificationToServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentStatusFullOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogoutWithReasonOperationCompleted;
        
        private System.Threading.SendOrPostCallback EndTextChatWithReasonOperationCompleted;
        
        private System.Threading.SendOrPostCallback FreezeTextChatAutoResponseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInteractionHistoryDataAsGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInteractionHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddEventToSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEmailTemplatesByIntentOperationCompleted;
        
        private System.Threading.SendOrPostCallback Chat_GetTranscriptForTransferOperationCompleted;
        
        private System.Threading.SendOrPostCallback Chat_GetTranscriptForTransferBySessionIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback TextChatBargeinToServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddEventToAgentSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpeedDialNumberForChannelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpeedDialNumberForAgentForChannelOperationCompleted;
        
        private System.Threading.SendOrPostCallback Manage_MoveAgentSessionOperationCompleted;

        private System.Threading.SendOrPostCallback EMC_GetAgentDataOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateLanguageOperationCompleted;

        private System.Threading.SendOrPostCallback PullQueueItemOperationCompleted;

        private System.Threading.SendOrPostCallback LoadIntentsOperationCompleted;

        private System.Threading.SendOrPostCallback LoadAUXCodesOperationCompleted;

        private System.Threading.SendOrPostCallback GetAgentListOperationCompleted;

        private System.Threading.SendOrPostCallback GetFavouriteSkillsOperationCompleted;

        private System.Threading.SendOrPostCallback GetSpeedDialNumberOperationCompleted;

        private System.Threading.SendOrPostCallback GetSpeedDialNumberForAgentOperationCompleted;

        private System.Threading.SendOrPostCallback LoadCallWorkCodesOperationCompleted;

        private System.Threading.SendOrPostCallback GetFaxLineNumbersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllAgentSessionsOperationCompleted;

        private System.Threading.SendOrPostCallback LoginOperationCompleted;

        private System.Threading.SendOrPostCallback LogoutOperationCompleted;

        private System.Threading.SendOrPostCallback AnswerCallOperationCompleted;

        private System.Threading.SendOrPostCallback DisconnectCallOperationCompleted;

        private System.Threading.SendOrPostCallback DisconnectCallByHandleOperationCompleted;

        private System.Threading.SendOrPostCallback DisconnectStationOperationCompleted;

        private System.Threading.SendOrPostCallback HoldCallOperationCompleted;

        private System.Threading.SendOrPostCallback UnHoldCallOperationCompleted;

        private System.Threading.SendOrPostCallback TransferCallOperationCompleted;

        private System.Threading.SendOrPostCallback TransferCancelOperationCompleted;

        private System.Threading.SendOrPostCallback TransferCompleteOperationCompleted;

        private System.Threading.SendOrPostCallback ConferenceCallOperationCompleted;

        private System.Threading.SendOrPostCallback ConferenceCancelOperationCompleted;

        private System.Threading.SendOrPostCallback ConferenceCompleteOperationCompleted;

        private System.Threading.SendOrPostCallback MakeCallOperationCompleted;

        private System.Threading.SendOrPostCallback TransferToIVROperationCompleted;

        private System.Threading.SendOrPostCallback GetEventOperationCompleted;

        private System.Threading.SendOrPostCallback ChangeStatusOperationCompleted;

        private System.Threading.SendOrPostCallback GetAgentStatusOperationCompleted;

        private System.Threading.SendOrPostCallback GetAgentStateOperationCompleted;

        private System.Threading.SendOrPostCallback GetAgentStateFormattedOperationCompleted;

        private System.Threading.SendOrPostCallback GetQueueStatusOperationCompleted;

        private System.Threading.SendOrPostCallback CloseTabOperationCompleted;

        private System.Threading.SendOrPostCallback SelectTabOperationCompleted;

        private System.Threading.SendOrPostCallback LoadMoreHistoryOperationCompleted;

        private System.Threading.SendOrPostCallback LoadInteractionHistoryOnDemandOperationCompleted;

        private System.Threading.SendOrPostCallback OpenIntentOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateIntentOperationCompleted;

        private System.Threading.SendOrPostCallback SetCallWorkCodeOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveCallWorkCodeOperationCompleted;

        private System.Threading.SendOrPostCallback Chat_BridgeSuccessOperationCompleted;

        private System.Threading.SendOrPostCallback Chat_TextReceivedOperationCompleted;

        private System.Threading.SendOrPostCallback Chat_TextSentOperationCompleted;

        private System.Threading.SendOrPostCallback EndTextChatOperationCompleted;

        private System.Threading.SendOrPostCallback SendTextChatOperationCompleted;

        private System.Threading.SendOrPostCallback SendTextChatFromTemplateOperationCompleted;

        private System.Threading.SendOrPostCallback RegisterTextChatCallbackOperationCompleted;

        private System.Threading.SendOrPostCallback SendTextChatTransferNotificationOperationCompleted;

        private System.Threading.SendOrPostCallback SendTextChatTransferNotificationRespondOperationCompleted;

        private System.Threading.SendOrPostCallback TransferTextChatToQueueOperationCompleted;

        private System.Threading.SendOrPostCallback GetTextChatAgentListForBargeinOperationCompleted;

        private System.Threading.SendOrPostCallback TextChatBargeinToOperationCompleted;

        private System.Threading.SendOrPostCallback TextChatStopBargeinToOperationCompleted;

        private System.Threading.SendOrPostCallback TextChatNotifyTypingStateChangeOperationCompleted;

        private System.Threading.SendOrPostCallback Custom_InvokeFunctionOperationCompleted;

        private System.Threading.SendOrPostCallback GetQueueStatusForSkillOperationCompleted;

        private System.Threading.SendOrPostCallback GetEmailSkillsOperationCompleted;

        private System.Threading.SendOrPostCallback Email_GetmailTemplateDepartmentsOperationCompleted;

        private System.Threading.SendOrPostCallback Email_GetmailTemplateGroupsOperationCompleted;

        private System.Threading.SendOrPostCallback Email_GetmailTemplatesOperationCompleted;

        private System.Threading.SendOrPostCallback Email_GetmailTemplateAttachmentsOperationCompleted;

        private System.Threading.SendOrPostCallback ReLoadEmailTemplatesOperationCompleted;

        private System.Threading.SendOrPostCallback Email_GetHistoryForEmailIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetLoggedInAgentListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentRemindersOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAgentReminderOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateAgentReminderOperationCompleted;
        
        private System.Threading.SendOrPostCallback FB_CommentOnPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback FB_ReplyToCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback FB_NewPostReceivedOperationCompleted;
        
        private System.Threading.SendOrPostCallback FB_ReplyToConversationOperationCompleted;
        
        private System.Threading.SendOrPostCallback Manage_RemoveAgentSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyAgentSessionsFromRemoteServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendAgentNotificationOperationCompleted;

        private System.Threading.SendOrPostCallback SMS_SendMessageOperationCompleted;

        private System.Threading.SendOrPostCallback RestartMainVoiceProcessOperationCompleted;

        private System.Threading.SendOrPostCallback ReloadTabOperationCompleted;

        private System.Threading.SendOrPostCallback ReloadDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetAutoSuggestResponseTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAutoSuggestTemplateIntentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInteractionHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTmacWallboardSkillsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTmacWallboardSkillOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAgentSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearServerMemoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReLoadInteractionHistoryOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public CommandManager()
        {
            this.Url = global::TextchatServer.Properties.Settings.Default.TextchatServer_VALNENIAServer_CommandManager;
                        if ((this.IsLocalFileSystemWebService(this.Url) == true))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
                    }
        
        /// <remarks/>
        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }


        /// <remarks/>
        public event StartTextChatFromAgentCompletedEventHandler StartTextChatFromAgentCompleted;
        
        /// <remarks/>
        public event SendAppMessageCompletedEventHandler SendAppMessageCompleted;
        
        /// <remarks/>
        public event LoadAUXCodesForAgentCompletedEventHandler LoadAUXCodesForAgentCompleted;
        
        /// <remarks/>
        public event TransferTextChatToServerCompletedEventHandler TransferTextChatToServerCompleted;
        
        /// <remarks/>
        public event TextChat_GetDataForBargeinCompletedEventHandler TextChat_GetDataForBargeinCompleted;
        
        /// <remarks/>
        public event GetUserDomainListCompletedEventHandler GetUserDomainListCompleted;
        
        /// <remarks/>
        public event GenericChannel_GetAssignedAgentCompletedEventHandler GenericChannel_GetAssignedAgentCompleted;
        
        /// <remarks/>
        public event GenericChannel_AssignCompletedEventHandler GenericChannel_AssignCompleted;
        
        /// <remarks/>
        public event GenericChannel_GetAssignedAgent_ByCustIdCompletedEventHandler GenericChannel_GetAssignedAgent_ByCustIdCompleted;
        
        /// <remarks/>
        public event GetQueueTimeColorCodeCompletedEventHandler GetQueueTimeColorCodeCompleted;
        
        /// <remarks/>
        public event OfflineChat_GetCustomerHistoryCompletedEventHandler OfflineChat_GetCustomerHistoryCompleted;
        
        /// <remarks/>
        public event OfflineChat_GetOnlineStatusCompletedEventHandler OfflineChat_GetOnlineStatusCompleted;
        
        /// <remarks/>
        public event OfflineChat_SelectCustomerCompletedEventHandler OfflineChat_SelectCustomerCompleted;
        
        /// <remarks/>
        public event SendFaxCompletedEventHandler SendFaxCompleted;
        
        /// <remarks/>
        public event GetFaxTemplateNamesCompletedEventHandler GetFaxTemplateNamesCompleted;
        
        /// <remarks/>
        public event SendGenericCTICommandCompletedEventHandler SendGenericCTICommandCompleted;
        
        /// <remarks/>
        public event HealthCheckCompletedEventHandler HealthCheckCompleted;
        
        /// <remarks/>
        public event SendAVControlMessageCompletedEventHandler SendAVControlMessageCompleted;
        
        /// <remarks/>
        public event GetWallboardCompletedEventHandler GetWallboardCompleted;
        
        /// <remarks/>
        public event TextChat_GetDataTransferCompletedEventHandler TextChat_GetDataTransferCompleted;
        
        /// <remarks/>
        public event GenericInteractionReceivedCompletedEventHandler GenericInteractionReceivedCompleted;
        
        /// <remarks/>
        public event UpdateInteractionDataCompletedEventHandler UpdateInteractionDataCompleted;
        
        /// <remarks/>
        public event GetAgentSessionForDeviceCompletedEventHandler GetAgentSessionForDeviceCompleted;
        
        /// <remarks/>
        public event GetAgentSessionCompletedEventHandler GetAgentSessionCompleted;
        
        /// <remarks/>
        public event ExternalConnect_GenericCommandCompletedEventHandler ExternalConnect_GenericCommandCompleted;
        
        /// <remarks/>
        public event AssignWorkItemToAgentCompletedEventHandler AssignWorkItemToAgentCompleted;
        
        /// <remarks/>
        public event AssignWorkItemToAgentByGlobalKeyCompletedEventHandler AssignWorkItemToAgentByGlobalKeyCompleted;
        
        /// <remarks/>
        public event SMS_GetAssignedAgentCompletedEventHandler SMS_GetAssignedAgentCompleted;
        
        /// <remarks/>
        public event SMS_RouteToAgentCompletedEventHandler SMS_RouteToAgentCompleted;
        
        /// <remarks/>
        public event WorkQueueUpdatedCompletedEventHandler WorkQueueUpdatedCompleted;
        
        /// <remarks/>
        public event Facebook_Feed_GetAssignedAgentCompletedEventHandler Facebook_Feed_GetAssignedAgentCompleted;
        
        /// <remarks/>
        public event Facebook_Feed_RouteToAgentCompletedEventHandler Facebook_Feed_RouteToAgentCompleted;
        
        /// <remarks/>
        public event Facebook_PM_GetAssignedAgentCompletedEventHandler Facebook_PM_GetAssignedAgentCompleted;
        
        /// <remarks/>
        public event Facebook_PM_RouteToAgentCompletedEventHandler Facebook_PM_RouteToAgentCompleted;
        
        /// <remarks/>
        public event SMS_ComposeCompletedEventHandler SMS_ComposeCompleted;
        
        /// <remarks/>
        public event GetAgentListStaffedCompletedEventHandler GetAgentListStaffedCompleted;
        
        /// <remarks/>
        public event SendCommandToVoiceProcessCompletedEventHandler SendCommandToVoiceProcessCompleted;
        
        /// <remarks/>
        public event EmailChannel_GetAssignedAgentCompletedEventHandler EmailChannel_GetAssignedAgentCompleted;
        
        /// <remarks/>
        public event EmailChannel_RouteToAgentCompletedEventHandler EmailChannel_RouteToAgentCompleted;

        public event EmailChannel_ComposingNewEmailCompletedEventHandler EmailChannel_ComposingNewEmailCompleted;

        public event EMM_Email_IsEmailMaxTabCountReachedCompletedEventHandler EMM_Email_IsEmailMaxTabCountReachedCompleted;

        /// <remarks/>
        public event SendIMToAgentCompletedEventHandler SendIMToAgentCompleted;
        
        /// <remarks/>
        public event SendCommandToAgentCompletedEventHandler SendCommandToAgentCompleted;
        
        /// <remarks/>
        public event LoadInteractionHistoryCompletedEventHandler LoadInteractionHistoryCompleted;
        
        /// <remarks/>
        public event EMC_GetAssignedAgentCompletedEventHandler EMC_GetAssignedAgentCompleted;
        
        /// <remarks/>
        public event EMC_RouteToAgentCompletedEventHandler EMC_RouteToAgentCompleted;
        
        /// <remarks/>
        public event EMC_CanTransferEmailCompletedEventHandler EMC_CanTransferEmailCompleted;
        
        /// <remarks/>
        public event TransferBlindCompletedEventHandler TransferBlindCompleted;
        
        /// <remarks/>
        public event ConferenceBlindCompletedEventHandler ConferenceBlindCompleted;
        
        /// <remarks/>
        public event SmsSurvey_ChangeNumberCompletedEventHandler SmsSurvey_ChangeNumberCompleted;
        
        /// <remarks/>
        public event SmsSurvey_SupressSurveyCompletedEventHandler SmsSurvey_SupressSurveyCompleted;
        
        /// <remarks/>
        public event SmsSurvey_SendManualSurveyCompletedEventHandler SmsSurvey_SendManualSurveyCompleted;
        
        /// <remarks/>
        public event SmsSurvey_SetSMSSurveySubscriptionStatusCompletedEventHandler SmsSurvey_SetSMSSurveySubscriptionStatusCompleted;
        
        /// <remarks/>
        public event SmsSurvey_GetSMSSurveySubscriptionStatusCompletedEventHandler SmsSurvey_GetSMSSurveySubscriptionStatusCompleted;
        
        /// <remarks/>
        public event SMS_GetSMSTemplateGroupsCompletedEventHandler SMS_GetSMSTemplateGroupsCompleted;
        
        /// <remarks/>
        public event SMS_GetSMSTemplateDepartmentsCompletedEventHandler SMS_GetSMSTemplateDepartmentsCompleted;
        
        /// <remarks/>
        public event SMS_GetSMSTemplatesCompletedEventHandler SMS_GetSMSTemplatesCompleted;
        
        /// <remarks/>
        public event Voice_SendMessageCompletedEventHandler Voice_SendMessageCompleted;
        
        /// <remarks/>
        public event Voice_BargeinCompletedEventHandler Voice_BargeinCompleted;
        
        /// <remarks/>
        public event GetAgentSessionsListCompletedEventHandler GetAgentSessionsListCompleted;
        
        /// <remarks/>
        public event GetAgentWallboardCompletedEventHandler GetAgentWallboardCompleted;
        
        /// <remarks/>
        public event Config_VerifyCompletedEventHandler Config_VerifyCompleted;
        
        /// <remarks/>
        public event Config_ReloadCompletedEventHandler Config_ReloadCompleted;
        
        /// <remarks/>
        public event RecoverInteractionsCompletedEventHandler RecoverInteractionsCompleted;
        
        /// <remarks/>
        public event Voice_Get_ConferencePartiesCompletedEventHandler Voice_Get_ConferencePartiesCompleted;
        
        /// <remarks/>
        public event Voice_Conference_MuteCompletedEventHandler Voice_Conference_MuteCompleted;
        
        /// <remarks/>
        public event IsAgentLoggedInCompletedEventHandler IsAgentLoggedInCompleted;
        
        /// <remarks/>
        public event GetAgentByLanIdCompletedEventHandler GetAgentByLanIdCompleted;
        
        /// <remarks/>
        public event DataCache_InsertIvrDataCompletedEventHandler DataCache_InsertIvrDataCompleted;
        
        /// <remarks/>
        public event DataCache_InsertIntentDataCompletedEventHandler DataCache_InsertIntentDataCompleted;
        
        /// <remarks/>
        public event GetFavouriteTextSkillsByChannelCompletedEventHandler GetFavouriteTextSkillsByChannelCompleted;
        
        /// <remarks/>
        public event EmailChannel_AutoCloseTabCompletedEventHandler EmailChannel_AutoCloseTabCompleted;
        
        /// <remarks/>
        public event EmailChannel_SendOutlookRepliedEventCompletedEventHandler EmailChannel_SendOutlookRepliedEventCompleted;
        
        /// <remarks/>
        public event EmailChannel_FindAssignedAgentCompletedEventHandler EmailChannel_FindAssignedAgentCompleted;
        
        /// <remarks/>
        public event Chat_GetTranscriptCompletedEventHandler Chat_GetTranscriptCompleted;
        
        /// <remarks/>
        public event SetBroadcastMessagesCompletedEventHandler SetBroadcastMessagesCompleted;
        
        /// <remarks/>
        public event SendIMToAgentInteractionCompletedEventHandler SendIMToAgentInteractionCompleted;
        
        /// <remarks/>
        public event CreateDummyVoiceInteractionCompletedEventHandler CreateDummyVoiceInteractionCompleted;
        
        /// <remarks/>
        public event GetEventsExtraCompletedEventHandler GetEventsExtraCompleted;
        
        /// <remarks/>
        public event CheckIfAgentLoggedInCompletedEventHandler CheckIfAgentLoggedInCompleted;
        
        /// <remarks/>
        public event GetAgentListForAgentCompletedEventHandler GetAgentListForAgentCompleted;
        
        /// <remarks/>
        public event MakeCallWithLanIdCompletedEventHandler MakeCallWithLanIdCompleted;
        
        /// <remarks/>
        public event InitiateCallCompletedEventHandler InitiateCallCompleted;
        
        /// <remarks/>
        public event InitiateCallWithLanIdCompletedEventHandler InitiateCallWithLanIdCompleted;
        
        /// <remarks/>
        public event Stat_GetSkillDataCompletedEventHandler Stat_GetSkillDataCompleted;
        
        /// <remarks/>
        public event Interaction_SaveCommentCompletedEventHandler Interaction_SaveCommentCompleted;
        
        /// <remarks/>
        public event Change_SslVersionCompletedEventHandler Change_SslVersionCompleted;
        
        /// <remarks/>
        public event Manage_ChangeEventLogStatusCompletedEventHandler Manage_ChangeEventLogStatusCompleted;
        
        /// <remarks/>
        public event Manage_ChangeRoutingLogStatusCompletedEventHandler Manage_ChangeRoutingLogStatusCompleted;

        /// <remarks/>
        public event ReloadConfigurationCompletedEventHandler ReloadConfigurationCompleted;



        /// <remarks/>
        public event SendTextChatTransferNotificationResponseToServerCompletedEventHandler SendTextChatTransferNotificationResponseToServerCompleted;
        
        /// <remarks/>
        public event SendTextChatTransferNotificationToServerCompletedEventHandler SendTextChatTransferNotificationToServerCompleted;
        
        /// <remarks/>
        public event GetAgentStatusFullCompletedEventHandler GetAgentStatusFullCompleted;
        
        /// <remarks/>
        public event LogoutWithReasonCompletedEventHandler LogoutWithReasonCompleted;
        
        /// <remarks/>
        public event EndTextChatWithReasonCompletedEventHandler EndTextChatWithReasonCompleted;
        
        /// <remarks/>
        public event FreezeTextChatAutoResponseCompletedEventHandler FreezeTextChatAutoResponseCompleted;
        
        /// <remarks/>
        public event GetInteractionHistoryDataAsGroupsCompletedEventHandler GetInteractionHistoryDataAsGroupsCompleted;
        
        /// <remarks/>
        public event GetInteractionHistoryCompletedEventHandler GetInteractionHistoryCompleted;
        
        /// <remarks/>
        public event AddEventToSessionCompletedEventHandler AddEventToSessionCompleted;
        
        /// <remarks/>
        public event GetEmailTemplatesByIntentCompletedEventHandler GetEmailTemplatesByIntentCompleted;
        
        /// <remarks/>
        public event Chat_GetTranscriptForTransferCompletedEventHandler Chat_GetTranscriptForTransferCompleted;
        
        /// <remarks/>
        public event Chat_GetTranscriptForTransferBySessionIDCompletedEventHandler Chat_GetTranscriptForTransferBySessionIDCompleted;
        
        /// <remarks/>
        public event TextChatBargeinToServerCompletedEventHandler TextChatBargeinToServerCompleted;
        
        /// <remarks/>
        public event AddEventToAgentSessionCompletedEventHandler AddEventToAgentSessionCompleted;
        
        /// <remarks/>
        public event GetSpeedDialNumberForChannelCompletedEventHandler GetSpeedDialNumberForChannelCompleted;
        
        /// <remarks/>
        public event GetSpeedDialNumberForAgentForChannelCompletedEventHandler GetSpeedDialNumberForAgentForChannelCompleted;
        
        /// <remarks/>
        public event Manage_MoveAgentSessionCompletedEventHandler Manage_MoveAgentSessionCompleted;

        /// <remarks/>
        public event EMC_GetAgentDataCompletedEventHandler EMC_GetAgentDataCompleted;

        /// <remarks/>
        public event UpdateLanguageCompletedEventHandler UpdateLanguageCompleted;

        /// <remarks/>
        public event PullQueueItemCompletedEventHandler PullQueueItemCompleted;

        /// <remarks/>
        public event LoadIntentsCompletedEventHandler LoadIntentsCompleted;

        /// <remarks/>
        public event LoadAUXCodesCompletedEventHandler LoadAUXCodesCompleted;

        /// <remarks/>
        public event GetAgentListCompletedEventHandler GetAgentListCompleted;

        /// <remarks/>
        public event GetFavouriteSkillsCompletedEventHandler GetFavouriteSkillsCompleted;

        /// <remarks/>
        public event GetSpeedDialNumberCompletedEventHandler GetSpeedDialNumberCompleted;

        /// <remarks/>
        public event GetSpeedDialNumberForAgentCompletedEventHandler GetSpeedDialNumberForAgentCompleted;

        /// <remarks/>
        public event LoadCallWorkCodesCompletedEventHandler LoadCallWorkCodesCompleted;

        /// <remarks/>
        public event GetFaxLineNumbersCompletedEventHandler GetFaxLineNumbersCompleted;
        
        /// <remarks/>
        public event GetAllAgentSessionsCompletedEventHandler GetAllAgentSessionsCompleted;

        /// <remarks/>
        public event LoginCompletedEventHandler LoginCompleted;

        /// <remarks/>
        public event LogoutCompletedEventHandler LogoutCompleted;

        /// <remarks/>
        public event AnswerCallCompletedEventHandler AnswerCallCompleted;

        /// <remarks/>
        public event DisconnectCallCompletedEventHandler DisconnectCallCompleted;

        /// <remarks/>
        public event DisconnectCallByHandleCompletedEventHandler DisconnectCallByHandleCompleted;

        /// <remarks/>
        public event DisconnectStationCompletedEventHandler DisconnectStationCompleted;

        /// <remarks/>
        public event HoldCallCompletedEventHandler HoldCallCompleted;

        /// <remarks/>
        public event UnHoldCallCompletedEventHandler UnHoldCallCompleted;

        /// <remarks/>
        public event TransferCallCompletedEventHandler TransferCallCompleted;
    }
}

#pragma warning restore 1591

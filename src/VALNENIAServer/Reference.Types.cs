/*
 * Declares 128 completion-handler delegate types that share one signature, (object sender,
 * AsyncCompletedEventArgs e), then partial class declarations that attach IUIEvent to each listed
 * event class so code can treat any of them through that interface. The delegates differ only in
 * name, and C# treats each as its own type, so a handler must be created as the exact delegate
 * type an event declares. Since e is the base AsyncCompletedEventArgs, a handler can read only
 * Error, Cancelled and UserState, never a typed result. The last five partial class declarations
 * add no base type or member. The delegates are kept in ordinal name order.
 */
namespace TextchatServer.VALNENIAServer {

    /// <summary>
    /// A null event field means no subscribers, so raising one of these through an unchecked call
    /// throws NullReferenceException; copying the field to a local and calling ?.Invoke(sender, e)
    /// checks and calls on the same snapshot, so a handler removed on another thread between check
    /// and call cannot cause that throw.
    /// </summary>
    public delegate void AddEventToAgentSessionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Shares its shape with the delegate above, yet the two are distinct types: an instance of one
    /// cannot be assigned to a variable of the other, so a held
    /// AddEventToAgentSessionCompletedEventHandler h must be wrapped as new
    /// AddEventToSessionCompletedEventHandler(h) to be passed where this type is expected, while a
    /// method group or lambda converts to either directly.
    /// </summary>
    public delegate void AddEventToSessionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// A handler should test e.Error first: when it is non-null the operation failed and that
    /// exception says why; when e.Cancelled is true the operation was stopped before finishing;
    /// only when Error is null and Cancelled is false did the call complete normally.
    /// </summary>
    public delegate void AnswerCallCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// e.UserState holds the state object given when e was created, so one handler attached for
    /// many overlapping calls can tell completions apart, for example by using a work item id as
    /// the state and reading it back here.
    /// </summary>
    public delegate void AssignWorkItemToAgentByGlobalKeyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void AssignWorkItemToAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The sender is typed object, so reaching the raising instance needs a cast; writing sender as
    /// T with a null check avoids the InvalidCastException a direct cast throws when some other
    /// object raised the event.
    /// </summary>
    public delegate void Change_SslVersionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Chat_GetTranscriptCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Chat_GetTranscriptForTransferBySessionIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Chat_GetTranscriptForTransferCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Combining handlers with += builds an invocation list that runs in the order added; if one
    /// handler throws, the handlers after it do not run and the exception goes back to the code
    /// that raised the event.
    /// </summary>
    public delegate void CheckIfAgentLoggedInCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ConferenceBlindCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Config_ReloadCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Config_VerifyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Removing with -= matches on both target and method, so writing the same lambda text again in
    /// a -= removes nothing, because two separately written lambdas compile to different methods;
    /// keep the instance that was added and remove that one.
    /// </summary>
    public delegate void CreateDummyVoiceInteractionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void DataCache_InsertIntentDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void DataCache_InsertIvrDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void DisconnectCallByHandleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// DisconnectCall, DisconnectCallByHandle and DisconnectStation each get their own delegate
    /// type, yet one handler method with the (object, AsyncCompletedEventArgs) signature can be
    /// attached to all three, since method group conversion checks only the signature.
    /// </summary>
    public delegate void DisconnectCallCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void DisconnectStationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Ordinal order places these groups: second letters 'M' (77) before 'm' (109) put EMC_ and
    /// EMM_ ahead of EmailChannel_, and third letters 'C' (67) before 'M' (77) put EMC_ ahead of
    /// EMM_; new declarations keep their place by the same rule.
    /// </summary>
    public delegate void EMC_CanTransferEmailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EMC_GetAgentDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EMC_GetAssignedAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EMC_RouteToAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// e has no Result property, so a handler of this type learns only success, failure or
    /// cancellation; any value the operation produced cannot be read from e and must reach the
    /// handler some other way, such as through the object held in UserState.
    /// </summary>
    public delegate void EMM_Email_IsEmailMaxTabCountReachedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EmailChannel_AutoCloseTabCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EmailChannel_ComposingNewEmailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EmailChannel_FindAssignedAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EmailChannel_GetAssignedAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EmailChannel_RouteToAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EmailChannel_SendOutlookRepliedEventCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void EndTextChatWithReasonCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Each delegate type here is implicitly sealed and derives from System.MulticastDelegate, so
    /// none can be extended; a new completion kind needs its own declaration with a name not
    /// already used in this namespace, or compilation fails with a duplicate-definition error.
    /// </summary>
    public delegate void ExternalConnect_GenericCommandCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Facebook_Feed_GetAssignedAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Facebook_Feed_RouteToAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Facebook_PM_GetAssignedAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Facebook_PM_RouteToAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void FreezeTextChatAutoResponseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// GenericChannel_Assign comes before GenericChannel_GetAssignedAgent because 'A' (65) is below
    /// 'G' (71); GetAssignedAgent then precedes GetAssignedAgent_ByCustId because in the full names
    /// 'C' (67) of Completed is below '_' (95).
    /// </summary>
    public delegate void GenericChannel_AssignCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GenericChannel_GetAssignedAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GenericChannel_GetAssignedAgent_ByCustIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GenericInteractionReceivedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetAgentByLanIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// After the shared prefix, the full names of GetAgentList, GetAgentListForAgent and
    /// GetAgentListStaffed differ at 'C' (67), 'F' (70) and 'S' (83), which fixes this order.
    /// </summary>
    public delegate void GetAgentListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetAgentListForAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetAgentListStaffedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// GetAgentSession, GetAgentSessionForDevice, GetAgentSessionsList and GetAllAgentSessions are
    /// four unrelated types despite their near names; a handler variable declared as one cannot
    /// hold an instance of another.
    /// </summary>
    public delegate void GetAgentSessionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetAgentSessionForDeviceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetAgentSessionsListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetAgentStatusFullCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetAgentWallboardCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetAllAgentSessionsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetEmailTemplatesByIntentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetEventsExtraCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// A subscriber stays reachable for as long as the publisher holds a delegate whose target is
    /// that subscriber, so an object that attached an instance method as handler and is meant to be
    /// discarded should remove it first.
    /// </summary>
    public delegate void GetFavouriteSkillsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetFavouriteTextSkillsByChannelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetFaxLineNumbersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetFaxTemplateNamesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetInteractionHistoryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetInteractionHistoryDataAsGroupsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// A handler written as an async void lambda returns to the raiser at its first await, so the
    /// raiser neither waits for the rest nor sees exceptions thrown after that point; those go to
    /// the synchronization context current when the handler started, or to the thread pool if there
    /// was none.
    /// </summary>
    public delegate void GetQueueTimeColorCodeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSpeedDialNumberCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSpeedDialNumberForAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSpeedDialNumberForAgentForChannelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSpeedDialNumberForChannelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetUserDomainListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetWallboardCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// EventHandler&lt;AsyncCompletedEventArgs&gt; has the same shape as this delegate but is a
    /// different type, so an instance of one must be wrapped with new before it can stand in for
    /// the other.
    /// </summary>
    public delegate void HealthCheckCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void HoldCallCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void InitiateCallCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void InitiateCallWithLanIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Interaction_SaveCommentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsAgentLoggedInCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void LoadAUXCodesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void LoadAUXCodesForAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void LoadCallWorkCodesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void LoadIntentsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void LoadInteractionHistoryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Delegate Equals compares the target object, the method and, for combined delegates, the
    /// whole invocation list in order, so the same two handlers attached in opposite orders give
    /// unequal combined delegates.
    /// </summary>
    public delegate void LoginCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void LogoutCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void LogoutWithReasonCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void MakeCallWithLanIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Manage_ChangeEventLogStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Manage_ChangeRoutingLogStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Manage_MoveAgentSessionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Error, Cancelled and UserState are read-only on e, so a handler cannot mark the operation as
    /// handled or change its outcome for the handlers that run after it.
    /// </summary>
    public delegate void OfflineChat_GetCustomerHistoryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void OfflineChat_GetOnlineStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void OfflineChat_SelectCustomerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void PullQueueItemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RecoverInteractionsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ReloadConfigurationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// SMS_ names precede the Send names because at the second letter 'M' (77) is below 'e' (101)
    /// in ordinal comparison; a culture-aware, case-insensitive sort would put Send first, so
    /// ordinal order is the rule to follow when inserting here.
    /// </summary>
    public delegate void SMS_ComposeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SMS_GetAssignedAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SMS_GetSMSTemplateDepartmentsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SMS_GetSMSTemplateGroupsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SMS_GetSMSTemplatesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SMS_RouteToAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Invoke on a combined delegate of this void type runs every attached handler on the raising
    /// thread one after another, so a slow handler delays the ones after it and the raiser itself.
    /// </summary>
    public delegate void SendAVControlMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SendAppMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SendCommandToAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SendCommandToVoiceProcessCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SendFaxCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SendGenericCTICommandCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SendIMToAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SendIMToAgentInteractionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SendTextChatTransferNotificationResponseToServerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SendTextChatTransferNotificationToServerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SetBroadcastMessagesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// SmsSurvey_ names follow SetBroadcastMessages and precede StartTextChatFromAgent because the
    /// second letters compare 'e' (101) &lt; 'm' (109) &lt; 't' (116).
    /// </summary>
    public delegate void SmsSurvey_ChangeNumberCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SmsSurvey_GetSMSSurveySubscriptionStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SmsSurvey_SendManualSurveyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SmsSurvey_SetSMSSurveySubscriptionStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SmsSurvey_SupressSurveyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void StartTextChatFromAgentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Stat_GetSkillData and StartTextChatFromAgent share "Sta", so the fourth letter decides: 'r'
    /// (114) puts StartTextChatFromAgent first and 't' (116) puts Stat_GetSkillData after it.
    /// </summary>
    public delegate void Stat_GetSkillDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void TextChatBargeinToServerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void TextChat_GetDataForBargeinCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void TextChat_GetDataTransferCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void TransferBlindCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void TransferCallCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void TransferTextChatToServerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UnHoldCallCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateInteractionDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UpdateLanguageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The Voice_ names stay grouped under their shared prefix and are ordered by the letter after
    /// the underscore: 'B' (66), 'C' (67), 'G' (71), 'S' (83).
    /// </summary>
    public delegate void Voice_BargeinCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Voice_Conference_MuteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Voice_Get_ConferencePartiesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Voice_SendMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The signature lets a raiser pass null as sender, so a handler that uses sender should check
    /// it before use rather than assume it is set.
    /// </summary>
    public delegate void WorkQueueUpdatedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public partial class AESStatusEvent : IUIEvent { }
    public partial class AUXTimerEvent : IUIEvent { }
    public partial class AgentCommandEvent : IUIEvent { }
    public partial class AgentForcedLogoffEvent : IUIEvent { }
    public partial class AgentNotificaitonEvent : IUIEvent { }
    public partial class AgentReminderEvent : IUIEvent { }
    public partial class AgentStatusChangeEvent : IUIEvent { }
    public partial class AnotherAgentConferencedCallToMeEvent : IUIEvent { }
    public partial class AnotherAgentTransferedCallToMeEvent : IUIEvent { }
    public partial class CCLDataEvent : IUIEvent { }
    public partial class CallConferenceCompletedEvent : IUIEvent { }
    public partial class CallConferenceInitiatedEvent : IUIEvent { }
    public partial class CallConferenceLineDisconnectEvent : IUIEvent { }
    public partial class CallConferenceRemoteConnectedEvent : IUIEvent { }
    public partial class CallConnectedEvent : IUIEvent { }
    public partial class CallDisconnectedEvent : IUIEvent { }
    public partial class CallHoldEvent : IUIEvent { }
    public partial class CallHoldReconnectEvent : IUIEvent { }
    public partial class CallTransferInitiatedEvent : IUIEvent { }
    public partial class CallTransferLineDisconnectEvent : IUIEvent { }
    public partial class CallTransferRemoteConnectedEvent : IUIEvent { }
    public partial class CallerIntentEvent : IUIEvent { }
    public partial class ChatCallConnectedEvent : IUIEvent { }
    public partial class ChatIncomingEvent : IUIEvent { }
    public partial class CheckerRejectedEmailEvent : IUIEvent { }
    public partial class CommandResultEvent : IUIEvent { }
    public partial class CustomLayerEvent : IUIEvent { }
    public partial class CustomLayerPriorityEvent : IUIEvent { }
    public partial class CustomLayerRepeatableEvent : IUIEvent { }
    public partial class CustomLayerRepeatablePriorityEvent : IUIEvent { }
    public partial class EMC_IncomingEmailEvent : IUIEvent { }
    public partial class EMC_UpdateEmailEvent : IUIEvent { }
    public partial class Email_LoadMakerDraftEvent : IUIEvent { }
    public partial class Email_LoadMakerQueueEvent : IUIEvent { }
    public partial class FacebookMessageEvent : IUIEvent { }
    public partial class ForwadableEvent : IUIEvent { }
    public partial class GenericEvent : IUIEvent { }
    public partial class GenericInteractionEvent : IUIEvent { }
    public partial class HoldTimerEvent : IUIEvent { }
    public partial class IVRDataEvent : IUIEvent { }
    public partial class IncomingCallEvent : IUIEvent { }
    public partial class IncomingCallUpdateEvent : IUIEvent { }
    public partial class IncomingEmailEvent : IUIEvent { }
    public partial class InteractionClosedEvent : IUIEvent { }
    public partial class InteractionHistoryEvent : IUIEvent { }
    public partial class MakerEmailReplySentOutEvent : IUIEvent { }
    public partial class MoreInteractionHistoryEvent : IUIEvent { }
    public partial class NewCheckerEmailEvent : IUIEvent { }
    public partial class NewEmailComposeEvent : IUIEvent { }
    public partial class NewMakerEmailEvent : IUIEvent { }
    public partial class OutgoingCallEvent : IUIEvent { }
    public partial class OutgoingCallUCIDEvent : IUIEvent { }
    public partial class OutgoingEmailEvent : IUIEvent { }
    public partial class QueueStatusEvent : IUIEvent { }
    public partial class SMSIncomingEvent : IUIEvent { }
    public partial class SMSOutgoingEvent : IUIEvent { }
    public partial class SMSReceivedEvent : IUIEvent { }
    public partial class SMSSendFailedEvent : IUIEvent { }
    public partial class SMSSentEvent : IUIEvent { }
    public partial class ScreenPopEvent : IUIEvent { }
    public partial class SmsSurveyResultEvent : IUIEvent { }
    public partial class TextChatAgentConnectedEvent : IUIEvent { }
    public partial class TextChatAgentDisconnectedEvent : IUIEvent { }
    public partial class TextChatAgentMessageForBargeinEvent : IUIEvent { }
    public partial class TextChatAgentMessageReceivedEvent : IUIEvent { }
    public partial class TextChatDisconnectForBargeinEvent : IUIEvent { }
    public partial class TextChatDisconnectedEvent : IUIEvent { }
    public partial class TextChatFailureEvent : IUIEvent { }
    public partial class TextChatIncomingEvent : IUIEvent { }
    public partial class TextChatMessageReceivedEvent : IUIEvent { }
    public partial class TextChatRemoteUserConnectedEvent : IUIEvent { }
    public partial class TextChatTranscriptForTransferEvent : IUIEvent { }
    public partial class TextChatTransferNotificationEvent : IUIEvent { }
    public partial class TextChatTransferNotificationResponseEvent : IUIEvent { }
    public partial class TextChatTypingStateChangedEvent : IUIEvent { }
    public partial class TextChatUserMessageForBargeinEvent : IUIEvent { }
    public partial class TextChatUserMessageWaitTimerEvent : IUIEvent { }
    public partial class TextChatUserRequestedCallbackEvent : IUIEvent { }
    public partial class UUIDataEvent : IUIEvent { }
    public partial class UpdateEmailEvent : IUIEvent { }
    public partial class VoiceBargeinEvent : IUIEvent { }
    public partial class VoiceCallInitiatingEvent : IUIEvent { }
    public partial class VoiceCallRecorderEvent : IUIEvent { }
    public partial class WallboardRefreshEvent : IUIEvent { }

    public partial class HistoryLoaderParametersModel { }
    public partial class InteractionDataModel { }
    public partial class InteractionAction { }
    public partial class GenericQueueItem { }
    public partial class Email_AttachmentModel { }
}

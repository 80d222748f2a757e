namespace TWS_Constants
{
    // The enums that the common classes use, each with only the members that the files name.

    public enum ECCoState
    {
        kCCoStateNull,
        kCCoStateIdle
    }

    public enum EConnectionState
    {
        kStateNone,
        kStateUnknown,
        kStateAlerting,
        kStateDialing,
        kStateHeld,
        kStateDropping
    }

    public enum EConnectionDirection
    {
        kTypeIncoming,
        kTypeOutgoing
    }

    public enum EDirectoryPhoneType
    {
        kPhoneDirGeneric
    }

    public enum EVOCommand
    {
        kTypeVocmdConnection,
        kTypeVocmdFaxTransfer
    }

    public enum ERTCPCodecType
    {
        kTypeRtcpCodecG723,
        kTypeRtcpCodecG711,
        kTypeRtcpCodecAMR
    }

    public enum ERTCPCodecSubType
    {
        kTypeRtcpCodecSubNone,
        kTypeRtcpCodecSubG729a,
        kTypeRtcpCodecSubG729b
    }

    public enum EGenericMediaDeviceEventType
    {
        DTMF,
        VOICE_RECORD,
        PABX_INFO,
        CONFERENCE,
        ERROR,
        kEventDevConference,
        kEventDevCCEvent
    }

    // Numbered from 1: an event whose field was never set is not an error.
    public enum EGenericVoiceEvent
    {
        RECORD_ERROR = 1
    }

    // Numbered from 1: an event whose field was never set is neither added nor talking.
    public enum EGenericConferenceEvent
    {
        kConferenceAdded = 1,
        kConferenceCalltalking
    }

    // Used only as types: the files name no member.
    public enum ECCoType
    {
    }

    public enum EStateReason
    {
    }

    public enum EMediaType
    {
    }

    public enum EEventReason
    {
    }

    public enum EPbxType
    {
    }

    public enum EProtocol
    {
    }

    public enum ERingTone
    {
    }

    public enum EApplication
    {
    }

    public enum EFilterEventCommand
    {
    }

    public enum EEventType
    {
    }

    public enum ERuleActivationState
    {
    }

    public enum EPresenceType
    {
    }
}

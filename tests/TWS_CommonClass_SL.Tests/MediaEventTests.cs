/*
 * Checks the media event classes: how setFromVTIVoiceOrder maps its integer codes, what each
 * CGenericMediaDeviceEvent constructor fills in, and how CGenericMediaConferenceEvent takes its
 * state from a call or a device event. The Call helper builds a one-connection call whose state,
 * connection state and first user's display are the values the events are expected to copy. A null
 * call is expected to give kCCoStateNull and kStateNone.
 */
using Telvirex.TWS.GenericClass;
using TWS_Constants;
using Xunit;

namespace TWS_CommonClass_SL.Tests
{
    public class MediaEventTests
    {
        /// <summary>
        /// One connection with one user, so the connection state and display the events read cannot
        /// be confused.
        /// </summary>
        private static CGenericCCo Call(ECCoState state, EConnectionState connectionState, string display)
        {
            CGenericConnection connection = new CGenericConnection { m_currentState = connectionState };
            connection.m_Users = new[] { new CGenericUser { m_UserDisplay = display } };
            return new CGenericCCo { m_ccoState = state, m_Connections = new[] { connection } };
        }

        [Fact]
        public void VoiceOrderSetsTheRtpEvent()
        {
            CGenericRTPEvent rtp = new CGenericRTPEvent();
            // The asserts fix the argument order: command, network, RTP port, RTCP port, codec,
            // subcodec, frames, payload type.
            rtp.setFromVTIVoiceOrder(0, "net1", 4000, 4001, 0, 18, 3, 8);

            Assert.Equal(EVOCommand.kTypeVocmdConnection, rtp.voCommand);
            Assert.Equal(4001, rtp.distantRTCPTsapId);
            Assert.Equal(8, rtp.rtpPayloadType);
            // ToString leaves out the RTCP port and the payload type. Codec 0 with subcodec 18
            // gives G723 with G729b, and the frame count 3 is kept.
            Assert.Equal("voCommand: kTypeVocmdConnection, distantnetwork: net1, distantRTPPort: 4000, codecType: kTypeRtcpCodecG723, " +
                         "codecSubtype: kTypeRtcpCodecSubG729b, framesLength: 3", rtp.ToString());

            // Command 1 turns the order into a fax transfer.
            rtp.setFromVTIVoiceOrder(1, "net1", 4000, 4001, 0, 18, 3, 8);
            Assert.Equal(EVOCommand.kTypeVocmdFaxTransfer, rtp.voCommand);
        }

        /// <summary>
        /// Every row passes 2 frames. Codec 0 keeps them and takes its subtype from the subcodec
        /// (17 gives none, 5 gives G729a). Codecs 1 and 2 give 60 and 20 frames instead, with
        /// subcodec 0 giving G729a and none.
        /// </summary>
        [Theory]
        [InlineData(0, 17, ERTCPCodecType.kTypeRtcpCodecG723, ERTCPCodecSubType.kTypeRtcpCodecSubNone, 2)]
        [InlineData(0, 5, ERTCPCodecType.kTypeRtcpCodecG723, ERTCPCodecSubType.kTypeRtcpCodecSubG729a, 2)]
        [InlineData(1, 0, ERTCPCodecType.kTypeRtcpCodecG711, ERTCPCodecSubType.kTypeRtcpCodecSubG729a, 60)]
        [InlineData(2, 0, ERTCPCodecType.kTypeRtcpCodecAMR, ERTCPCodecSubType.kTypeRtcpCodecSubNone, 20)]
        public void EachCodecMapsItsTypeSubtypeAndFrames(int codec, int subCodec, ERTCPCodecType type, ERTCPCodecSubType subType, int frames)
        {
            CGenericRTPEvent rtp = new CGenericRTPEvent();
            rtp.setFromVTIVoiceOrder(0, "net1", 4000, 4001, codec, subCodec, 2, 8);

            Assert.Equal(type, rtp.distantcodecType);
            Assert.Equal(subType, rtp.distantcodecSubType);
            Assert.Equal(frames, rtp.distantframesLength);
        }

        [Fact]
        public void DeviceEventConstructorsFillTheirKind()
        {
            // Each overload fills the fields of its kind: the DTMF string, the call state with its
            // connection's state, a voice event's file, a PABX event's three channel counts, or a
            // conference id and privacy.
            Assert.Equal("12#", new CGenericMediaDeviceEvent(true, EGenericMediaDeviceEventType.DTMF, "12#")._dtmfEvent);

            CGenericMediaDeviceEvent call = new CGenericMediaDeviceEvent(true, EGenericMediaDeviceEventType.kEventDevCCEvent,
                                                                         Call(ECCoState.kCCoStateIdle, EConnectionState.kStateAlerting, "Anne"));
            Assert.Equal(ECCoState.kCCoStateIdle, call._deviceState);
            Assert.Equal(EConnectionState.kStateAlerting, call._connectionState);

            CGenericMediaDeviceEvent voice = new CGenericMediaDeviceEvent(EGenericVoiceEvent.RECORD_ERROR, "msg.wav");
            Assert.Equal(EGenericMediaDeviceEventType.VOICE_RECORD, voice._eventType);
            Assert.Equal("msg.wav", voice._fileName);

            CGenericMediaDeviceEvent pabx = new CGenericMediaDeviceEvent(2, 5, 10);
            Assert.Equal(EGenericMediaDeviceEventType.PABX_INFO, pabx._eventType);
            Assert.Equal(new[] { 2, 5, 10 }, new[] { pabx._numberOfReservedChannels, pabx._numberOfFreeChannels, pabx._numberOfAllChannels });

            CGenericMediaDeviceEvent conference = new CGenericMediaDeviceEvent(EGenericConferenceEvent.kConferenceAdded, "conf1", true);
            Assert.Equal(EGenericMediaDeviceEventType.CONFERENCE, conference._eventType);
            Assert.Equal("conf1", conference._conferenceId);
            Assert.True(conference._isConferencePrivate);

            // The parameterless constructor gives an unsuccessful ERROR event with RECORD_ERROR as
            // voice event.
            CGenericMediaDeviceEvent error = new CGenericMediaDeviceEvent();
            Assert.False(error._success);
            Assert.Equal(EGenericMediaDeviceEventType.ERROR, error._eventType);
            Assert.Equal(EGenericVoiceEvent.RECORD_ERROR, error._voiceEvent);
        }

        [Fact]
        public void EventsWithoutACallHaveTheNullState()
        {
            // The cast picks the call overload. With null, the states fall back to kCCoStateNull
            // and kStateNone; the conference event below does the same.
            CGenericMediaDeviceEvent device = new CGenericMediaDeviceEvent(true, EGenericMediaDeviceEventType.kEventDevCCEvent, (CGenericCCo)null);
            Assert.Equal(ECCoState.kCCoStateNull, device._deviceState);
            Assert.Equal(EConnectionState.kStateNone, device._connectionState);

            CGenericMediaConferenceEvent conference = new CGenericMediaConferenceEvent((CGenericCCo)null, "s1", "conf1", true);
            Assert.Equal(ECCoState.kCCoStateNull, conference.deviceState);
            Assert.Equal(EConnectionState.kStateNone, conference.connectionState);
        }

        [Fact]
        public void ConferenceEventFromACallCopiesItsState()
        {
            // From a call, the event takes the state, the connection state and the first user's
            // display as contact. The ids come from the arguments, and the given flag becomes
            // isInConference, with no active talker.
            CGenericMediaConferenceEvent conference = new CGenericMediaConferenceEvent(Call(ECCoState.kCCoStateIdle, EConnectionState.kStateAlerting, "Anne"),
                                                                                       "s1", "conf1", true);

            Assert.Equal(ECCoState.kCCoStateIdle, conference.deviceState);
            Assert.Equal(EConnectionState.kStateAlerting, conference.connectionState);
            Assert.Equal("Anne", conference.contact);
            Assert.Equal("s1", conference.mediaSessionId);
            Assert.Equal("conf1", conference.conferenceId);
            Assert.True(conference.isInConference);
            Assert.False(conference.isTheActiveTalker);
        }

        /// <summary>
        /// Rows give the kind, the conference event and the flag, then the expected talker and
        /// in-conference values. For kEventDevCCEvent, talking gives talker only, added gives in
        /// conference only, and the unset 0 gives neither, despite the given true.
        /// </summary>
        [Theory]
        [InlineData(EGenericMediaDeviceEventType.kEventDevCCEvent, EGenericConferenceEvent.kConferenceCalltalking, false, true, false)]
        [InlineData(EGenericMediaDeviceEventType.kEventDevCCEvent, EGenericConferenceEvent.kConferenceAdded, false, false, true)]
        [InlineData(EGenericMediaDeviceEventType.kEventDevCCEvent, (EGenericConferenceEvent)0, true, false, false)]
        [InlineData(EGenericMediaDeviceEventType.DTMF, EGenericConferenceEvent.kConferenceAdded, true, false, true)]
        public void ConferenceEventFromADeviceEventFollowsItsKind(EGenericMediaDeviceEventType type, EGenericConferenceEvent confEvent, bool given,
                                                                 bool talker, bool inConference)
        {
            CGenericMediaDeviceEvent device = new CGenericMediaDeviceEvent(true, type, Call(ECCoState.kCCoStateIdle, EConnectionState.kStateAlerting, "Anne"));
            // Set after construction, since this overload takes no conference event.
            device._confEvent = confEvent;

            CGenericMediaConferenceEvent conference = new CGenericMediaConferenceEvent(device, "s1", "conf1", given);

            // In every row the connection state reaches the conference event through the device
            // event's call.
            Assert.Equal(EConnectionState.kStateAlerting, conference.connectionState);
            Assert.Equal(talker, conference.isTheActiveTalker);
            Assert.Equal(inConference, conference.isInConference);
        }
    }
}

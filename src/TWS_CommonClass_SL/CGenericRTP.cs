/*
 * Holds the remote voice-over-IP media settings: the command, distant network, RTP and RTCP ids,
 * codec type and subtype, frame length and payload type. Either the typed constructor fills them,
 * or setFromVTIVoiceOrder does by mapping raw integer codes to the enums. ToString formats them as
 * a single line.
 */
using System.Windows;
using TWS_Constants;


namespace Telvirex.TWS.GenericClass
{
    public class CGenericRTPEvent
    {
        public EVOCommand       voCommand;

        public string           distantNetwork;
        public int              distantRTPTsapId;
        public int              distantRTCPTsapId;

        public ERTCPCodecType       distantcodecType;
        public ERTCPCodecSubType    distantcodecSubType;
        public int              distantframesLength;

		public int				rtpPayloadType;
        public CGenericRTPEvent()
        {
        }
        /// <summary>
        /// Leaves rtpPayloadType at 0.
        /// </summary>
        public CGenericRTPEvent(EVOCommand _voCommand, string _distantNetwork, int _distantRTPTsapId, int _distantRTCPTsapId, ERTCPCodecType _distantcodecType, ERTCPCodecSubType _distantcodecSubType, int _distantframesLength)
        {
            voCommand = _voCommand;
            distantNetwork = _distantNetwork;
            distantRTPTsapId = _distantRTPTsapId;
            distantRTCPTsapId = _distantRTCPTsapId;
            distantcodecType = _distantcodecType;
            distantcodecSubType = _distantcodecSubType;
            distantframesLength = _distantframesLength;
        
        }

		/// <summary>
		/// The network, RTP, RTCP and payload values are always stored; the codec fields depend on
		/// _distantcodecType.
		/// </summary>
		public void setFromVTIVoiceOrder(int _voCommand, string _distantNetwork, int _distantRTPTsapId, int _distantRTCPTsapId,
				int _distantcodecType, int _distantcodecSubType, int _distantframesNumber, int _payLoadType){
            
            // Only 0 selects a connection; any other value, negatives included, selects fax
            // transfer.
            if (_voCommand == 0)
				voCommand = EVOCommand.kTypeVocmdConnection;
			else
				voCommand = EVOCommand.kTypeVocmdFaxTransfer;

			distantNetwork = _distantNetwork;
			distantRTPTsapId = _distantRTPTsapId;
			distantRTCPTsapId = _distantRTCPTsapId;
			
			rtpPayloadType = _payLoadType;
			// A codec type other than 0, 1 or 2 leaves the codec type, subtype and frame length
			// holding their earlier values.
			switch(_distantcodecType){

                case 0: //TT_CODEC_VOCODER:
				    distantcodecType = ERTCPCodecType.kTypeRtcpCodecG723;
                    // Subtype codes other than 17 and 18 all fall through to G729a.
                    if (_distantcodecSubType == 18)//TT_CODEC_G729B:
					    distantcodecSubType = ERTCPCodecSubType.kTypeRtcpCodecSubG729b;
                    else if (_distantcodecSubType == 17)//TT_CODEC_G729:
					    distantcodecSubType = ERTCPCodecSubType.kTypeRtcpCodecSubNone;
                    else //TT_CODEC_G729A
					    distantcodecSubType = ERTCPCodecSubType.kTypeRtcpCodecSubG729a;

				    // The frame count is copied unscaled here, unlike for the other two codecs.
				    distantframesLength = _distantframesNumber;
				    break;
                case 1:// TT_CODEC_PCM_64_ULAW
				    distantcodecType = ERTCPCodecType.kTypeRtcpCodecG711;
                    distantcodecSubType = ERTCPCodecSubType.kTypeRtcpCodecSubG729a;
				    // Example: 2 frames give a length of 60.
				    distantframesLength = _distantframesNumber * 30;
				    break;
                case 2: //TT_CODEC_GSMAMR:
				    distantcodecType = ERTCPCodecType.kTypeRtcpCodecAMR;
				    // Example: 3 frames give a length of 30. The subtype is not assigned in this
				    // case, so it keeps its earlier value.
				    distantframesLength = _distantframesNumber * 10;
                    break;
            }
        }

        /// <summary>
        /// The text leaves out the RTCP id and the payload type.
        /// </summary>
        public override string ToString()
        {
            string strCommand = voCommand.ToString();
            return string.Format("voCommand: {0}, distantnetwork: {1}, distantRTPPort: {2}, codecType: {3}, codecSubtype: {4}, framesLength: {5}", 
                                    strCommand, distantNetwork, distantRTPTsapId, distantcodecType.ToString(),distantcodecSubType.ToString(),distantframesLength)    ;
        }
    }
}

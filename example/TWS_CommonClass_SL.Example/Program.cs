using System;
using System.IO;
using System.Xml.Serialization;
using Telvirex.TWS.GenericClass;
using TWS_Constants;

namespace TWS_CommonClass_SL.Example
{
    public class Program
    {
        public static void Main()
        {
            // A call after a consultation: the first party is held, the second is being dialled.
            CGenericCCo cco = new CGenericCCo();
            cco.m_ccoId = "cco-1";
            cco.m_Connections[0] = new CGenericConnection { m_connectionId = "c-held", m_currentState = EConnectionState.kStateHeld };
            cco.m_Connections[1] = new CGenericConnection { m_connectionId = "c-dial", m_currentState = EConnectionState.kStateDialing, m_deviceNumber = "201",
                                                            m_connectionDirection = EConnectionDirection.kTypeOutgoing };
            cco.m_Connections[1].m_Users = new CGenericUser[] { new CGenericUser("domain-1", EConnectionDirection.kTypeOutgoing, "0612345678") };
            Console.WriteLine("Active connection: {0} ({1}), held connection: {2}, contact: {3}",
                              CGenericCCo.GetActiveConnectionId(cco), CGenericCCo.GetActiveConnectionState(cco),
                              CGenericCCo.GetHeldConnection(cco).m_connectionId, CGenericCCo.GetContactNumberFromActiveConnection(cco));

            // The supervision record of an outgoing connection that rings shows it as dialing.
            CGenericConnection ringing = cco.m_Connections[1];
            ringing.m_currentState = EConnectionState.kStateAlerting;
            CGenericConnectionSupervision supervision = new CGenericConnectionSupervision(ref ringing);
            Console.WriteLine("Supervision: {0} {1} on {2}, user {3}",
                              supervision.m_connectionId, supervision.m_currentState, supervision.m_deviceNumber, supervision.m_Users[0].m_publicUserNumber);

            // An RTP event from a VTI voice order: a connection in G711 with 2 frames.
            CGenericRTPEvent rtp = new CGenericRTPEvent();
            rtp.setFromVTIVoiceOrder(0, "192.0.2.10", 4000, 4001, 1, 0, 2, 8);
            Console.WriteLine("RTP: {0}", rtp);

            // A conference room of two participants, written as XML.
            CConferenceRoom room = new CConferenceRoom { ConferenceId = "conf-1", Name = "Weekly" };
            room.AllParticipants.Add(new CConferenceParticipant { Lastname = "Martin", IsMaster = true });
            room.AllParticipants.Add(new CConferenceParticipant { Lastname = "Durand", PhoneNumber = "0612345678" });
            StringWriter xml = new StringWriter();
            new XmlSerializer(typeof(CConferenceRoom)).Serialize(xml, room);
            Console.WriteLine(xml);
        }
    }
}

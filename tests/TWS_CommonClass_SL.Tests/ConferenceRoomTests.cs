/*
 * Checks the conference classes: which change notifications their setters raise and in what order,
 * the creation of their collections on first read, the rules behind CanInvite, CanCall and
 * CanRemoteControl, and a round trip of a room through XmlSerializer. The Raised helper records
 * the names one change raises, in order, so the tests compare both names and order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Telvirex.TWS.GenericClass;
using TWS_Database;
using Xunit;

namespace TWS_CommonClass_SL.Tests
{
    public class ConferenceRoomTests
    {
        /// <summary>
        /// Handlers from earlier calls stay attached but add to their own lists, so each returned
        /// list holds only the names raised by this change.
        /// </summary>
        private static List<string> Raised(INotifyPropertyChanged source, Action change)
        {
            List<string> names = new List<string>();
            source.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            change();
            return names;
        }

        [Fact]
        public void SettersRaiseTheirDependentNames()
        {
            CConferenceParticipant participant = new CConferenceParticipant();
            // A setter raises its own name first, then the computed properties that depend on it.
            Assert.Equal(new[] { "PresenceTWS", "CanInvite", "CanCall" }, Raised(participant, () => participant.PresenceTWS = new CPresenceInfo()));
            Assert.Equal(new[] { "IsConnected", "CanInvite", "CanCall" }, Raised(participant, () => participant.IsConnected = true));

            CApplicationSharing sharing = new CApplicationSharing();
            Assert.Equal(new[] { "IsStart", "IsNotStart" }, Raised(sharing, () => sharing.IsStart = true));
            Assert.Equal(new[] { "AllowRemoteControl", "CanRemoteControl", "IsRemoteControlBySomeone" },
                         Raised(sharing, () => sharing.AllowRemoteControl = true));
            Assert.Equal(new[] { "RemoteControlBySomeone", "CanRemoteControl", "IsRemoteControlBySomeone" },
                         Raised(sharing, () => sharing.RemoteControlBySomeone = "g1"));
        }

        [Theory]
        [InlineData(typeof(CConferenceRoom))]
        [InlineData(typeof(CConferenceParticipant))]
        [InlineData(typeof(CConferenceConnection))]
        [InlineData(typeof(CConferenceMessage))]
        [InlineData(typeof(CApplicationSharing))]
        public void EverySetterThatNotifiesRaisesItsOwnNameFirst(Type type)
        {
            // For each writable property, a fresh instance gets "x" or a default-constructed
            // value. A property type without a parameterless constructor would make Activator
            // throw.
            List<string> wrong = new List<string>();
            foreach (PropertyInfo property in type.GetProperties())
            {
                if (!property.CanWrite)
                    continue;
                INotifyPropertyChanged target = (INotifyPropertyChanged)Activator.CreateInstance(type);
                object value = property.PropertyType == typeof(string) ? "x" : Activator.CreateInstance(property.PropertyType);

                List<string> names = Raised(target, () => property.SetValue(target, value));

                // A property that raises nothing is not wrong. Collecting every mismatch gives one
                // failure that lists all of them.
                if (names.Count > 0 && names[0] != property.Name)
                    wrong.Add(property.Name + " raises " + names[0]);
            }
            Assert.Empty(wrong);
        }

        [Fact]
        public void RoomMakesItsCollectionsAndSharingOnFirstRead()
        {
            CConferenceRoom room = new CConferenceRoom();
            // Same on two reads shows that the collections, the sharing object and the connection
            // are created once and then kept.
            Assert.Same(room.AllParticipants, room.AllParticipants);
            Assert.Same(room.Messages, room.Messages);
            Assert.Same(room.ApplicationSharing, room.ApplicationSharing);
            Assert.NotNull(room.ApplicationSharing);
            CConferenceParticipant participant = new CConferenceParticipant();
            Assert.Same(participant.Connection, participant.Connection);
        }

        [Fact]
        public void PresentUnconnectedUsersCanBeInvitedOthersCalled()
        {
            // A user with AVAILABLE presence who is not connected can be invited but not called.
            CConferenceParticipant participant = new CConferenceParticipant { IsUser = true, PresenceTWS = new CPresenceInfo { StatusBusy = "AVAILABLE" } };
            Assert.True(participant.CanInvite);
            Assert.False(participant.CanCall);

            // OFFLINE turns this around. Being connected also stops invitations and allows a call,
            // until the connection is communicating.
            participant.PresenceTWS.StatusBusy = "OFFLINE";
            Assert.False(participant.CanInvite);
            Assert.True(participant.CanCall);

            participant.PresenceTWS.StatusBusy = "AVAILABLE";
            participant.IsConnected = true;
            Assert.False(participant.CanInvite);
            Assert.True(participant.CanCall);

            participant.Connection.IsCommunicating = true;
            Assert.False(participant.CanCall);

            // Invitation needs both IsUser and a presence; without either it is false.
            Assert.False(new CConferenceParticipant { IsUser = true }.CanInvite);
            Assert.False(new CConferenceParticipant { PresenceTWS = new CPresenceInfo { StatusBusy = "AVAILABLE" } }.CanInvite);
        }

        [Fact]
        public void SharingAllowsRemoteControlWhenNobodyHoldsIt()
        {
            CApplicationSharing sharing = new CApplicationSharing();
            // Remote control needs AllowRemoteControl and nobody holding it. Setting
            // RemoteControlBySomeone marks it as held and stops it.
            Assert.False(sharing.CanRemoteControl);

            sharing.AllowRemoteControl = true;
            Assert.True(sharing.CanRemoteControl);
            Assert.False(sharing.IsRemoteControlBySomeone);

            sharing.RemoteControlBySomeone = "g1";
            Assert.False(sharing.CanRemoteControl);
            Assert.True(sharing.IsRemoteControlBySomeone);
        }

        [Fact]
        public void RoomGoesThroughXmlAndBack()
        {
            CConferenceRoom room = new CConferenceRoom { ConferenceId = "conf1", Name = "Weekly" };
            room.AllParticipants.Add(new CConferenceParticipant { Lastname = "Martin", IsMyself = true, PresenceTWS = new CPresenceInfo { StatusBusy = "AVAILABLE" } });
            room.Messages.Add(new CConferenceMessage { Message = "hello", DateTime = new DateTime(2026, 12, 11, 9, 30, 0) });
            room.ApplicationSharing.SharerGuid = "g1";

            XmlSerializer serializer = new XmlSerializer(typeof(CConferenceRoom));
            StringWriter xml = new StringWriter();
            // The copy is read back from the written text, so only what the XML carries survives.
            serializer.Serialize(xml, room);
            CConferenceRoom copy = (CConferenceRoom)serializer.Deserialize(new StringReader(xml.ToString()));

            Assert.Equal("Weekly", copy.Name);
            Assert.Equal("Martin", copy.AllParticipants[0].Lastname);
            Assert.Equal("AVAILABLE", copy.AllParticipants[0].PresenceTWS.StatusBusy);
            // IsMyself was set true but comes back false, so that flag does not go through the
            // XML.
            Assert.False(copy.AllParticipants[0].IsMyself);
            Assert.Equal("hello", copy.Messages[0].Message);
            Assert.Equal(new DateTime(2026, 12, 11, 9, 30, 0), copy.Messages[0].DateTime);
            Assert.Equal("g1", copy.ApplicationSharing.SharerGuid);
        }
    }
}

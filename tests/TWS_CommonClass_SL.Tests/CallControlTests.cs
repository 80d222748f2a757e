/*
 * Checks the static queries of CGenericCCo that pick connections out of a call by state, the
 * supervision and queue records built from one connection, and the reset of CCallAction. Each test
 * builds a call from bare connections with the Conn and Call helpers, so only the fields a test
 * sets take part in the answers. The expected indexes give the order of preference: a dialing
 * connection comes before an alerting one, and held and dropping ones are never active. For
 * supervision, alerting comes before dropping or none. A null call is expected to give an empty
 * answer rather than an exception.
 */
using System.Reflection;
using Telvirex.TWS.GenericClass;
using TWS_Constants;
using Xunit;
using static Telvirex.TWS.GenericClass.CGenericCCo;
using static TWS_Constants.EConnectionState;

namespace TWS_CommonClass_SL.Tests
{
    public class CallControlTests
    {
        /// <summary>
        /// Sets only an id, a state and a direction, incoming unless one is given, so each test
        /// controls exactly the fields the queries read.
        /// </summary>
        private static CGenericConnection Conn(string id, EConnectionState state, EConnectionDirection direction = EConnectionDirection.kTypeIncoming)
        {
            return new CGenericConnection { m_connectionId = id, m_currentState = state, m_connectionDirection = direction };
        }

        /// <summary>
        /// Keeps the connections in the order given, which matters because many expected answers
        /// are indexes into this array.
        /// </summary>
        private static CGenericCCo Call(params CGenericConnection[] connections)
        {
            return new CGenericCCo { m_Connections = connections };
        }

        [Fact]
        public void CallStateGivesActiveAndHeldConnections()
        {
            // Held at index 0 and alerting at index 1: both are counted, the alerting one is
            // expected as active and the held one as held.
            CGenericCCo cco = Call(Conn("a", kStateHeld), Conn("b", kStateAlerting));

            Assert.Equal(2, CountConnections(cco));
            Assert.Equal(1, GetIndexOfConnectionOfState(cco, kStateAlerting));
            Assert.Equal(1, GetIndexOfActiveConnection(cco));
            Assert.Equal("b", GetActiveConnectionId(cco));
            Assert.Equal(kStateAlerting, GetActiveConnectionState(cco));
            Assert.Same(cco.m_Connections[1], GetActiveConnection(cco));
            Assert.Same(cco.m_Connections[0], GetHeldConnection(cco));
        }

        [Fact]
        public void NoCallGivesEmptyAnswers()
        {
            // With a null call, each query must answer with its empty value (0, -1, an empty
            // string, kStateUnknown, null or false) instead of throwing.
            Assert.Equal(0, CountConnections(null));
            Assert.Equal(-1, GetIndexOfConnectionOfState(null, kStateHeld));
            Assert.Equal(-1, GetIndexOfActiveConnection(null));
            Assert.Equal("", GetActiveConnectionId(null));
            Assert.Equal(kStateUnknown, GetActiveConnectionState(null));
            Assert.Null(GetActiveConnection(null));
            Assert.Null(GetHeldConnection(null));
            Assert.Equal(-1, GetIndexOfLikelyHeldConnection(null));
            Assert.False(IsOnLikelyHeldState(null));
            Assert.Equal("", GetContactNumberFromActiveConnection(null));
            Assert.Equal("", GetContact2NumberFromActiveConnection(null));
            Assert.Equal("", GetDeviceNumberFromCCo(null));
            Assert.Null(GetActiveConnectionForSupervisionEvent(null));
        }

        [Fact]
        public void HeldAndDroppingConnectionsAreNotActive()
        {
            // Dropping is passed over like held, so the alerting connection at 0 wins. With two
            // held connections nothing is active and the answer is -1.
            Assert.Equal(0, GetIndexOfActiveConnection(Call(Conn("a", kStateAlerting), Conn("b", kStateDropping))));
            Assert.Equal(-1, GetIndexOfActiveConnection(Call(Conn("a", kStateHeld), Conn("b", kStateHeld))));
            Assert.Equal(0, GetIndexOfActiveConnection(Call(Conn("a", kStateAlerting))));
        }

        /// <summary>
        /// Each row gives two states and the expected active index. Dialing beats alerting in
        /// either order, and a dropping first connection leaves the alerting second one active.
        /// </summary>
        [Theory]
        [InlineData(kStateDialing, kStateAlerting, 0)]
        [InlineData(kStateAlerting, kStateDialing, 1)]
        [InlineData(kStateDropping, kStateAlerting, 1)]
        public void OfDialingAndAlertingTheDialingConnectionIsActive(EConnectionState first, EConnectionState second, int active)
        {
            Assert.Equal(active, GetIndexOfActiveConnection(Call(Conn("a", first), Conn("b", second))));
        }

        [Fact]
        public void LikelyHeldConnectionIsTheHeldOneWhenTheOthersDrop()
        {
            // After a transfer the first party drops and the second stays held, so the held
            // connection at index 1 is the likely held one and the call counts as in that state.
            CGenericCCo afterTransfer = Call(Conn("a", kStateDropping), Conn("b", kStateHeld));
            Assert.Equal(1, GetIndexOfLikelyHeldConnection(afterTransfer));
            Assert.True(IsOnLikelyHeldState(afterTransfer));

            // Two held connections, or a held one beside an alerting one, are not taken as the
            // likely held state; of these three cases only held beside dropping is.
            Assert.False(IsOnLikelyHeldState(Call(Conn("a", kStateHeld), Conn("b", kStateHeld))));
            Assert.False(IsOnLikelyHeldState(Call(Conn("a", kStateHeld), Conn("b", kStateAlerting))));
        }

        /// <summary>
        /// With a dialing first connection, the answer is 0 beside a dropping one and -1 beside an
        /// alerting one. Beside a held one, the held connection at 1 is taken instead.
        /// </summary>
        [Theory]
        [InlineData(kStateDialing, kStateDropping, 0)]
        [InlineData(kStateDialing, kStateAlerting, -1)]
        [InlineData(kStateDialing, kStateHeld, 1)]
        public void LikelyHeldConnectionFallsBackToTheDialingOne(EConnectionState first, EConnectionState second, int likelyHeld)
        {
            Assert.Equal(likelyHeld, GetIndexOfLikelyHeldConnection(Call(Conn("a", first), Conn("b", second))));
        }

        [Fact]
        public void NumbersOfACallComeFromTheActiveConnection()
        {
            // The active connection carries two users and a last redirected user, so the asserts
            // show which source each number comes from.
            CGenericConnection active = Conn("b", kStateAlerting);
            active.m_deviceNumber = "201";
            active.m_Users = new[] { new CGenericUser("d", EConnectionDirection.kTypeIncoming, "0611"), new CGenericUser("d", EConnectionDirection.kTypeIncoming, "0622") };
            active.genericLastRedirectedUser = new CGenericUser("d", EConnectionDirection.kTypeIncoming, "0633");
            CGenericCCo cco = Call(Conn("a", kStateHeld), active);

            // The contact number is the first user's number, the second contact number is the last
            // redirected user's, and the device number is the active connection's own.
            Assert.Equal("0611", GetContactNumberFromActiveConnection(cco));
            Assert.Equal("0633", GetContact2NumberFromActiveConnection(cco));
            Assert.Equal("201", GetDeviceNumberFromCCo(cco));

            // A connection without users or a redirected user gives empty strings, not null.
            CGenericCCo noUsers = Call(Conn("c", kStateAlerting));
            Assert.Equal("", GetContactNumberFromActiveConnection(noUsers));
            Assert.Equal("", GetContact2NumberFromActiveConnection(noUsers));
        }

        [Fact]
        public void SupervisionPicksAlertingFirstAndDroppingOrNoneLast()
        {
            CGenericConnection dropping = Conn("x", kStateDropping), alerting = Conn("y", kStateAlerting);
            // The method takes an array of calls and returns the connection object itself, hence
            // Same. The alerting connection wins over the dropping one whichever call comes first.
            Assert.Same(alerting, GetActiveConnectionForSupervisionEvent(new[] { Call(dropping), Call(alerting) }));
            Assert.Same(alerting, GetActiveConnectionForSupervisionEvent(new[] { Call(alerting), Call(dropping) }));

            CGenericConnection none = Conn("x", kStateNone), dialing = Conn("y", kStateDialing);
            // Within one call, a connection in kStateNone is passed over for the dialing one.
            Assert.Same(dialing, GetActiveConnectionForSupervisionEvent(new[] { Call(none, dialing) }));
        }

        [Fact]
        public void SupervisionCountsAKeptOutgoingAlertingConnectionAsDialing()
        {
            CGenericConnection outgoing = Conn("x", kStateAlerting, EConnectionDirection.kTypeOutgoing);
            CGenericConnection dropping = Conn("y", kStateDropping), incoming = Conn("y", kStateAlerting);

            // An outgoing alerting connection ranks below an incoming alerting one. It ranks above
            // a dropping one in either position.
            Assert.Same(outgoing, GetActiveConnectionForSupervisionEvent(new[] { Call(outgoing), Call(dropping) }));
            Assert.Same(incoming, GetActiveConnectionForSupervisionEvent(new[] { Call(outgoing), Call(incoming) }));
            Assert.Same(outgoing, GetActiveConnectionForSupervisionEvent(new[] { Call(dropping), Call(outgoing) }));
        }

        [Fact]
        public void SupervisionRecordShowsOutgoingAlertingAsDialing()
        {
            CGenericConnection connection = Conn("c1", kStateAlerting, EConnectionDirection.kTypeOutgoing);
            connection.m_deviceNumber = "201";
            // The second user slot is null on purpose, to show how the record copies each slot.
            connection.m_Users = new[] { new CGenericUser("dom", EConnectionDirection.kTypeOutgoing, "0611"), null };

            // The record takes the connection's id, device number and users into a separate
            // object.
            CGenericConnectionSupervision supervision = new CGenericConnectionSupervision(ref connection);

            Assert.Equal("c1", supervision.m_connectionId);
            // The outgoing alerting state is shown as dialing, and the device type is set to
            // kPhoneDirGeneric.
            Assert.Equal(kStateDialing, supervision.m_currentState);
            Assert.Equal("201", supervision.m_deviceNumber);
            Assert.Equal(EDirectoryPhoneType.kPhoneDirGeneric, supervision.m_deviceType);
            // Each user becomes a new object carrying the domain, direction and raw number, not
            // the same reference, while a null slot stays null.
            Assert.Equal("dom", supervision.m_Users[0].DomainGuid);
            Assert.Equal(EConnectionDirection.kTypeOutgoing, supervision.m_Users[0].m_connectionDirection);
            Assert.Equal("0611", supervision.m_Users[0].m_rawUserNumber);
            Assert.NotSame(connection.m_Users[0], supervision.m_Users[0]);
            Assert.Null(supervision.m_Users[1]);

            CGenericConnection incoming = Conn("c2", kStateAlerting);
            // An incoming alerting connection keeps its alerting state in the record.
            Assert.Equal(kStateAlerting, new CGenericConnectionSupervision(ref incoming).m_currentState);
        }

        [Fact]
        public void QueueConnectionTakesTheFirstUserAsQueueUser()
        {
            CGenericUser caller = new CGenericUser("d", EConnectionDirection.kTypeIncoming, "0611");
            CGenericConnection connection = Conn("c1", kStateAlerting);
            connection.m_deviceNumber = "201";
            connection.m_callLogId = "log1";
            connection.m_Users = new[] { caller };
            connection.genericLastRedirectedUser = new CGenericUser();
            connection.genericForwardedUser = new CGenericUser();

            // Building the queue connection copies the id, state, device number and call log id.
            // The redirected and forwarded users are shared as the same objects.
            CGenericQueuedCCo queued = new CGenericQueuedCCo { m_QueueConnections = new CGenericQueueConnection(ref connection) };
            CGenericQueueConnection queue = queued.m_QueueConnections;

            Assert.Equal("c1", queue.m_connectionId);
            Assert.Equal(kStateAlerting, queue.m_currentState);
            Assert.Equal("201", queue.m_deviceNumber);
            Assert.Equal("log1", queue.m_callLogId);
            Assert.Same(connection.genericLastRedirectedUser, queue.genericLastRedirectedUser);
            Assert.Same(connection.genericForwardedUser, queue.genericForwardedUser);
            // The first user becomes the queue connection's user and is also written back into the
            // source connection's m_QueueUsers.
            Assert.Same(caller, queue.m_Users);
            Assert.Same(caller, connection.m_QueueUsers);
        }

        [Fact]
        public void QueueConnectionKeepsTheQueueUserWhenTheFirstUserIsMissing()
        {
            CGenericUser earlier = new CGenericUser();
            CGenericConnection connection = Conn("c1", kStateAlerting);
            connection.m_QueueUsers = earlier;
            // A single empty slot: the earlier queue user must be kept, not overwritten with null.
            connection.m_Users = new CGenericUser[1];

            Assert.Same(earlier, new CGenericQueueConnection(ref connection).m_Users);
        }

        [Fact]
        public void ResetClearsEveryAction()
        {
            CCallAction action = new CCallAction();
            // Every public property is set to true through reflection, so any added flag is
            // covered too. SetValue throws unless every property is a writable bool.
            foreach (PropertyInfo flag in typeof(CCallAction).GetProperties())
            {
                flag.SetValue(action, true);
            }
            action.reset();

            foreach (PropertyInfo flag in typeof(CCallAction).GetProperties())
            {
                // The property name is the failure message, so a flag that reset misses is named
                // in the result.
                Assert.False((bool)flag.GetValue(action), flag.Name);
            }
        }
    }
}

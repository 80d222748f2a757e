/*
 * Checks CGenericUser: setting the raw number fills both public numbers and marks the user for
 * update. The == and != operators compare the person fields of the two users, and the full display
 * puts the info name in front only when there is one.
 */
using Telvirex.TWS.GenericClass;
using TWS_Constants;
using Xunit;

namespace TWS_CommonClass_SL.Tests
{
    public class UserTests
    {
        /// <summary>
        /// Two users built with the same personGuid are separate objects that match in every field,
        /// so equality must come from the fields.
        /// </summary>
        private static CGenericUser Person(string personGuid, string lastname = "Martin")
        {
            return new CGenericUser("d", EConnectionDirection.kTypeIncoming, "0611")
            {
                PersonGuid = personGuid, Guid = "g-" + personGuid, Lastname = lastname, Firstname = "Anne", Company = "Telvirex",
                m_UserDisplay = "Anne Martin", m_UserInfoDisplay = "Sales"
            };
        }

        [Fact]
        public void RawNumberSetsThePublicNumbersAndMarksForUpdate()
        {
            CGenericUser user = new CGenericUser { m_needUpdate = false };
            user.m_rawUserNumber = "0611";

            Assert.Equal("0611", user.m_publicUserNumber);
            Assert.Equal("0611", user.m_internalPublicUserNumber);
            Assert.True(user.m_needUpdate);
        }

        [Fact]
        public void UsersAreEqualWhenTheyAreTheSamePerson()
        {
            Assert.True(Person("p1") == Person("p1"));
            Assert.True(Person("p1") != Person("p2"));

            // Changing only the company makes them unequal, so the company takes part in the
            // comparison.
            CGenericUser otherCompany = Person("p1");
            otherCompany.Company = "Other";
            Assert.True(Person("p1") != otherCompany);
        }

        [Fact]
        public void VoicemailEntriesAreEqualWhoeverTheyBelongTo()
        {
            // With the lastname [Voicemail], users of different persons compare equal.
            Assert.True(Person("p1", "[Voicemail]") == Person("p2", "[Voicemail]"));
        }

        [Fact]
        public void NullUsersCompareAsObjects()
        {
            // Comparisons with null do not throw: null equals null and differs from a real user.
            CGenericUser none = null;
            Assert.True(none == null);
            Assert.False(Person("p1") == null);
            Assert.True(none != Person("p1"));
        }

        [Fact]
        public void FullDisplayJoinsInfoNameAndDisplay()
        {
            CGenericUser user = Person("p1");
            Assert.Equal("Anne Martin", user.m_UserInfoFullDisplay);

            // An empty info name adds nothing. A non-empty one is joined in front of the display
            // with a hyphen.
            user.m_UserInfoName = "";
            Assert.Equal("Anne Martin", user.m_UserInfoFullDisplay);

            user.m_UserInfoName = "VIP";
            Assert.Equal("VIP-Anne Martin", user.m_UserInfoFullDisplay);
        }
    }
}

/*
 * Represents a contact on a connection, identified by a raw number and a direction, with display
 * text resolved for it. Setting the raw number seeds the public and internal public numbers and
 * flags the user for update. The full display text joins an informational name with the display
 * string. Equality compares numbers, direction, display text, names, company and guids, and the ==
 * and != operators route through it.
 */
using System;
using TWS_Constants;
using TWS_Database;

namespace Telvirex.TWS.GenericClass
{
    public class CGenericUser : CContact, IEquatable<CGenericUser>
    {
        // web-protocol
        public EConnectionDirection m_connectionDirection;
        public Boolean m_needUpdate;
        public Boolean m_IsRedList;
        public String m_PbxName;
        public String m_displayPrefix;

        private string p_rawUserNumber;
        /// <summary>
        /// A change of value is the only thing that has any effect. Both public numbers are then
        /// overwritten with the raw number, discarding earlier public values, and m_needUpdate is
        /// set whether the new number is blank or not.
        /// </summary>
        public string m_rawUserNumber { get { return p_rawUserNumber;}
                                        set {
                                                if (p_rawUserNumber != value)
                                                {
                                                    p_rawUserNumber = value;

                                                    // set the default value for public/private number to raw number
                                                    m_publicUserNumber = m_internalPublicUserNumber = p_rawUserNumber;

                                                    if (!String.IsNullOrWhiteSpace(p_rawUserNumber))
                                                    {
                                                        m_needUpdate = true;
                                                    }
                                                    else
                                                    {
                                                        m_needUpdate = true;

                                                    }
                                                }
                                            }
        }
        public String m_publicUserNumber;
        public String m_internalPublicUserNumber;


        // resolved-contact
        public String m_UserInfoNumber;                // informative only
        public String m_UserInfoName;
        public String m_UserDisplay { set; get; }
        public String m_UserInfoDisplay { set; get; }
        /// <summary>
        /// Falls back to m_UserDisplay when the informational name is null or empty; otherwise the
        /// two are joined with a dash, so name Sales and display Bob give Sales-Bob. Values
        /// assigned through the setter are ignored.
        /// </summary>
        public String m_UserInfoFullDisplay { get {
                                                      if (m_UserInfoName == null)
                                                          return m_UserDisplay;
                                                      if (m_UserInfoName == String.Empty)
                                                          return m_UserDisplay;
                                                      return m_UserInfoName + "-" + m_UserDisplay;
                                                  }
                                               set { }
        }



        public CGenericUser()
        {
            m_needUpdate = true;
            m_IsRedList = false;
        }

        // sip or ddi
        public CGenericUser(String domainGuid, EConnectionDirection connectionDirection, String rawUserNumber)
        {
            DomainGuid = domainGuid;
            m_connectionDirection = connectionDirection;
            // This assignment goes through the property setter, so a non-null number also fills
            // both public numbers. A null number is no change from the initial null, so the public
            // numbers stay null and m_needUpdate keeps its default of false.
            m_rawUserNumber = rawUserNumber;
            m_IsRedList = false;

            if (!String.IsNullOrEmpty(p_rawUserNumber))
            {
                m_needUpdate = true;
            }
        }


        /// <summary>
        /// Implemented explicitly, so it is reached only through an IEquatable&lt;CGenericUser&gt;
        /// reference or the operators below. m_rawUserNumber, m_internalPublicUserNumber,
        /// m_PbxName, m_displayPrefix and m_needUpdate play no part in the comparison.
        /// </summary>
        Boolean IEquatable<CGenericUser>.Equals(CGenericUser other)
        {
            Boolean result=false;

            if (Object.ReferenceEquals(other, null))
                return false;

            if(m_publicUserNumber == other.m_publicUserNumber &&
               m_connectionDirection == other.m_connectionDirection &&
               m_UserInfoDisplay == other.m_UserInfoDisplay &&
               m_UserDisplay == other.m_UserDisplay &&
               m_IsRedList == other.m_IsRedList &&
               Firstname == other.Firstname &&
               Lastname == other.Lastname &&
               Company == other.Company)
                {
                    // Matching fields are not enough on their own: PersonGuid and Guid must both
                    // match too. The exception is a last name of [Voicemail] or [BOT], where any
                    // guids are accepted.
                    if((PersonGuid == other.PersonGuid && Guid == other.Guid) ||
                       (Lastname == "[Voicemail]" || Lastname == "[BOT]"))
                        result=true;
                }

            return result;

        }

        public static Boolean operator ==(CGenericUser user1, CGenericUser user2)
        {
            // The casts to object keep this operator from calling itself. When either side is
            // null, Object.Equals returns true only if both are null.
            if (((object)user1 == null) || ((object)user2 == null))
            {
                return Object.Equals(user1, user2);
            }
            return ((IEquatable<CGenericUser>)user1).Equals(user2);
        }
         public static Boolean operator !=(CGenericUser user1, CGenericUser user2)
        {
            if (((object)user1 == null) || ((object)user2 == null))
            {
                return !Object.Equals(user1, user2);
            }
            return !((IEquatable<CGenericUser>)user1).Equals(user2);
        }

    }
}

/*
 * Static helpers that look inside a call control object's connection array and pick one connection
 * by its state: active, held or likely held. From that pick they read an id, state, device number
 * or user number. Most public accessors go through GetIndexOfActiveConnection and return -1, null,
 * an empty string or kStateUnknown when nothing qualifies. GetActiveConnectionForSupervisionEvent
 * scans several objects, using GetConnState to turn outgoing Alerting into Dialing and a priority
 * rule to keep a single connection. The helpers keep no state of their own.
 */
using System;
using TWS_Constants;

namespace Telvirex.TWS.GenericClass
{
    /// <summary>
    /// Represent a call call control object <=> a call
    /// </summary>
    public class CGenericCCo
    {
        /// <summary>
        /// Starts with two empty slots; every helper skips null slots, and none adds or removes
        /// slots.
        /// </summary>
        public CGenericConnection[] m_Connections = new CGenericConnection[2];
        public string m_ccoId;
        public ECCoState m_ccoState;
        public ECCoType m_ccoType;

        /// <summary>
        /// Counts non-null slots, so [conn, null] gives 1; a null object or array gives 0.
        /// </summary>
        public static int CountConnections(CGenericCCo cco)
        {
		    int nbconnections = 0;
            if (cco != null && cco.m_Connections != null && cco.m_Connections.Length > 0)
            {
			    for (int i=0; i < cco.m_Connections.Length; i++)
			    {
                    if (cco.m_Connections[i] != null)
                        nbconnections++;
			    }
            }
		return nbconnections;
	}

    /// <summary>
    /// Returns the first slot whose current state equals the one given, or -1 when none matches or
    /// the input is null.
    /// </summary>
    public static int GetIndexOfConnectionOfState(CGenericCCo cco, EConnectionState state)
    {
	    int index = -1;

        if (cco != null && cco.m_Connections != null && cco.m_Connections.Length > 0)
        {
            for (int i = 0; i < cco.m_Connections.Length; i++)
            {
                if (cco.m_Connections[i] != null && cco.m_Connections[i].m_currentState == state)
                {
				    index = i;
				    break;
			    }
		    }
        }
	    return index;
    }

    /// <summary>
    /// The alerting/dialing pair rule runs first; otherwise the loop keeps the first non-held slot,
    /// and any later slot that is neither held nor dropping overrides it. Example: [Dropping,
    /// Dialing] gives 0 at i=0, then 1 at i=1. [Held, Held] gives -1.
    /// </summary>
    public static int GetIndexOfActiveConnection(CGenericCCo cco) 
    {
	    int index = -1;
        if (cco != null && cco.m_Connections != null && cco.m_Connections.Length > 0)
        {
            // A single slot gives index 0 whatever its state, and even when it is null.
            if (cco.m_Connections.Length == 1)
            {
				    index = 0;
            }
            else if (cco.m_Connections.Length > 1)
            {
                // With two filled slots, one Alerting and one Dialing, the Dialing one is taken as
                // active.
                if (cco.m_Connections.Length == 2 && cco.m_Connections[0] != null && cco.m_Connections[1] != null)
                {
                    if (cco.m_Connections[0].m_currentState == EConnectionState.kStateAlerting && cco.m_Connections[1].m_currentState == EConnectionState.kStateDialing)
                    {
                        index = 1;
                    }
                    if (cco.m_Connections[0].m_currentState == EConnectionState.kStateDialing && cco.m_Connections[1].m_currentState == EConnectionState.kStateAlerting)
                    {
                        index = 0;
                    }
                }

			    if (index == -1)
			    for (int i=0; i<cco.m_Connections.Length; i++)
			    {
				    if (cco.m_Connections[i] != null &&
                        cco.m_Connections[i].m_currentState != EConnectionState.kStateHeld &&
                        index == -1)
				    {
                        index = i;
				    }

                    /*
                     Active connection ne doit pas etre celui en cours de dropping
                     */
                    if (cco.m_Connections.Length > 1 &&
                        cco.m_Connections[i] != null &&
					    cco.m_Connections[i].m_currentState != EConnectionState.kStateHeld &&
                        cco.m_Connections[i].m_currentState != EConnectionState.kStateDropping)
				    {
                        // Because this assignment is not guarded by index == -1, the last
                        // qualifying slot wins over earlier ones.
                        index = i;
				    }

			    }
            }
        }
	    return index;
    }

    /// <summary>
    /// The first non-null connection found, across all objects in order, becomes the candidate.
    /// Each later one replaces it only when the priority rule, given both normalized states,
    /// returns something other than the candidate's state. Returns null when no connection exists.
    /// </summary>
    public static CGenericConnection GetActiveConnectionForSupervisionEvent(CGenericCCo[] ccos)
    {
        CGenericConnection retVal = null;

        if (ccos != null && ccos.Length > 0)
        {
            for (int j = 0; j < ccos.Length; j++)
            {
                if (ccos[j] != null && ccos[j].m_Connections != null && ccos[j].m_Connections.Length > 0)
                {
                    for (int i = 0; i < ccos[j].m_Connections.Length; i++)
                    {
                        if (ccos[j].m_Connections[i] != null && retVal == null)
                        {
                            retVal = ccos[j].m_Connections[i];
                        }
                        else if (ccos[j].m_Connections[i] != null)
                        {
                            var connState = GetTopPriorityActiveConnectionStateForSupervisionEvent(GetConnState(retVal.m_currentState, retVal.m_connectionDirection),
                                                                                                  GetConnState(ccos[j].m_Connections[i].m_currentState, ccos[j].m_Connections[i].m_connectionDirection));

                            // The priority rule returns either conn1 or conn2, so a different
                            // result means the newcomer won; equal states keep the earlier
                            // candidate.
                            if (connState != GetConnState(retVal.m_currentState, retVal.m_connectionDirection))
                            {
                                retVal = ccos[j].m_Connections[i];
                            }
                        }
                    }
                }
            }
        }

        return retVal;
    }

    /// <summary>
    /// Outgoing Alerting is mapped to Dialing, so only an incoming Alerting connection gets
    /// Alerting priority in the comparison.
    /// </summary>
    static EConnectionState GetConnState(EConnectionState connState, EConnectionDirection dir)
    {
        EConnectionState conn = connState;

        // Si connexion de direction sortante, alors passer tous les états Alerting en Dialing
        if (dir == EConnectionDirection.kTypeOutgoing && conn == EConnectionState.kStateAlerting)
            conn = EConnectionState.kStateDialing;

        return conn;
    }

    /// <summary>
    /// Equal states keep conn1; an Alerting conn2 wins; a Dropping or None conn1 yields to conn2;
    /// otherwise conn1 stays. Example: Dropping vs Held gives Held, Alerting vs Dialing keeps
    /// Alerting.
    /// </summary>
    static TWS_Constants.EConnectionState GetTopPriorityActiveConnectionStateForSupervisionEvent(TWS_Constants.EConnectionState conn1, TWS_Constants.EConnectionState conn2)
    {
        TWS_Constants.EConnectionState retCode = conn1;

        if (conn1 == conn2)
        {
            return retCode;
        }

        if (conn2 == TWS_Constants.EConnectionState.kStateAlerting)
            retCode = conn2;
        else if (conn1 == TWS_Constants.EConnectionState.kStateDropping || conn1 == TWS_Constants.EConnectionState.kStateNone)
        {
            retCode = conn2;
        }

        return retCode;
    }

    /// <summary>
    /// A single slot gives 0 regardless of state; otherwise the first Held slot is returned, or -1.
    /// </summary>
    public static int GetIndexOfHeldConnection(CGenericCCo cco)
    {
	    int index = -1;

        if (cco != null && cco.m_Connections != null && cco.m_Connections.Length > 0)
        {
            if (cco.m_Connections.Length == 1)
            {
				    index = 0;
            }
            else if (cco.m_Connections.Length > 1)
            {
			    for (int i=0; i<cco.m_Connections.Length; i++)
			    {
				    if (cco.m_Connections[i] != null &&
					    cco.m_Connections[i].m_currentState == EConnectionState.kStateHeld)
				    {
					    index = i;
					    break;
				    }
			    }
            }
        }
	    return index;
    }
 
    public static string GetActiveConnectionId(CGenericCCo cco)
    {
        int index = GetIndexOfActiveConnection(cco);
        // Returns the connection id, or an empty string when no slot is active or the chosen slot
        // is null.
        if ( index>-1 && cco.m_Connections[index] != null)
            return cco.m_Connections[index].m_connectionId;

       return string.Empty;
    }

    public static EConnectionState GetActiveConnectionState(CGenericCCo cco)
    {
        EConnectionState eState = EConnectionState.kStateUnknown;

        int index = GetIndexOfActiveConnection(cco);
        if (index > -1 )
            eState = cco.m_Connections[index].m_currentState;

        return eState;
    }

    public static CGenericConnection GetActiveConnection(CGenericCCo cco)
    {
        int index = GetIndexOfActiveConnection(cco);
        if (index > -1)
            return cco.m_Connections[index];

        return null;
    }

    public static CGenericConnection GetHeldConnection(CGenericCCo cco)
    {
        int index = GetIndexOfHeldConnection(cco);
        if (index > -1)
            return cco.m_Connections[index];

        return null;
    }

    /// <summary>
    /// Reads the public number of the first user on the active connection; empty when the users
    /// array is null or empty.
    /// </summary>
    public static string GetContactNumberFromActiveConnection(CGenericCCo cco)
    {
        var contact = string.Empty;
        int index = GetIndexOfActiveConnection(cco);
        if ( index >= 0 && cco.m_Connections[index] != null &&cco.m_Connections[index].m_Users != null && cco.m_Connections[index].m_Users.Length > 0)
        {
            contact = cco.m_Connections[index].m_Users[0].m_publicUserNumber;
        }
        return contact;
    }

    public static string GetContact2NumberFromActiveConnection(CGenericCCo cco)
    {
        var contact = string.Empty;
        int index = GetIndexOfActiveConnection(cco);

        // Uses the connection's last redirected user rather than its user list.
        if ( index >= 0 && cco.m_Connections[index] != null && cco.m_Connections[index].genericLastRedirectedUser != null)
        {
            contact = cco.m_Connections[index].genericLastRedirectedUser.m_publicUserNumber;
        }
        return contact;
    }

    public static string GetDeviceNumberFromCCo(CGenericCCo cco)
    {
        var contact = string.Empty;
        int index = GetIndexOfActiveConnection(cco);

        if ( index >= 0 && cco.m_Connections[index] != null)
        {
            contact = cco.m_Connections[index].m_deviceNumber;
        }
        return contact;
    }

    /// <summary>
    /// Index de la connexion probablement mise en garde. Si aucun index à l'état onhold, prend la connexion à l'état Dialing.
    /// </summary>
    /// <param name="cco"></param>
    /// <returns></returns>
    public static int GetIndexOfLikelyHeldConnection(CGenericCCo cco)
	{
	    // A Held slot wins at once. Dialing slots record their index in confIndex, so the last one
	    // is kept. Any other slot, null included, keeps the flag true only if a Dialing slot came
	    // before it and it is Dropping. Examples: [Dialing, Dropping] gives 0, [Dialing, Dialing]
	    // gives 1, and [Dropping, Dialing] gives -1.
	    int index = -1;
	    int nbOnBase = 0;
	    int confIndex = -1;
	    bool weAreInAllOnHoldOrConfState = true;

        if (cco != null && cco.m_Connections != null && cco.m_Connections.Length > 0)
        {
            if (cco.m_Connections.Length == 1)
            {
				    index = 0;
            }
            else if (cco.m_Connections.Length > 1)
            {
                for (int i=0; i<cco.m_Connections.Length; i++)
                {
                    if (cco.m_Connections[i] != null && cco.m_Connections[i].m_currentState == EConnectionState.kStateHeld)
                    {
                        index = i;
                        break;
                    }
                    if (cco.m_Connections[i] != null && cco.m_Connections[i].m_currentState == EConnectionState.kStateDialing)
                    {
                        confIndex = i;
                        ++nbOnBase;
                        continue;
                    }
                    // Because of &=, one slot that fails this test clears the flag for the rest of
                    // the scan.
                    weAreInAllOnHoldOrConfState &= (nbOnBase > 0 && cco.m_Connections[i] != null && cco.m_Connections[i].m_currentState == EConnectionState.kStateDropping);
            	
                }
            }
        }

        // A single slot already gave 0, and a Held slot already set index, so neither case reaches
        // the Dialing fallback.
        if(weAreInAllOnHoldOrConfState && confIndex != -1 && index == -1)
		    index = confIndex;

        return index;
    }


    /// <summary>
    /// Each Held or Dialing slot adds to the count, and a count above 1 makes the result false.
    /// Examples: [Held, Dropping] and [Held] give true, [Held, Dialing] gives false, and a null or
    /// empty array gives false.
    /// </summary>
    public static bool IsOnLikelyHeldState(CGenericCCo cco)
    {
	    bool isonLikelyHeldState = true;
        int nbOnHeldOrConf = 0;
        if (cco != null && cco.m_Connections != null && cco.m_Connections.Length > 0)
        {
            for (int i=0; i < cco.m_Connections.Length; i++)
            {
                if (cco.m_Connections[i] != null)
                {
					if ( (cco.m_Connections[i].m_currentState == EConnectionState.kStateHeld ) ||
						    (cco.m_Connections[i].m_currentState == EConnectionState.kStateDialing) )
					{
						++nbOnHeldOrConf;
						isonLikelyHeldState &=(nbOnHeldOrConf <=1);
						continue;
					}
				}

				// Reached only by null slots and by slots that are neither Held nor Dialing. These
				// must be Dropping, in an array of more than one slot.
				isonLikelyHeldState &= (cco.m_Connections[i] != null && cco.m_Connections.Length > 1 && cco.m_Connections[i].m_currentState == EConnectionState.kStateDropping);
			    
                // If there are more that one Connection Onhold we are not in a situation just after the end of a transfer
                isonLikelyHeldState &=(nbOnHeldOrConf <=1);
             }
        }
        else
        {
		    isonLikelyHeldState = false;
        }
        return isonLikelyHeldState;
    }	
    }
}

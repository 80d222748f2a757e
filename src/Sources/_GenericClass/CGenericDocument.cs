/*
 * Subclass of CDocument that adds no members of its own.
 */
using TWS_Constants;
using TWS_Database;

namespace Telvirex.TWS.GenericClass
{
    public class CGenericDocument : CDocument
    {
    }
}

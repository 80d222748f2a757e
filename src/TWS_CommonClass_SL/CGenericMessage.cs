/*
 * Carries a class, an application and a message text, set either field by field or all at once
 * through the three-argument constructor.
 */
using System.Windows;

namespace Telvirex.TWS.GenericClass
{
    public class CGenericMessageEvent
    {
        public string Class , Application , Message;

        public CGenericMessageEvent()
        {
        }
        public CGenericMessageEvent(string _class, string _application, string _message)
        {
            Class = _class;
            Application = _application;
            Message = _message;
        }
    }
}

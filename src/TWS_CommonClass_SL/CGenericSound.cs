/*
 * Carries one ring tone choice as a sound event payload; the empty constructor leaves it at the
 * enum's default.
 */
using System.Windows;
using TWS_Constants;

namespace Telvirex.TWS.GenericClass
{
    public class CGenericSoundEvent
    {
        public ERingTone waveTone;
        
        public CGenericSoundEvent()
        {
        }

        public CGenericSoundEvent(ERingTone _waveTone)
        {
            waveTone = _waveTone;
        }
    }
}

/*
 * Holds one boolean flag for each of fifteen named call operations, from Release to DivertCall, so
 * callers can set and read them together. No flag is derived from another.
 */
using System.Windows;

namespace Telvirex.TWS.GenericClass
{
    public class CCallAction
    {
        public bool Release { get ; set; } 
        public bool Answer { get ; set; } 
        public bool AnswerWithVideo { get ; set; } 
        public bool Hold { get ; set; } 
        public bool UnHold { get ; set; } 
        public bool Recover { get ; set; } 
        public bool Transfer { get ; set; } 
        public bool Swaphold { get ; set; }  
        public bool Conference { get ; set; } 
        public bool DropConference { get ; set; } 
        public bool HoldConference { get ; set; } 
        public bool UnholdConference { get ; set; } 
        public bool Callback { get ; set; }
        public bool SingleStepTransfer { get; set; }
        public bool DivertCall { get; set; }

        /// <summary>
        /// Sets every one of the fifteen flags back to false, so the object can be reused; a flag
        /// added later must also be cleared here.
        /// </summary>
        public void reset()
        {
            Release = false; 
            Answer = false; 
            AnswerWithVideo = false;
            Hold = false; 
            UnHold = false; 
            Recover = false; 
            Transfer = false; 
            Swaphold = false; 
            Conference = false; 
            DropConference = false;
            HoldConference = false;
            UnholdConference = false;
            Callback = false;
            SingleStepTransfer = false;
            DivertCall = false;
        }
    }
}

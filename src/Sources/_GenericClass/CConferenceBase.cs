/*
 * Base class for the conference model objects, giving them INotifyPropertyChanged through a single
 * protected raise helper.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Telvirex.TWS.GenericClass
{
    public class CConferenceBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and the call is skipped so that setters still
            // work before any binding exists.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}

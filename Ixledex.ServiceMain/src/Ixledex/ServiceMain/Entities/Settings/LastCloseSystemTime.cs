/*
 * A read-only date setting for the system time at the last closing, kept in XML as milliseconds
 * since 1970.
 */
using System;
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.Entities.Settings
{
    public class LastCloseSystemTime : DateTimeSetting
    {
        private DateTime value;

        public LastCloseSystemTime()
        {
            Label = "Rendszeridő az utolsó záráskor:";
            // Only marks the setting; the Value setter below still accepts new dates, including
            // from XML.
            IsReadOnly = true;
        }

        public override DateTime Value
        {
            
            get { return value; }
            set { this.value = value;
                OnPropertyChanged("Value");
            }
        }
    }
}

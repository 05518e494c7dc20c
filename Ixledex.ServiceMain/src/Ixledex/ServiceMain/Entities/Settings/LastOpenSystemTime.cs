/*
 * A read-only date setting for the system time at the last opening, kept in XML as milliseconds
 * since 1970.
 */
using System;
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.Entities.Settings
{
    public class LastOpenSystemTime : DateTimeSetting
    {
        private DateTime value;

        public LastOpenSystemTime()
        {
            Label = "Rendszeridő az utolsó nyitáskor:";
            // The flag does not block the Value setter; reading from XML still replaces the date
            // and raises a change event.
            IsReadOnly = true;
        }
        public override DateTime Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                OnPropertyChanged("Value");
            }
        }
    }
}
